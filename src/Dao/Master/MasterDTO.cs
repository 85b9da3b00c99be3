/*
 * Bundles master data into a single object, with one list property per entity data model type, so
 * that many tables can be passed around or returned together. The class has no constructor, logic
 * or validation, and each property is a plain auto-property with a public setter.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Dao.Master
{
    /// <summary>
    /// No list is created here, so every property starts as null. A reader must either check for
    /// null or rely on whoever fills the object having assigned it, since an empty list and an
    /// unassigned one are different states.
    /// </summary>
    public class MasterDTO
    {
        public List<Model.EntityDataModel.Master.ComboBoxEntityDataModel> ComboBoxDataList { get; set; }
        /// <summary>
        /// These three lists, for 舗装構成, 舗装構成詳細 and 舗装構成地区名, take their element types from the 舗装構成
        /// model namespace, while every other list here uses the Master namespace.
        /// </summary>
        public List<Model.EntityDataModel.舗装構成.舗装構成EntityDataModel> 舗装構成List { get; set; }
        public List<Model.EntityDataModel.舗装構成.舗装構成詳細EntityDataModel> 舗装構成詳細List { get; set; }
        public List<Model.EntityDataModel.舗装構成.舗装構成地区名EntityDataModel> 舗装構成地区名List { get; set; }
        public List<Model.EntityDataModel.Master.消費税EntityDataModel> 消費税List { get; set; }
        public List<Model.EntityDataModel.Master.Coこわし処分コードEntityDataModel> Coこわし処分コードList { get; set; }
        public List<Model.EntityDataModel.Master.L形側溝EntityDataModel> L形側溝List { get; set; }
        public List<Model.EntityDataModel.Master.街きょEntityDataModel> 街きょList { get; set; }
        public List<Model.EntityDataModel.Master.管EntityDataModel> 管List { get; set; }
        public List<Model.EntityDataModel.Master.共通仮設費EntityDataModel> 共通仮設費List { get; set; }
        public List<Model.EntityDataModel.Master.境界ブロックEntityDataModel> 境界ブロックList { get; set; }
        public List<Model.EntityDataModel.Master.行政区別単価EntityDataModel> 行政区別単価List { get; set; }
        public List<Model.EntityDataModel.Master.取付管施工単価EntityDataModel> 取付管施工単価List { get; set; }
        public List<Model.EntityDataModel.Master.植栽ブロックEntityDataModel> 植栽ブロックList { get; set; }
        public List<Model.EntityDataModel.Master.舗装EntityDataModel> 舗装List { get; set; }
        public List<Model.EntityDataModel.Master.歩道止石EntityDataModel> 歩道止石List { get; set; }
        public List<Model.EntityDataModel.Master.本復旧単独桝選択EntityDataModel> 本復旧単独桝選択List { get; set; }
        public List<Model.EntityDataModel.Master.桝EntityDataModel> 桝List { get; set; }
        public List<Model.EntityDataModel.Master.桝蓋材料EntityDataModel> 桝蓋材料List { get; set; }
        public List<Model.EntityDataModel.Master.桝材料EntityDataModel> 桝材料List { get; set; }
        /// <summary>
        /// 単価, 単価区分 and 単価種別 are held as three independent lists, and nothing in this class ties
        /// their entries to each other or keeps them in step.
        /// </summary>
        public List<Model.EntityDataModel.Master.単価EntityDataModel> 単価List { get; set; }
        public List<Model.EntityDataModel.Master.単価区分EntityDataModel> 単価区分List { get; set; }
        public List<Model.EntityDataModel.Master.単価種別EntityDataModel> 単価種別List { get; set; }
        public List<Model.EntityDataModel.Master.デフォルトEntityDataModel> デフォルトList { get; set; }
        public List<Model.EntityDataModel.Master.工事件名EntityDataModel> 工事件名List { get; set; }
        public List<Model.EntityDataModel.Master.人孔蓋EntityDataModel> 人孔蓋List { get; set; }
        public List<Model.EntityDataModel.Master.人孔床版EntityDataModel> 人孔床版List { get; set; }
        public List<Model.EntityDataModel.Master.人孔側塊EntityDataModel> 人孔側塊List { get; set; }
        public List<Model.EntityDataModel.Master.人孔調整ブロックEntityDataModel> 人孔調整ブロックList { get; set; }
        public List<Model.EntityDataModel.Master.人孔補修機械EntityDataModel> 人孔補修機械List { get; set; }
        public List<Model.EntityDataModel.Master.桝上部補修材料EntityDataModel> 桝上部補修材料List { get; set; }
        public List<Model.EntityDataModel.Master.桝上部補修桝EntityDataModel> 桝上部補修桝List { get; set; }
        public List<Model.EntityDataModel.Master.桝上部補修桝一覧EntityDataModel> 桝上部補修桝一覧List { get; set; }
        public List<Model.EntityDataModel.Master.桝複合単価EntityDataModel> 桝複合単価List { get; set; }
        public List<Model.EntityDataModel.Master.桝名称_桝蓋EntityDataModel> 桝名称_桝蓋List { get; set; }
        public List<Model.EntityDataModel.Master.追加工種デフォルトEntityDataModel> 追加工種デフォルトList { get; set; }
        /// <summary>
        /// Adding a master type means adding one more property like this one, because no other
        /// member of the class enumerates or refers to these properties.
        /// </summary>
        public List<Model.EntityDataModel.Master.桝蓋タイプEntityDataModel> 桝蓋タイプList { get; set; }
    }
}
