/*
 * Groups the data for one construction job: one 工事情報 record plus one list per input section. The
 * sections include the 桝, 取付管 and 本管 cross-sections, pavement totals, standalone final
 * restoration, cave-in surveys, inner lining, 桝上部 and the two 人孔補修工 kinds. Every property starts
 * as a new empty object or list. A fresh instance can therefore be filled with Add without null
 * checks, and a section with no rows stays empty rather than null unless a setter assigns null.
 * The class only holds data and has no behaviour.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Dao.入力画面
{
    /// <summary>
    /// Many sections share the same record types. The pavement-composition and detail lists of the
    /// 桝, 取付管 and 本管 cross-sections, 舗装集計, 本復旧単独, 陥没調査断面, 桝上部 and both 人孔補修工 sections all use
    /// 桝取本_舗装構成EntityDataModel and 桝取本_舗装構成詳細EntityDataModel. The 本復旧単独 lists also reuse 舗装集計入力 and
    /// the 舗装集計_ types. A row's type does not show which section it belongs to; only the property
    /// holding it does, so moving rows between these lists changes their section.
    /// </summary>
    public class 登録情報DTO
    {
        /// <summary>
        /// 工事情報
        /// </summary>
        public 工事情報EntityDataModel 工事情報 { get; set; } = new 工事情報EntityDataModel();
        /// <summary>
        /// 入力情報List
        /// </summary>
        public List<入力情報EntityDataModel> 入力情報List { get; set; } = new List<入力情報EntityDataModel>();
        /// <summary>
        /// 桝取本詳細List
        /// </summary>
        public List<桝取本詳細EntityDataModel> 桝取本詳細List { get; set; } = new List<桝取本詳細EntityDataModel>();
        /// <summary>
        /// 桝断面List
        /// </summary>
        public List<桝断面EntityDataModel> 桝断面List { get; set; } = new List<桝断面EntityDataModel>();
        /// <summary>
        /// 桝断面舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 桝断面舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 桝断面舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 桝断面舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 取付管断面List
        /// </summary>
        public List<取付管断面EntityDataModel> 取付管断面List { get; set; } = new List<取付管断面EntityDataModel>();
        /// <summary>
        /// 取付管断面舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 取付管断面舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 取付管断面舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 取付管断面舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 本管断面List
        /// </summary>
        public List<本管断面EntityDataModel> 本管断面List { get; set; } = new List<本管断面EntityDataModel>();
        /// <summary>
        /// 本管断面舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 本管断面舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 本管断面舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 本管断面舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 舗装集計入力
        /// </summary>
        public List<舗装集計入力EntityDataModel> 舗装集計入力List { get; set; } = new List<舗装集計入力EntityDataModel>();
        /// <summary>
        /// 舗装集計_舗装構成
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 舗装集計_舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 舗装集計_舗装構成詳細
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 舗装集計_舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 舗装集計_仮復旧面積
        /// </summary>
        public List<舗装集計_仮復旧面積EntityDataModel> 舗装集計_仮復旧面積List { get; set; } = new List<舗装集計_仮復旧面積EntityDataModel>();
        /// <summary>
        /// 舗装集計_路盤復旧
        /// </summary>
        public List<舗装集計_路盤復旧EntityDataModel> 舗装集計_路盤復旧List { get; set; } = new List<舗装集計_路盤復旧EntityDataModel>();
        /// <summary>
        /// 舗装集計_舗装復旧
        /// </summary>
        public List<舗装集計_舗装復旧EntityDataModel> 舗装集計_舗装復旧List { get; set; } = new List<舗装集計_舗装復旧EntityDataModel>();
        /// <summary>
        /// 舗装集計_街きょ面積
        /// </summary>
        public List<舗装集計_街きょ面積EntityDataModel> 舗装集計_街きょ面積List { get; set; } = new List<舗装集計_街きょ面積EntityDataModel>();
        /// <summary>
        /// 舗装集計_関連補修工事
        /// </summary>
        public List<舗装集計_関連補修工事EntityDataModel> 舗装集計_関連補修工事List { get; set; } = new List<舗装集計_関連補修工事EntityDataModel>();
        /// <summary>
        /// 舗装集計_追加工種
        /// </summary>
        public List<舗装集計_追加工種EntityDataModel> 舗装集計_追加工種List { get; set; } = new List<舗装集計_追加工種EntityDataModel>();
        /// <summary>
        /// 本復旧単独List
        /// </summary>
        public List<舗装集計入力EntityDataModel> 本復旧単独List { get; set; } = new List<舗装集計入力EntityDataModel>();
        /// <summary>
        /// 本復旧単独_舗装構成
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 本復旧単独_舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 本復旧単独_舗装構成詳細
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 本復旧単独_舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 本復旧単独_仮復旧面積
        /// </summary>
        public List<舗装集計_仮復旧面積EntityDataModel> 本復旧単独_仮復旧面積List { get; set; } = new List<舗装集計_仮復旧面積EntityDataModel>();
        /// <summary>
        /// 本復旧単独_路盤復旧
        /// </summary>
        public List<舗装集計_路盤復旧EntityDataModel> 本復旧単独_路盤復旧List { get; set; } = new List<舗装集計_路盤復旧EntityDataModel>();
        /// <summary>
        /// 本復旧単独_舗装復旧
        /// </summary>
        public List<舗装集計_舗装復旧EntityDataModel> 本復旧単独_舗装復旧List { get; set; } = new List<舗装集計_舗装復旧EntityDataModel>();
        /// <summary>
        /// 本復旧単独_街きょ面積
        /// </summary>
        public List<舗装集計_街きょ面積EntityDataModel> 本復旧単独_街きょ面積List { get; set; } = new List<舗装集計_街きょ面積EntityDataModel>();
        /// <summary>
        /// 本復旧単独_関連補修工事
        /// </summary>
        public List<舗装集計_関連補修工事EntityDataModel> 本復旧単独_関連補修工事List { get; set; } = new List<舗装集計_関連補修工事EntityDataModel>();
        /// <summary>
        /// 本復旧単独_追加工種
        /// </summary>
        public List<舗装集計_追加工種EntityDataModel> 本復旧単独_追加工種List { get; set; } = new List<舗装集計_追加工種EntityDataModel>();
        /// <summary>
        /// 陥没調査List
        /// </summary>
        public List<陥没調査EntityDataModel> 陥没調査List { get; set; } = new List<陥没調査EntityDataModel>();
        /// <summary>
        /// 陥没調査断面List
        /// </summary>
        public List<陥没調査断面EntityDataModel> 陥没調査断面List { get; set; } = new List<陥没調査断面EntityDataModel>();
        /// <summary>
        /// 陥没調査断面舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 陥没調査断面舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 陥没調査断面舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 陥没調査断面舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 内面被覆List
        /// </summary>
        public List<内面被覆EntityDataModel> 内面被覆List { get; set; } = new List<内面被覆EntityDataModel>();
        /// <summary>
        /// 桝上部List
        /// </summary>
        public List<桝上部EntityDataModel> 桝上部List { get; set; } = new List<桝上部EntityDataModel>();
        /// <summary>
        /// 桝上部舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 桝上部舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 桝上部舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 桝上部舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 断面_舗装集計List
        /// </summary>
        public List<断面_舗装集計EntityDataModel> 断面_舗装集計List { get; set; } = new List<断面_舗装集計EntityDataModel>();
        /// <summary>
        /// 集計表_修正List
        /// </summary>
        public List<集計表_修正EntityDataModel> 集計表_修正List { get; set; } = new List<集計表_修正EntityDataModel>();
        /// <summary>
        /// 人孔補修工開削List
        /// </summary>
        public List<人孔補修工開削EntityDataModel> 人孔補修工開削List { get; set; } = new List<人孔補修工開削EntityDataModel>();
        /// <summary>
        /// 人孔補修工開削舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 人孔補修工開削舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 人孔補修工開削舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 人孔補修工開削舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 人孔補修工機械List
        /// </summary>
        public List<人孔補修工機械EntityDataModel> 人孔補修工機械List { get; set; } = new List<人孔補修工機械EntityDataModel>();
        /// <summary>
        /// 人孔補修工機械舗装構成List
        /// </summary>
        public List<桝取本_舗装構成EntityDataModel> 人孔補修工機械舗装構成List { get; set; } = new List<桝取本_舗装構成EntityDataModel>();
        /// <summary>
        /// 人孔補修工機械舗装構成詳細List
        /// </summary>
        public List<桝取本_舗装構成詳細EntityDataModel> 人孔補修工機械舗装構成詳細List { get; set; } = new List<桝取本_舗装構成詳細EntityDataModel>();
    }
}
