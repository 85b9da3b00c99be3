/*
 * Builds the display strings for the current 工事 from DataStore, turns every stored 入力情報 into one
 * 登録情報DTO for saving, creates or opens 工事 data folders, and routes context-menu edits of the entry
 * list to DataStore. Saving flows from 新規保存 or 更新 through Crate入力情報EntityDataModel. That method
 * walks every entry, splits it by 計算タイプ into the DTO's lists and writes any calculation results
 * through FileUtil. It then hands the DTO to 入力画面Dao.保存. Opening a folder and Init both reset
 * AppConfig first, and opening then loads the folder's DB into DataStore before a view model is
 * built. State is shared through AppConfig (工事名, DataDirPath) and DataStore; while 工事名 equals
 * 工事名未設定 the data counts as unsaved, which changes the form title and IsNewData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Dao.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.ViewModel.工事情報;

namespace 精算システム_維持補修.Service.入力画面
{
    /// <summary>
    /// Keeps no state of its own besides the DAO field; everything the methods read or change goes
    /// through AppConfig, DataStore, CacheDataStore, FileUtil and ComboBoxUtil.
    /// </summary>
    public class 入力画面Service : BaseService
    {
        /// <summary>
        /// One DAO per service instance, used only by 新規保存 and 更新 to write the DTO built by
        /// Crate入力情報EntityDataModel.
        /// </summary>
        private 入力画面Dao _入力画面Dao = new 入力画面Dao();

        /// <summary>
        /// 保存されている入力情報をViewModelに読み込む
        /// </summary>
        /// <param name="viewModel">入力画面ViewModel</param>
        public void 一時保存入力情報読み込み(入力画面ViewModel viewModel)
        {
            // 入力情報のListデータを取得
            var 入力画面ListData = DataStore.入力情報_保存データ呼出();

            // ViewModelに取り込み
            viewModel.入力情報List = 入力画面ListData;
        }

        /// <summary>
        /// 保存されている工事情報から出張所・期間の文字列をViewModelに設定する
        /// </summary>
        /// <param name="viewModel">入力画面ViewModel</param>
        public void 一時保存工事情報読み込み(入力画面ViewModel viewModel)
        {
            // 工事情報のデータを取得
            var 工事情報Data = DataStore.工事情報_保存データ呼出();

            // 出力先・期間情報にデータをセットする文字列を生成
            viewModel.出張所 = 出張所情報生成(工事情報Data);
            // Both strings are rebuilt from the stored 工事情報 on every call; unlike データを開く this path
            // does no null check, so a missing 工事情報 raises NullReferenceException inside the
            // string builders.
            viewModel.日付 = 期間情報生成(工事情報Data);
        }

        // 出力先の情報文字列を返す
        private string 出張所情報生成(工事情報ViewModel viewModel)
        {
            // Passes 維補第号 as the number printed before 号, plus the two 施工場所 parts; the layout is
            // fixed in 出張所情報文字列.
            return 出張所情報文字列(viewModel.工事番号, viewModel.維補第号, viewModel.施工場所1, viewModel.施工場所2);
        }

        // 期間の情報文字列を返す
        private string 期間情報生成(工事情報ViewModel viewModel)
        {

            string 時間帯 = string.Empty;
            // Only the exact 昼間 code gives 昼間; every other 主たる施工区分 value, including one never
            // chosen, is shown as 夜間.
            if(viewModel.主たる施工区分 == (int)CommonConst.施工区分.昼間)
            {
                時間帯 = "昼間";
            }
            else
            {
                時間帯 = "夜間";
            }
            // Year, month and day are joined as text without parsing, e.g. start 5/4/1, end 5/6/30
            // and 昼間 give 5/4/1 ～ 5/6/30 昼間; empty fields leave bare slashes.
            return 期間情報文字列(
                viewModel.工期_着手_令和年, 
                viewModel.工期_着手_月, 
                viewModel.工期_着手_日, 
                viewModel.工期_完了_令和年, 
                viewModel.工期_完了_月, 
                viewModel.工期_完了_日, 
                時間帯
                );
        }

        // 出力先の情報文字列を返す
        private string 出張所情報文字列(int 工事番号, string 公ます, string 場所1, string 場所2)
        {
            string 工事番号文字列 = string.Empty;
            // -1 and below mean no 工事番号 is chosen and leave the name empty; any other value must
            // match a CODE in CacheDataStore.ComboBoxDataList, since First throws
            // InvalidOperationException when nothing matches.
            if (工事番号 > -1)
            {
                // CodeをNameに変換
                工事番号文字列 = 
                    CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(工事番号)).First().NAME;
            }

            // With no 工事番号, 公ます 12 and places A and B the result is " 出張所 維補 12号 A B", keeping the
            // leading space; CreateNoDataViewModel uses this same layout with every part empty.
            return new StringBuilder().Append(工事番号文字列).Append(" 出張所 維補 ").Append(公ます).Append("号 ").Append(場所1).Append(" ").Append(場所2).ToString();
        }

        // 期間の情報文字列を返す
        private string 期間情報文字列(string 着手年, string 着手月, string 着手日, string 完了年, string 完了月, string 完了日, string 時間帯)
        {
            // Concatenation only, with the 時間帯 already chosen by the caller; if every date part is
            // empty the result is "// ～ // " followed by the 時間帯, whereas CreateNoDataViewModel
            // shows zeros instead.
            return new StringBuilder(着手年).Append("/").Append(着手月).Append("/").Append(着手日).Append(" ～ ").Append(完了年).Append("/").Append(完了月).Append("/").Append(完了日).Append(" ").Append(時間帯).ToString();
        }

        /// <summary>
        /// データ（新規）が登録されているかを返す
        /// ※現在の情報は工事名が未設定の場合
        /// </summary>
        /// <returns></returns>
        public bool IsNewData()
        {
            // True while 工事名 still equals the 工事名未設定 marker; 新規保存 and データを開く replace it, and
            // フォームタイトル生成 uses the same test to pick the new-file title.
            return AppConfig.工事名 == AppConfig.工事名未設定;
        }

        /// <summary>
        /// 工事データ新規保存
        /// </summary>
        /// <param name="登録工事名">工事名</param>
        public void 新規保存(string 登録工事名)
        {
            // 同じ名前の工事が存在するか判定
            if (ExsistDataDir(登録工事名))
            {
                // The exception has no message, so callers cannot tell a duplicate name from other
                // failures; it is thrown before AppConfig, the folder or the DB are touched. After
                // this check the order is name, folder, DB copy, save: the copy needs the folder
                // to exist, and if a later step throws AppConfig keeps the new name.
                throw new Exception();
            }

            // AppConfigに工事名をセット
            AppConfig.工事名 = 登録工事名;
            // 工事データ用のDir作成
            CreateDataDir(登録工事名);

            // def配下から工事データDBをコピー
            CopyDef(登録工事名);

            // DBに保存
            _入力画面Dao.保存(Crate入力情報EntityDataModel());
        }

        /// <summary>
        /// Builds the whole DTO from DataStore on each call, so it holds every entry, not only
        /// changed ones. Child rows carry the owning entry's key as 入力情報ID and a 1-based order from
        /// list position; each 舗装構成 gets a fresh GUID, so 舗装構成ID values differ between saves.
        /// Calculation results are written through FileUtil during the build, before the DAO runs.
        /// </summary>
        private 登録情報DTO Crate入力情報EntityDataModel()
        {
            // Rows are added with Add and AddRange, so the DTO's list properties must already be
            // non-null lists once it is constructed; only 工事情報, 断面_舗装集計List and 集計表_修正List are
            // assigned here.
            var InsertData = new 登録情報DTO();

            // 工事情報
            InsertData.工事情報 = DataStore.工事情報_保存データ呼出().ConvertToEdm();

            // 断面舗装集計
            InsertData.断面_舗装集計List = DataStore.Create断面舗装集計List();

            // 集計表修正
            InsertData.集計表_修正List = Create集計表修正DataList();

            // 入力情報リスト
            // 現在の入力情報ListをBaseにしてデータ編集
            var fetchData = DataStore.入力情報_保存データ呼出();
            // The tuple index is not used; entry order is stored from each entry's own 並び順, and
            // entity.Key becomes the 入力情報ID that links every child row built below.
            foreach (var 入力情報 in fetchData.Select((value, index) => (value, index)))
            {
                var entity = 入力情報.value;
                // The three 分割数 and 箇所数 go through ConvertToInt while 並び順 is copied unchanged; 種別
                // stores 計算タイプ as its int value.
                var 入力情報Edm = new 入力情報EntityDataModel()
                {
                    入力情報ID = entity.Key,
                    タイトル = entity.Value.タイトル,
                    種別 = (int)entity.Value.計算タイプ,
                    取付管_備考 = entity.Value.取付管_備考,
                    取付管_分割数 = entity.Value.取付管_分割数.ConvertToInt(),
                    桝_備考 = entity.Value.桝_備考,
                    桝_分割数 = entity.Value.桝_分割数.ConvertToInt(),
                    本管_備考 = entity.Value.本管_備考,
                    本管_分割数 = entity.Value.本管_分割数.ConvertToInt(),
                    箇所数 = entity.Value.箇所数.ConvertToInt(),
                    並び順 = entity.Value.並び順
                };
                InsertData.入力情報List.Add(入力情報Edm);

                // 種別で分岐
                if (entity.Value.計算タイプ == CommonConst.計算タイプ.桝_取付管_本管補修工)
                {
                    // 桝取本
                    var 桝取本詳細EntityDataModel = entity.Value.桝取本入力.ConvertToEdm();
                    // 入力情報ID is set after ConvertToEdm, so the detail row is tied to this entry
                    // whatever the conversion left in that field.
                    桝取本詳細EntityDataModel.入力情報ID = entity.Key;
                    InsertData.桝取本詳細List.Add(桝取本詳細EntityDataModel);

                    // 桝断面
                    foreach (var 桝断面 in entity.Value.桝取本入力.桝断面List.Select((value桝断面, index桝断面) => (value桝断面, index桝断面)))
                    {
                        var 桝断面value = 桝断面.value桝断面;
                        var 桝断面index = 桝断面.index桝断面;

                        var guid = string.Empty;
                        // A section without 舗装構成 keeps guid empty, so its 舗装構成ID is empty and no
                        // 舗装構成 rows are added; with one, a header row and its five 詳細 rows all
                        // share the new GUID.
                        if (桝断面value.舗装構成 != null)
                        {
                            guid = Guid.NewGuid().ToString();
                            var 舗装構成Edm = Create舗装構成EntityDataModel(guid, 桝断面value.舗装構成);
                            var 舗装構成詳細Edm = Create舗装構成詳細EntityDataModel(guid, 桝断面value.舗装構成);
                            InsertData.桝断面舗装構成List.Add(舗装構成Edm);
                            InsertData.桝断面舗装構成詳細List.AddRange(舗装構成詳細Edm);
                        }

                        // 桝断面
                        var 桝断面Edm = new 桝断面EntityDataModel()
                        {
                            桝断面ID = 桝断面value.桝断面ID,
                            入力情報ID = entity.Key,
                            路面状況CODE = 桝断面value.路面状況CODE,
                            掘削延長 = 桝断面value.掘削延長,
                            掘削幅 = 桝断面value.掘削幅,
                            掘削深 = 桝断面value.掘削深,
                            布設替管接続数 = 桝断面value.布設替管接続数,
                            斜め切断タイプCODE = 桝断面value.斜め切断タイプCODE,
                            斜め切断厚 = 桝断面value.斜め切断厚,
                            復旧タイプCODE = 桝断面value.復旧タイプCODE,
                            単価区分CODE = 桝断面value.単価区分CODE,
                            施工区分CODE = 桝断面value.施工区分CODE,
                            発生土処分方法CODE = 桝断面value.発生土処分方法CODE,
                            改良土運搬方法CODE = 桝断面value.改良土運搬方法CODE,
                            桝_裏管土量 = 桝断面value.桝_裏管土量,

                            桝_接続口数 = 桝断面value.桝_接続口数,

                            桝_L型側溝_ブロックCODE = 桝断面value.桝_L型側溝_ブロックCODE,
                            桝_L型側溝_幅 = 桝断面value.桝_L型側溝_幅,
                            桝_L型側溝_ブロック厚 = 桝断面value.桝_L型側溝_ブロック厚,
                            桝_L型側溝_基礎Co厚 = 桝断面value.桝_L型側溝_基礎Co厚,
                            桝_L型側溝_砕石厚 = 桝断面value.桝_L型側溝_砕石厚,
                            桝_L型側溝_L形こわしCODE = 桝断面value.桝_L型側溝_L形こわしCODE,
                            境界ブロック_ブロックCODE = 桝断面value.境界ブロック_ブロックCODE,
                            境界ブロック_ブロック厚 = 桝断面value.境界ブロック_ブロック厚,
                            境界ブロック_基礎Co厚 = 桝断面value.境界ブロック_基礎Co厚,
                            境界ブロック_砕石厚 = 桝断面value.境界ブロック_砕石厚,
                            境界ブロック_ブロック施工タイプCODE = 桝断面value.境界ブロック_ブロック施工タイプCODE,
                            特殊堀_幅 = 桝断面value.特殊堀_幅,
                            特殊堀_高 = 桝断面value.特殊堀_高,
                            特殊堀_備考 = 桝断面value.特殊堀_備考,
                            共通_掘削埋戻_切断控除長 = 桝断面value.共通_掘削埋戻_切断控除長,
                            共通_掘削埋戻_舗装控除面積 = 桝断面value.共通_掘削埋戻_舗装控除面積,
                            共通_掘削埋戻_掘削路床控除量 = 桝断面value.共通_掘削埋戻_掘削路床控除量,
                            共通_掘削埋戻_埋戻控除量 = 桝断面value.共通_掘削埋戻_埋戻控除量,
                            並び順 = 桝断面index + 1,
                            布設替取付管 = 桝断面value.布設替取付管List,
                            // 舗装構成ID
                            舗装構成ID = guid
                        };
                        // 並び順 is position + 1, so the first 桝断面 gets 1; 桝断面ID comes from the view
                        // model and stays stable across saves, unlike 舗装構成ID.
                        InsertData.桝断面List.Add(桝断面Edm);
                    }

                    // 取付管本数分ループ
                    foreach (var 取付管断面 in entity.Value.桝取本入力.取付管断面List.Select((value取付管断面, index取付管断面) => (value取付管断面, index取付管断面)))
                    {
                        var 取付管断面value = 取付管断面.value取付管断面;
                        var 取付管断面index = 取付管断面.index取付管断面;

                        //// 舗装構成の値
                        var guid = string.Empty;
                        // Same 舗装構成 rule as for 桝断面, but the rows go to the 取付管断面 lists, so each
                        // section kind keeps its own 舗装構成 tables.
                        if (取付管断面value.舗装構成 != null)
                        {
                            guid = Guid.NewGuid().ToString();
                            var 舗装構成Edm = Create舗装構成EntityDataModel(guid, 取付管断面value.舗装構成);
                            var 舗装構成詳細Edm = Create舗装構成詳細EntityDataModel(guid, 取付管断面value.舗装構成);
                            InsertData.取付管断面舗装構成List.Add(舗装構成Edm);
                            InsertData.取付管断面舗装構成詳細List.AddRange(舗装構成詳細Edm);
                        }

                        // 取付管断面
                        var 取付管断面Edm = new 取付管断面EntityDataModel()
                        {
                            取付管断面ID = 取付管断面value.取付管断面ID,
                            入力情報ID = entity.Key,
                            路面状況CODE = 取付管断面value.路面状況CODE,
                            掘削延長 = 取付管断面value.掘削延長,
                            掘削幅 = 取付管断面value.掘削幅,
                            掘削深_上流 = 取付管断面value.掘削深_上流,
                            掘削深_下流 = 取付管断面value.掘削深_下流,
                            段差 = 取付管断面value.段差,
                            斜め切断タイプCODE = 取付管断面value.斜め切断タイプCODE,
                            斜め切断厚 = 取付管断面value.斜め切断厚,
                            復旧タイプCODE = 取付管断面value.復旧タイプCODE,
                            単価区分CODE = 取付管断面value.単価区分CODE,
                            施工区分CODE = 取付管断面value.施工区分CODE,
                            発生土処分方法CODE = 取付管断面value.発生土処分方法CODE,
                            改良土運搬方法CODE = 取付管断面value.改良土運搬方法CODE,
                            街渠_ブロックCODE = 取付管断面value.街渠_ブロックCODE,
                            街渠_後厚 = 取付管断面value.街渠_後厚,
                            街渠_前厚 = 取付管断面value.街渠_前厚,
                            街渠_調整Co厚 = 取付管断面value.街渠_調整Co厚,
                            街渠_砕石厚 = 取付管断面value.街渠_砕石厚,
                            街渠_ブロック施工タイプCODE = 取付管断面value.街渠_ブロック施工タイプCODE,
                            街渠_特殊堀タイプCODE = 取付管断面value.街渠_特殊堀タイプCODE,
                            街渠_特殊堀幅 = 取付管断面value.街渠_特殊堀幅,
                            街渠_特殊堀高 = 取付管断面value.街渠_特殊堀高,
                            L形側溝_ブロックCODE = 取付管断面value.L形側溝_ブロックCODE,
                            L形側溝_ブロック厚 = 取付管断面value.L形側溝_ブロック厚,
                            L形側溝_基礎Co厚 = 取付管断面value.L形側溝_基礎Co厚,
                            L形側溝_砕石厚 = 取付管断面value.L形側溝_砕石厚,
                            L形側溝_ブロック施工タイプCODE = 取付管断面value.L形側溝_ブロック施工タイプCODE,
                            境界ブロック_ブロックCODE = 取付管断面value.境界ブロック_ブロックCODE,
                            境界ブロック_ブロック厚 = 取付管断面value.境界ブロック_ブロック厚,
                            境界ブロック_基礎Co厚 = 取付管断面value.境界ブロック_基礎Co厚,
                            境界ブロック_砕石厚 = 取付管断面value.境界ブロック_砕石厚,
                            境界ブロック_ブロック施工タイプCODE = 取付管断面value.境界ブロック_ブロック施工タイプCODE,
                            歩道止石_ブロックCODE = 取付管断面value.歩道止石_ブロックCODE,
                            歩道止石_ブロック厚 = 取付管断面value.歩道止石_ブロック厚,
                            歩道止石_基礎Co厚 = 取付管断面value.歩道止石_基礎Co厚,
                            歩道止石_砕石厚 = 取付管断面value.歩道止石_砕石厚,
                            歩道止石_ブロック施工タイプCODE = 取付管断面value.歩道止石_ブロック施工タイプCODE,
                            植栽ブロック_ブロックCODE = 取付管断面value.植栽ブロック_ブロックCODE,
                            植栽ブロック_ブロック厚 = 取付管断面value.植栽ブロック_ブロック厚,
                            植栽ブロック_基礎Co厚 = 取付管断面value.植栽ブロック_基礎Co厚,
                            植栽ブロック_砕石厚 = 取付管断面value.植栽ブロック_砕石厚,
                            植栽ブロック_ブロック施工タイプCODE = 取付管断面value.植栽ブロック_ブロック施工タイプCODE,
                            U字溝_U字構厚 = 取付管断面value.U字溝_U字構厚,
                            U字溝_内空幅 = 取付管断面value.U字溝_内空幅,
                            U字溝_内空高 = 取付管断面value.U字溝_内空高,
                            U字溝_基礎Co厚 = 取付管断面value.U字溝_基礎Co厚,
                            U字溝_砕石厚 = 取付管断面value.U字溝_砕石厚,
                            植樹帯_客土厚 = 取付管断面value.植樹帯_客土厚,
                            特殊堀_幅 = 取付管断面value.特殊堀_幅,
                            特殊堀_高 = 取付管断面value.特殊堀_高,
                            特殊堀_備考 = 取付管断面value.特殊堀_備考,
                            共通_掘削埋戻_切断控除長 = 取付管断面value.共通_掘削埋戻_切断控除長,
                            共通_掘削埋戻_舗装控除面積 = 取付管断面value.共通_掘削埋戻_舗装控除面積,
                            共通_掘削埋戻_掘削路床控除量 = 取付管断面value.共通_掘削埋戻_掘削路床控除量,
                            共通_掘削埋戻_埋戻控除量 = 取付管断面value.共通_掘削埋戻_埋戻控除量,
                            並び順 = 取付管断面index + 1,
                            // 舗装構成ID
                            舗装構成ID = guid
                        };
                        InsertData.取付管断面List.Add(取付管断面Edm);
                    }

                    // 本管本数分ループ
                    foreach (var 本管断面 in entity.Value.桝取本入力.本管断面List.Select((value本管断面, index本管断面) => (value本管断面, index本管断面)))
                    {
                        var 本管断面value = 本管断面.value本管断面;
                        var 本管断面index = 本管断面.index本管断面;

                        //// 舗装構成の値
                        var guid = string.Empty;
                        // 本管 sections follow the same rule into their own lists; unlike 取付管断面 they
                        // also carry 布設替管接続数, 同時補修取付管CODE and the 布設替取付管List.
                        if (本管断面value.舗装構成 != null)
                        {
                            guid = Guid.NewGuid().ToString();
                            var 舗装構成Edm = Create舗装構成EntityDataModel(guid, 本管断面value.舗装構成);
                            var 舗装構成詳細Edm = Create舗装構成詳細EntityDataModel(guid, 本管断面value.舗装構成);
                            InsertData.本管断面舗装構成List.Add(舗装構成Edm);
                            InsertData.本管断面舗装構成詳細List.AddRange(舗装構成詳細Edm);
                        }

                        var 本管断面Edm = new 本管断面EntityDataModel()
                        {
                            本管断面ID = 本管断面value.本管断面ID,
                            入力情報ID = entity.Key,
                            路面状況CODE = 本管断面value.路面状況CODE,
                            掘削延長 = 本管断面value.掘削延長,
                            掘削幅 = 本管断面value.掘削幅,
                            掘削深_上流 = 本管断面value.掘削深_上流,
                            掘削深_下流 = 本管断面value.掘削深_下流,
                            段差 = 本管断面value.段差,
                            布設替管接続数 = 本管断面value.布設替管接続数,
                            同時補修取付管CODE = 本管断面value.同時補修取付管CODE,
                            斜め切断タイプCODE = 本管断面value.斜め切断タイプCODE,
                            斜め切断厚 = 本管断面value.斜め切断厚,
                            復旧タイプCODE = 本管断面value.復旧タイプCODE,
                            単価区分CODE = 本管断面value.単価区分CODE,
                            施工区分CODE = 本管断面value.施工区分CODE,
                            発生土処分方法CODE = 本管断面value.発生土処分方法CODE,
                            改良土運搬方法CODE = 本管断面value.改良土運搬方法CODE,
                            街渠_ブロックCODE = 本管断面value.街渠_ブロックCODE,
                            街渠_後厚 = 本管断面value.街渠_後厚,
                            街渠_前厚 = 本管断面value.街渠_前厚,
                            街渠_調整Co厚 = 本管断面value.街渠_調整Co厚,
                            街渠_砕石厚 = 本管断面value.街渠_砕石厚,
                            街渠_ブロック施工タイプCODE = 本管断面value.街渠_ブロック施工タイプCODE,
                            街渠_特殊堀タイプCODE = 本管断面value.街渠_特殊堀タイプCODE,
                            街渠_特殊堀幅 = 本管断面value.街渠_特殊堀幅,
                            街渠_特殊堀高 = 本管断面value.街渠_特殊堀高,
                            L形側溝_ブロックCODE = 本管断面value.L形側溝_ブロックCODE,
                            L形側溝_ブロック厚 = 本管断面value.L形側溝_ブロック厚,
                            L形側溝_基礎Co厚 = 本管断面value.L形側溝_基礎Co厚,
                            L形側溝_砕石厚 = 本管断面value.L形側溝_砕石厚,
                            L形側溝_ブロック施工タイプCODE = 本管断面value.L形側溝_ブロック施工タイプCODE,
                            境界ブロック_ブロックCODE = 本管断面value.境界ブロック_ブロックCODE,
                            境界ブロック_ブロック厚 = 本管断面value.境界ブロック_ブロック厚,
                            境界ブロック_基礎Co厚 = 本管断面value.境界ブロック_基礎Co厚,
                            境界ブロック_砕石厚 = 本管断面value.境界ブロック_砕石厚,
                            境界ブロック_ブロック施工タイプCODE = 本管断面value.境界ブロック_ブロック施工タイプCODE,
                            歩道止石_ブロックCODE = 本管断面value.歩道止石_ブロックCODE,
                            歩道止石_ブロック厚 = 本管断面value.歩道止石_ブロック厚,
                            歩道止石_基礎Co厚 = 本管断面value.歩道止石_基礎Co厚,
                            歩道止石_砕石厚 = 本管断面value.歩道止石_砕石厚,
                            歩道止石_ブロック施工タイプCODE = 本管断面value.歩道止石_ブロック施工タイプCODE,
                            植栽ブロック_ブロックCODE = 本管断面value.植栽ブロック_ブロックCODE,
                            植栽ブロック_ブロック厚 = 本管断面value.植栽ブロック_ブロック厚,
                            植栽ブロック_基礎Co厚 = 本管断面value.植栽ブロック_基礎Co厚,
                            植栽ブロック_砕石厚 = 本管断面value.植栽ブロック_砕石厚,
                            植栽ブロック_ブロック施工タイプCODE = 本管断面value.植栽ブロック_ブロック施工タイプCODE,
                            U字溝_U字構厚 = 本管断面value.U字溝_U字構厚,
                            U字溝_内空幅 = 本管断面value.U字溝_内空幅,
                            U字溝_内空高 = 本管断面value.U字溝_内空高,
                            U字溝_基礎Co厚 = 本管断面value.U字溝_基礎Co厚,
                            U字溝_砕石厚 = 本管断面value.U字溝_砕石厚,
                            植樹帯_客土厚 = 本管断面value.植樹帯_客土厚,
                            特殊堀_幅 = 本管断面value.特殊堀_幅,
                            特殊堀_高 = 本管断面value.特殊堀_高,
                            特殊堀_備考 = 本管断面value.特殊堀_備考,
                            共通_掘削埋戻_切断控除長 = 本管断面value.共通_掘削埋戻_切断控除長,
                            共通_掘削埋戻_舗装控除面積 = 本管断面value.共通_掘削埋戻_舗装控除面積,
                            共通_掘削埋戻_掘削路床控除量 = 本管断面value.共通_掘削埋戻_掘削路床控除量,
                            共通_掘削埋戻_埋戻控除量 = 本管断面value.共通_掘削埋戻_埋戻控除量,
                            布設替取付管 = 本管断面value.布設替取付管List,
                            並び順 = 本管断面index + 1,
                            // 舗装構成ID
                            舗装構成ID = guid,
                        };
                        // Runs once per entry after all three section lists; the result is saved
                        // under the entry key only if a calculation has been run, otherwise this
                        // method writes no result file for the entry.
                        InsertData.本管断面List.Add(本管断面Edm);
                    }

                    // 桝取本の計算実行時にデータを格納する
                    if (entity.Value.桝取本入力.計算実行vm != null)
                    {
                        // 桝取本計算結果
                        FileUtil.Save計算実行(entity.Key, entity.Value.桝取本入力.計算実行vm);
                    }
                }
                else if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計 || entity.Value.計算タイプ == CommonConst.計算タイプ.本復旧単独)
                {
                    // 舗装集計 and 本復旧単独 share the 舗装集計入力DataModel shape; the list is taken from the
                    // input belonging to the type, so the empty list created here is always
                    // replaced, and the same type test later picks which DTO lists receive the
                    // rows.
                    var 舗装集計入力DataModelList = new List<Model.ViewModel.舗装集計入力.舗装集計入力DataModel>();

                    if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                    {
                        舗装集計入力DataModelList = entity.Value.舗装集計入力.舗装集計入力DataModelList;
                    }
                    else
                    {
                        舗装集計入力DataModelList = entity.Value.本復旧単独入力.舗装集計入力DataModelList;
                    }

                    foreach (var vm in 舗装集計入力DataModelList.Select((value舗装集計入力, index舗装集計入力) => (value舗装集計入力, index舗装集計入力)))
                    {
                        var item舗装集計入力 = vm.value舗装集計入力;
                        var guid = string.Empty;
                        // A fresh GUID per item links the 舗装構成 rows to this 舗装集計入力 row; without
                        // 舗装構成 the link stays empty and no 舗装構成 rows are added to either table
                        // set.
                        if (item舗装集計入力.舗装構成 != null)
                        {
                            guid = Guid.NewGuid().ToString();
                            var 舗装構成EntityDataModel = Create舗装構成EntityDataModel(guid, item舗装集計入力.舗装構成);
                            var 舗装構成詳細EntityDataModel = Create舗装構成詳細EntityDataModel(guid, item舗装集計入力.舗装構成);

                            if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                            {
                                InsertData.舗装集計_舗装構成List.Add(舗装構成EntityDataModel);
                                InsertData.舗装集計_舗装構成詳細List.AddRange(舗装構成詳細EntityDataModel);
                            }
                            else
                            {
                                InsertData.本復旧単独_舗装構成List.Add(舗装構成EntityDataModel);
                                InsertData.本復旧単独_舗装構成詳細List.AddRange(舗装構成詳細EntityDataModel);
                            }
                        }

                        //table 舗装集計入力
                        var 舗装集計入力EntityDataModel = new 舗装集計入力EntityDataModel()
                        {
                            入力情報ID = entity.Key,
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,
                            単価区分CODE = item舗装集計入力.単価区分CODE,
                            施工区分CODE = item舗装集計入力.施工区分CODE,
                            復旧タイプCODE = item舗装集計入力.復旧タイプCODE,

                            自己負担率 = item舗装集計入力.自己負担率,
                            発生土処分方法CODE = item舗装集計入力.発生土処分方法CODE,
                            改良土運搬方法CODE = item舗装集計入力.改良土運搬方法CODE,

                            舗装構成ID = guid,

                            備考 = item舗装集計入力.タイトル,
                        };

                        //table 舗装集計_仮復旧面積_DataList
                        var Entity舗装集計_仮復旧面積DataList = item舗装集計入力.舗装集計_仮復旧面積DataModelList.Select(a => new 舗装集計_仮復旧面積EntityDataModel()
                        {
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,

                            施工箇所 = a.施工箇所,
                            他企業チェック = a.他企業チェック,
                            延長 = a.延長,
                            幅 = a.幅,
                            桝タイプ = a.桝タイプ,
                            桝蓋控除_面積 = a.桝蓋控除_面積,
                            舗装控除_名称1 = a.舗装控除_名称1,
                            舗装控除_面積1 = a.舗装控除_面積1,
                            舗装控除_名称2 = a.舗装控除_名称2,
                            舗装控除_面積2 = a.舗装控除_面積2,
                            舗装控除_名称3 = a.舗装控除_名称3,
                            舗装控除_面積3 = a.舗装控除_面積3,
                            舗装控除_名称4 = a.舗装控除_名称4,
                            舗装控除_面積4 = a.舗装控除_面積4,
                            舗装控除_名称5 = a.舗装控除_名称5,
                            舗装控除_面積5 = a.舗装控除_面積5,
                            仮復旧_面積 = a.仮復旧_面積,
                        }).ToList();

                        //table 舗装集計_路盤復旧_DataList
                        var Entity舗装集計_路盤復旧DataList = item舗装集計入力.舗装集計_路盤復旧DataModelList.Select(a => new 舗装集計_路盤復旧EntityDataModel()
                        {
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,

                            施工箇所 = a.施工箇所,
                            延長 = a.延長,
                            幅 = a.幅,
                            桝タイプ = a.桝タイプ,
                            桝蓋控除_面積 = a.桝蓋控除_面積,
                            路盤控除_名称1 = a.路盤控除_名称1,
                            路盤控除_面積1 = a.路盤控除_面積1,
                            路盤控除_名称2 = a.路盤控除_名称2,
                            路盤控除_面積2 = a.路盤控除_面積2,
                            路盤控除_名称3 = a.路盤控除_名称3,
                            路盤控除_面積3 = a.路盤控除_面積3,
                            路盤控除_名称4 = a.路盤控除_名称4,
                            路盤控除_面積4 = a.路盤控除_面積4,
                            路盤控除_名称5 = a.路盤控除_名称5,
                            路盤控除_面積5 = a.路盤控除_面積5,
                            路盤復旧_面積 = a.路盤復旧_面積,
                            自己負担_面積 = a.自己負担_面積,
                        }).ToList();

                        //table 舗装集計_舗装復旧_DataList
                        var Entity舗装集計_舗装復旧DataList = item舗装集計入力.舗装集計_舗装復旧DataModelList.Select(a => new 舗装集計_舗装復旧EntityDataModel()
                        {
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,

                            施工箇所 = a.施工箇所,
                            延長 = a.延長,
                            幅 = a.幅,
                            桝タイプ = a.桝タイプ,
                            桝蓋控除_面積 = a.桝蓋控除_面積,
                            舗装控除_名称1 = a.舗装控除_名称1,
                            舗装控除_面積1 = a.舗装控除_面積1,
                            舗装控除_名称2 = a.舗装控除_名称2,
                            舗装控除_面積2 = a.舗装控除_面積2,
                            舗装控除_名称3 = a.舗装控除_名称3,
                            舗装控除_面積3 = a.舗装控除_面積3,
                            舗装控除_名称4 = a.舗装控除_名称4,
                            舗装控除_面積4 = a.舗装控除_面積4,
                            舗装控除_名称5 = a.舗装控除_名称5,
                            舗装控除_面積5 = a.舗装控除_面積5,
                            舗装復旧_面積 = a.舗装復旧_面積,
                            自己負担_面積 = a.自己負担_面積,
                            切断延長 = a.切断延長,
                            斜め切断タイプ = a.斜め切断タイプ,
                            斜め切断延長 = a.斜め切断延長,
                            斜め切断厚 = a.斜め切断厚,
                            自己負担切断延長 = a.自己負担切断延長,
                            自己負担斜め切断延長 = a.自己負担斜め切断延長,
                        }).ToList();

                        //table 舗装集計_街きょ面積_DataList
                        var Entity舗装集計_街きょ面積DataList = item舗装集計入力.舗装集計_街きょ面積DataModelList.Select(a => new 舗装集計_街きょ面積EntityDataModel()
                        {
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,

                            施工箇所 = a.施工箇所,

                            計算タイプ = a.計算タイプ,

                            施工延長 = a.施工延長,
                            施工幅 = a.施工幅,

                            ブロックタイプ = a.ブロックタイプ,
                            前厚 = a.前厚,
                            後厚 = a.後厚,
                            調整Co厚 = a.調整Co厚,
                            砕石厚 = a.砕石厚,
                            ブロック施工タイプ = a.ブロック施工タイプ,
                            切断延長 = a.切断延長,
                            舗装控除名称 = a.舗装控除名称,
                            舗装控除面積 = a.舗装控除面積,

                            街きょ面積 = a.街きょ面積,
                            自己負担面積 = a.自己負担面積,
                        }).ToList();

                        //table 舗装集計_関連補修工事_DataList
                        var Entity舗装集計_関連補修工事DataList = item舗装集計入力.舗装集計_関連補修工事DataModelList.Select(a => new 舗装集計_関連補修工事EntityDataModel()
                        {
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,

                            タイプ = a.タイプ,
                            延長 = a.延長,
                            自己負担延長 = a.自己負担延長,
                        }).ToList();

                        //table 舗装集計_追加工種_DataList
                        var Entity舗装集計_追加工種DataList = item舗装集計入力.舗装集計_追加工種DataModelList.Select(a => new 舗装集計_追加工種EntityDataModel()
                        {
                            舗装集計入力ID = item舗装集計入力.舗装集計入力ID,

                            単価コード = a.単価コード,
                            CIVILコード = a.CIVILコード,
                            数量 = a.数量,
                            自己負担数量 = a.自己負担数量,
                        }).ToList();

                        // The child lists are keyed by 舗装集計入力ID, not by 入力情報ID, so the same row
                        // shapes can go to either the 舗装集計 or the 本復旧単独 tables; only the header
                        // row carries both IDs, and it stores the item's タイトル as 備考.
                        if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                        {
                            InsertData.舗装集計入力List.Add(舗装集計入力EntityDataModel);
                            InsertData.舗装集計_仮復旧面積List.AddRange(Entity舗装集計_仮復旧面積DataList);
                            InsertData.舗装集計_路盤復旧List.AddRange(Entity舗装集計_路盤復旧DataList);
                            InsertData.舗装集計_舗装復旧List.AddRange(Entity舗装集計_舗装復旧DataList);
                            InsertData.舗装集計_街きょ面積List.AddRange(Entity舗装集計_街きょ面積DataList);
                            InsertData.舗装集計_関連補修工事List.AddRange(Entity舗装集計_関連補修工事DataList);
                            InsertData.舗装集計_追加工種List.AddRange(Entity舗装集計_追加工種DataList);
                        }
                        else
                        {
                            InsertData.本復旧単独List.Add(舗装集計入力EntityDataModel);
                            InsertData.本復旧単独_仮復旧面積List.AddRange(Entity舗装集計_仮復旧面積DataList);
                            InsertData.本復旧単独_路盤復旧List.AddRange(Entity舗装集計_路盤復旧DataList);
                            InsertData.本復旧単独_舗装復旧List.AddRange(Entity舗装集計_舗装復旧DataList);
                            InsertData.本復旧単独_街きょ面積List.AddRange(Entity舗装集計_街きょ面積DataList);
                            InsertData.本復旧単独_関連補修工事List.AddRange(Entity舗装集計_関連補修工事DataList);
                            InsertData.本復旧単独_追加工種List.AddRange(Entity舗装集計_追加工種DataList);
                        }

                        // This test sits inside the per-item loop, so the entry's result is saved
                        // once for each item under the same key; an entry with no items never
                        // reaches it.
                        if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                        {
                            if (entity.Value.舗装集計入力.舗装集計計算実行vm != null)
                            {
                                // 舗装集計計算結果
                                FileUtil.Save舗装集計計算実行(entity.Key, entity.Value.舗装集計入力.舗装集計計算実行vm);
                            }
                        }
                        else
                        {
                            if (entity.Value.本復旧単独入力.舗装集計計算実行vm != null)
                            {
                                // 本復旧単独結果
                                FileUtil.Save本復旧単独計算実行(entity.Key, entity.Value.本復旧単独入力.舗装集計計算実行vm);
                            }
                        }
                    }
                }
                else if (entity.Value.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                {
                    // Each 陥没調査 becomes one row with 並び順 = position + 1; its sections are linked
                    // by the 陥没調査ID that ConvertToEdm put on that row, not by 入力情報ID.
                    foreach (var tuple in entity.Value.陥没調査入力.陥没調査入力DataModel.Select((value, index) => (value, index)))
                    {
                        var value = tuple.value;
                        var i = tuple.index;

                        // 陥没調査
                        var 陥没調査Edm = value.ConvertToEdm();
                        陥没調査Edm.入力情報ID = entity.Key;
                        陥没調査Edm.並び順 = i + 1;
                        InsertData.陥没調査List.Add(陥没調査Edm);

                        foreach (var _value in value.断面List.Select((value断面, index断面) => (value断面, index断面)))
                        {
                            var item = _value.value断面;
                            var index1 = _value.index断面;

                            // 舗装構成の値
                            var guid = string.Empty;
                            // Same GUID rule as the 桝取本 sections, but the rows go into the 陥没調査断面
                            // 舗装構成 lists.
                            if (item.舗装構成 != null)
                            {
                                guid = Guid.NewGuid().ToString();
                                var 舗装構成EntityDataModel = Create舗装構成EntityDataModel(guid, item.舗装構成);
                                var 舗装構成詳細EntityDataModel = Create舗装構成詳細EntityDataModel(guid, item.舗装構成);
                                InsertData.陥没調査断面舗装構成List.Add(舗装構成EntityDataModel);
                                InsertData.陥没調査断面舗装構成詳細List.AddRange(舗装構成詳細EntityDataModel);
                            }

                            var 陥没調査断面 = new 陥没調査断面EntityDataModel()
                            {
                                陥没調査断面ID = item.陥没調査断面ID,
                                陥没調査ID = 陥没調査Edm.陥没調査ID,
                                路面状況CODE = item.路面状況CODE,
                                掘削延長 = item.掘削延長,
                                掘削幅 = item.掘削幅,
                                掘削深_上流 = item.掘削深_上流,
                                掘削深_下流 = item.掘削深_下流,
                                段差 = item.段差,
                                斜め切断タイプCODE = item.斜め切断タイプCODE,
                                斜め切断厚 = item.斜め切断厚,
                                復旧タイプCODE = item.復旧タイプCODE,
                                単価区分CODE = item.単価区分CODE,
                                施工区分CODE = item.施工区分CODE,
                                発生土処分方法CODE = item.発生土処分方法CODE,
                                改良土運搬方法CODE = item.改良土運搬方法CODE,
                                街渠_ブロックCODE = item.街渠_ブロックCODE,
                                街渠_後厚 = item.街渠_後厚,
                                街渠_前厚 = item.街渠_前厚,
                                街渠_調整Co厚 = item.街渠_調整Co厚,
                                街渠_砕石厚 = item.街渠_砕石厚,
                                街渠_ブロック施工タイプCODE = item.街渠_ブロック施工タイプCODE,
                                街渠_特殊堀タイプCODE = item.街渠_特殊堀タイプCODE,
                                街渠_特殊堀幅 = item.街渠_特殊堀幅,
                                街渠_特殊堀高 = item.街渠_特殊堀高,
                                L形側溝_ブロックCODE = item.L形側溝_ブロックCODE,
                                L形側溝_ブロック厚 = item.L形側溝_ブロック厚,
                                L形側溝_基礎Co厚 = item.L形側溝_基礎Co厚,
                                L形側溝_砕石厚 = item.L形側溝_砕石厚,
                                L形側溝_ブロック施工タイプCODE = item.L形側溝_ブロック施工タイプCODE,
                                境界ブロック_ブロックCODE = item.境界ブロック_ブロックCODE,
                                境界ブロック_ブロック厚 = item.境界ブロック_ブロック厚,
                                境界ブロック_基礎Co厚 = item.境界ブロック_基礎Co厚,
                                境界ブロック_砕石厚 = item.境界ブロック_砕石厚,
                                境界ブロック_ブロック施工タイプCODE = item.境界ブロック_ブロック施工タイプCODE,
                                歩道止石_ブロックCODE = item.歩道止石_ブロックCODE,
                                歩道止石_ブロック厚 = item.歩道止石_ブロック厚,
                                歩道止石_基礎Co厚 = item.歩道止石_基礎Co厚,
                                歩道止石_砕石厚 = item.歩道止石_砕石厚,
                                歩道止石_ブロック施工タイプCODE = item.歩道止石_ブロック施工タイプCODE,
                                植栽ブロック_ブロックCODE = item.植栽ブロック_ブロックCODE,
                                植栽ブロック_ブロック厚 = item.植栽ブロック_ブロック厚,
                                植栽ブロック_基礎Co厚 = item.植栽ブロック_基礎Co厚,
                                植栽ブロック_砕石厚 = item.植栽ブロック_砕石厚,
                                植栽ブロック_ブロック施工タイプCODE = item.植栽ブロック_ブロック施工タイプCODE,
                                U字溝_U字構厚 = item.U字溝_U字構厚,
                                U字溝_内空幅 = item.U字溝_内空幅,
                                U字溝_内空高 = item.U字溝_内空高,
                                U字溝_基礎Co厚 = item.U字溝_基礎Co厚,
                                U字溝_砕石厚 = item.U字溝_砕石厚,
                                植樹帯_客土厚 = item.植樹帯_客土厚,
                                特殊堀_幅 = item.特殊堀_幅,
                                特殊堀_高 = item.特殊堀_高,
                                特殊堀_備考 = item.特殊堀_備考,
                                共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長,
                                共通_掘削埋戻_舗装控除面積 = item.共通_掘削埋戻_舗装控除面積,
                                共通_掘削埋戻_掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量,
                                共通_掘削埋戻_埋戻控除量 = item.共通_掘削埋戻_埋戻控除量,
                                並び順 = index1 + 1,
                                // 舗装構成ID
                                舗装構成ID = guid
                            };

                            // Sections are added after their parent survey row, each numbered from
                            // 1 within that survey.
                            InsertData.陥没調査断面List.Add(陥没調査断面);
                        }
                    }
                    // 陥没調査の計算実行データ
                    if (entity.Value.陥没調査入力.計算実行vm != null)
                    {
                        // Saved once per entry after all survey rows, and only when a calculation
                        // result exists.
                        FileUtil.Save陥没調査計算実行(entity.Key, entity.Value.陥没調査入力.計算実行vm);
                    }
                }
                else if (entity.Value.計算タイプ == CommonConst.計算タイプ.ます上部補修工)
                {
                    // 桝上部
                    foreach (var tuple in entity.Value.桝上部入力.桝上部入力DataModel.Select((value, index) => (value, index)))
                    {
                        var value = tuple.value;
                        var i = tuple.index;

                        // Starts empty but is copied into edm桝上部 only when a 舗装構成 exists;
                        // otherwise the row keeps whatever 舗装構成ID ConvertToEdm set.
                        string 舗装構成ID = string.Empty;

                        // ins桝上部
                        var edm桝上部 = value.ConvertToEdm();
                        edm桝上部.入力情報ID = entity.Key;
                        // 桝上部 rows store their position + 1 in タブ並び順 rather than 並び順.
                        edm桝上部.タブ並び順 = i + 1;

                        // 舗装構成
                        if (value.舗装構成 != null)
                        {
                            舗装構成ID = Guid.NewGuid().ToString();
                            var 舗装構成EntityDataModel = Create舗装構成EntityDataModel(舗装構成ID, value.舗装構成);
                            var 舗装構成詳細EntityDataModel = Create舗装構成詳細EntityDataModel(舗装構成ID, value.舗装構成);
                            InsertData.桝上部舗装構成List.Add(舗装構成EntityDataModel);
                            InsertData.桝上部舗装構成詳細List.AddRange(舗装構成詳細EntityDataModel);
                            edm桝上部.舗装構成ID = 舗装構成ID;
                        }

                        InsertData.桝上部List.Add(edm桝上部);
                    }
                    // 桝上部の計算実行データ
                    if (entity.Value.桝上部入力.計算実行vm != null)
                    {
                        // Saved after all 桝上部 rows, only when a calculation has been run.
                        FileUtil.Save桝上部計算実行(entity.Key, entity.Value.桝上部入力.計算実行vm);
                    }
                }

                else if (entity.Value.計算タイプ == CommonConst.計算タイプ.内面被覆)
                {
                    // 内面被覆
                    foreach (var tuple in entity.Value.内面被覆入力.内面被覆入力DataModel.Select((value, index) => (value, index)))
                    {
                        var value = tuple.value;
                        var i = tuple.index;

                        // ins内面被覆
                        var edm内面被覆 = value.ConvertToEdm();
                        edm内面被覆.入力情報ID = entity.Key;
                        // 内面被覆 has no 舗装構成 and no calculation result saved here; only the rows
                        // themselves are added, with 入力情報ID and タブ並び順 = position + 1.
                        edm内面被覆.タブ並び順 = i + 1;
                        InsertData.内面被覆List.Add(edm内面被覆);
                    }
                }
                else if (entity.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工開削)
                {
                    // 安定ループ
                    foreach (var tuple in entity.Value.人孔補修工開削入力.人孔補修工開削入力DataModel.OrderBy(x => x.Index).Select((value, index) => (value, index)))
                    {
                        // The loop runs over the list sorted by each item's Index, so タブ並び順
                        // follows Index, not list order; OrderBy is stable, so equal Index values
                        // keep list order. Example: items with Index 2, 0, 1 get タブ並び順 3, 1, 2.
                        var value = tuple.value;
                        var i = tuple.index;

                        string 舗装構成ID = string.Empty;

                        // ins人孔補修工開削
                        var edm人孔補修工開削 = value.ConvertToEdm();
                        edm人孔補修工開削.入力情報ID = entity.Key;
                        edm人孔補修工開削.タブ並び順 = i + 1;

                        // 舗装構成
                        if (value.舗装構成 != null)
                        {
                            舗装構成ID = Guid.NewGuid().ToString();
                            var 舗装構成EntityDataModel = Create舗装構成EntityDataModel(舗装構成ID, value.舗装構成);
                            var 舗装構成詳細EntityDataModel = Create舗装構成詳細EntityDataModel(舗装構成ID, value.舗装構成);
                            InsertData.人孔補修工開削舗装構成List.Add(舗装構成EntityDataModel);
                            InsertData.人孔補修工開削舗装構成詳細List.AddRange(舗装構成詳細EntityDataModel);
                            // As with 桝上部, only a present 舗装構成 overwrites the row's 舗装構成ID.
                            edm人孔補修工開削.舗装構成ID = 舗装構成ID;
                        }

                        InsertData.人孔補修工開削List.Add(edm人孔補修工開削);
                    }
                    // 人孔補修工開削の計算実行データ
                    if (entity.Value.人孔補修工開削入力.人孔補修工開削計算vm != null)
                    {
                        FileUtil.Save人孔補修工開削計算実行(entity.Key, entity.Value.人孔補修工開削入力.人孔補修工開削計算vm);
                    }
                }
                else if (entity.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工機械)
                {
                    // 安定ループ
                    foreach (var tuple in entity.Value.人孔補修工機械入力.人孔補修工機械入力DataModel.OrderBy(x => x.Index).Select((value, index) => (value, index)))
                    {
                        // Same ordering as 人孔補修工開削: sorted by Index, then numbered from 1 into
                        // タブ並び順.
                        var value = tuple.value;
                        var i = tuple.index;

                        string 舗装構成ID = string.Empty;

                        // ins人孔補修工機械
                        var edm人孔補修工機械 = value.ConvertToEdm();
                        edm人孔補修工機械.入力情報ID = entity.Key;
                        edm人孔補修工機械.タブ並び順 = i + 1;

                        // 舗装構成
                        if (value.舗装構成 != null)
                        {
                            舗装構成ID = Guid.NewGuid().ToString();
                            var 舗装構成EntityDataModel = Create舗装構成EntityDataModel(舗装構成ID, value.舗装構成);
                            var 舗装構成詳細EntityDataModel = Create舗装構成詳細EntityDataModel(舗装構成ID, value.舗装構成);
                            InsertData.人孔補修工機械舗装構成List.Add(舗装構成EntityDataModel);
                            InsertData.人孔補修工機械舗装構成詳細List.AddRange(舗装構成詳細EntityDataModel);
                            edm人孔補修工機械.舗装構成ID = 舗装構成ID;
                        }

                        InsertData.人孔補修工機械List.Add(edm人孔補修工機械);
                    }
                    // 人孔補修工機械の計算実行データ
                    if (entity.Value.人孔補修工機械入力.人孔補修工機械計算vm != null)
                    {
                        // Stored through its own FileUtil method under the entry key, only when a
                        // result exists.
                        FileUtil.Save人孔補修工機械計算実行(entity.Key, entity.Value.人孔補修工機械入力.人孔補修工機械計算vm);
                    }
                }
                else
                {
                    // Any 計算タイプ without a branch stops the whole build; the DAO is never called,
                    // but files already written through FileUtil for earlier entries in the loop
                    // are not removed.
                    throw new Exception($"不正なデータがあります。Key:{entity.Key}");
                }
            }
            return InsertData;
        }

        /// <summary>
        /// 集計表修正を作成
        /// </summary>
        /// <returns></returns>
        private List<集計表_修正EntityDataModel> Create集計表修正DataList()
        {
            // 集計表集計Listのデータを取得
            var 集計表集計ListData = DataStore.集計表集計Listデータ呼出();
            // Passes the DataStore list on with no conversion; it already holds
            // 集計表_修正EntityDataModel rows.
            return 集計表集計ListData;
        }

        private void CreateDataDir(string 登録工事名)
        {
            // DataDirPath is joined by plain concatenation, so it must end with a path separator,
            // which データを開く provides; DirectoryInfo.Create does nothing if the folder already
            // exists.
            var Element = new DirectoryInfo(AppConfig.DataDirPath + 登録工事名);
            Element.Create();
        }

        private void CopyDef(string 登録工事名)
        {
            // Copies the template DB from the Database folder under DefDirPath into the new 工事
            // folder under the name in 工事データDBName, the same file IsDataFolder looks for.
            // File.Copy is called without overwrite, so an existing file there raises IOException.
            System.IO.File.Copy(AppConfig.DefDirPath + @"Database\DB_工事データ.mdb", AppConfig.DataDirPath + 登録工事名 + @"\" + AppConfig.工事データDBName);
        }

        public string フォームタイトル生成()
        {
            // Example: with 元号数字 6 and 工事名 工事A the title ends in 6年度版) ： 工事A; while the name is
            // still 工事名未設定 it ends in 年度版)ファイル ： 新規作成, with no space before ファイル.
            var builder = new StringBuilder("維持補修精算システム(").Append(AppConfig.元号).Append(AppConfig.元号数字).Append("年度版)");
            if (AppConfig.工事名 == AppConfig.工事名未設定)
            {
                builder.Append("ファイル ： 新規作成");
            }
            else
            {
                builder.Append(" ： ");
                builder.Append(AppConfig.工事名);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Rebuilds and saves the full DTO for the current 工事名, skipping the duplicate-name check,
        /// folder creation and DB copy that 新規保存 does before the same save call.
        /// </summary>
        public void 更新()
        {
            // データベースへ登録
            _入力画面Dao.保存(Crate入力情報EntityDataModel());
        }

        /// <summary>
        /// Returns null when the dialog is cancelled and throws when the chosen folder lacks the
        /// 工事データDBName file; otherwise it resets AppConfig, takes the folder name as 工事名, calls
        /// DBToDataStore, and returns a view model with the title and, when 工事情報 exists, the 出張所
        /// and 日付 strings.
        /// </summary>
        public 入力画面ViewModel データを開く()
        {
            // FileDialogの戻り値は選択したフォルダのpath
            var dir = FileOpenDialog();
            if (string.IsNullOrEmpty(dir))
            {
                return null;
            }

            // フォルダ名取得
            var filename = new DirectoryInfo(dir).Name;
            
            // フォルダの親ディレクトリパスを取得
            var parentDir = new DirectoryInfo(dir).Parent;
            string path;
            // Example: D:\data\工事A gives filename 工事A and path D:\data\ with a trailing backslash,
            // matching how other methods append 工事名 to DataDirPath; for a drive root the parent is
            // null and the replace leaves an empty path.
            if (parentDir == null)
            {
                // ルート直下を選択
                path = dir.Replace(filename, string.Empty);
            }
            else
            {
                path = parentDir.FullName + "\\";
            }

            // The DB-file check runs before DataDirPath changes, so a wrong pick leaves AppConfig
            // as it was; the exception message includes the chosen path.
            if (!IsDataFolder(dir))
            {
                // 工事データ用のフォルダ以外を選択した場合はエラー
                throw new Exception("工事データのフォルダではありません。" + "\r\n" + dir);
            }

            // An empty or blank path, as from a drive root, keeps the previous DataDirPath.
            if (!string.IsNullOrWhiteSpace(path))
            {
                AppConfig.DataDirPath = path;
            }

            // Returns null before AppConfig is reset when the folder has no name of its own,
            // though DataDirPath may already have been changed above.
            if (string.IsNullOrEmpty(filename))
            {
                return null;
            }

            // データ初期化
            AppConfig.データ初期化();

            // 選択されたフォルダの工事データを工事名＝フォルダ名とする
            AppConfig.工事名 = filename;

            // 工事データのDBからデータを全部取得＆DataStore作成
            DataStore.DBToDataStore();

            // Runs after 工事名 is set and DataStore is loaded; the title built below reads the new
            // 工事名, so フォームタイトル生成 has to come after that assignment.
            AppConfig.設定ファイル反映();

            // 工事情報を取得
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            
            var result = new 入力画面ViewModel
            {
                FormTitle = フォームタイトル生成(),
                バージョン = AppConfig.バージョン
            };

            // When the loaded DB yields no 工事情報, 出張所 and 日付 stay unset in the result instead of
            // getting the placeholder strings CreateNoDataViewModel uses.
            if (工事情報 != null)
            {
                // 出力先・期間情報にデータをセットする文字列を生成
                result.出張所 = 出張所情報生成(工事情報);
                result.日付 = 期間情報生成(工事情報);
            }
            return result;
        }

        private bool IsDataFolder(string selectPath)
        {
            // A folder counts as 工事 data only if it directly contains the file named by
            // 工事データDBName; sub-folders are not searched.
            return File.Exists(selectPath + @"\" + AppConfig.工事データDBName);
        }

        /// <summary>
        /// [データを開く]からのFileDialog表示
        /// </summary>
        private string FileOpenDialog()
        {
            // The Ookii Vista-style dialog is disposed by using; it opens at the current
            // DataDirPath and returns the chosen folder, or an empty string for any result other
            // than OK, which データを開く treats as a cancel.
            using (var folderBrowserDlg = new VistaFolderBrowserDialog())
            {
                // フォルダ選択するときに表示される[新しいフォルダ]のボタンを隠す
                folderBrowserDlg.ShowNewFolderButton = false;
                folderBrowserDlg.Description = "フォルダを選択してください";
                folderBrowserDlg.SelectedPath = AppConfig.DataDirPath;
                // フォルダ選択ダイアログを表示する
                if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
                {
                    return folderBrowserDlg.SelectedPath;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// comboBoxの[桝_路面状況]用のデータを返却
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 桝路面状況データ取得()
        {
            // Passes the code-list key C003 and true to ComboBoxUtil.ListConvertToDic and returns
            // its int-to-string map for the combo box.
            return ComboBoxUtil.ListConvertToDic("C003", true);
        }

        public Dictionary<int, string> 取付管路面状況データ取得()
        {
            // Uses the code-list key C004.
            return ComboBoxUtil.ListConvertToDic("C004", true);
        }

        public Dictionary<int, string> 本管路面状況データ取得()
        {
            // Uses the same key C004 as 取付管路面状況データ取得, so both combo boxes get the same entries.
            return ComboBoxUtil.ListConvertToDic("C004", true);
        }

        /// <summary>
        /// Init
        /// </summary>
        public 入力画面ViewModel Init()
        {
            // AppConfigの初期化処理をして
            AppConfig.データ初期化();

            // 作成した入力画面ViewModelを返却する
            return CreateNoDataViewModel();
        }

        private 入力画面ViewModel CreateNoDataViewModel()
        {
            // The placeholders follow the layout of 出張所情報文字列 and 期間情報文字列 for an empty entry, with
            // zeros in the dates and 昼間 as 時間帯; Init calls データ初期化 first, so the title built here
            // reflects the reset state.
            return new 入力画面ViewModel
            {
                FormTitle = フォームタイトル生成(),
                バージョン = AppConfig.バージョン,
                出張所 = " 出張所 維補 号",
                日付 = "0/0/0 ～ 0/0/0 昼間"
            };
        }

        /// <summary>
        /// 舗装構成EntityDataModelを作成
        /// </summary>
        /// <param name="舗装構成ID"></param>
        /// <param name="舗装構成"></param>
        /// <returns></returns>
        private 桝取本_舗装構成EntityDataModel Create舗装構成EntityDataModel(string 舗装構成ID, Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成)
        {
            // One header row per 舗装構成, used for every section kind in this class; 歩車道区分 stores 0
            // when 歩車道区分_歩道 is true and 1 otherwise.
            var 桝取本_舗装構成EntityDataModel = new 桝取本_舗装構成EntityDataModel
            {
                舗装構成ID = 舗装構成ID,
                地区名 = 舗装構成.地区名,
                識別番号 = 舗装構成.舗装識別番号,
                歩車道区分 = 舗装構成.歩車道区分_歩道 ? 0 : 1,
                舗装名称 = 舗装構成.舗装名称,
            };
            return 桝取本_舗装構成EntityDataModel;
        }

        /// <summary>
        /// 舗装構成詳細EntityDataModelのListを作成
        /// </summary>
        /// <param name="舗装構成ID"></param>
        /// <param name="舗装構成"></param>
        /// <returns></returns>
        private List<桝取本_舗装構成詳細EntityDataModel> Create舗装構成詳細EntityDataModel(string 舗装構成ID, Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成)
        {
            #region 本復旧

            // Each 舗装構成 yields five 詳細 rows sharing one 舗装構成ID, with 種別CODE 0 to 4 for 本復旧, 仮復旧
            // without and with 路盤先行, 委託復旧 and 現況舗装; each row copies name, thickness, 転圧回数 and 瀝青材
            // for 表層 1-2, 基層 1-4 and 路盤 1-4.
            var 本復旧 = new 桝取本_舗装構成詳細EntityDataModel()
            {
                舗装構成ID = 舗装構成ID,
                種別CODE = 0,

                表層1_名称CODE = 舗装構成.舗装構成_本復旧.表層1_名称CODE,
                表層1_厚 = 舗装構成.舗装構成_本復旧.表層1_厚,
                表層1_転圧回数 = 舗装構成.舗装構成_本復旧.表層1_転圧回数,
                表層1_瀝青材CODE = 舗装構成.舗装構成_本復旧.表層1_瀝青材CODE,

                表層2_名称CODE = 舗装構成.舗装構成_本復旧.表層2_名称CODE,
                表層2_厚 = 舗装構成.舗装構成_本復旧.表層2_厚,
                表層2_転圧回数 = 舗装構成.舗装構成_本復旧.表層2_転圧回数,
                表層2_瀝青材CODE = 舗装構成.舗装構成_本復旧.表層2_瀝青材CODE,

                基層1_名称CODE = 舗装構成.舗装構成_本復旧.基層1_名称CODE,
                基層1_厚 = 舗装構成.舗装構成_本復旧.基層1_厚,
                基層1_転圧回数 = 舗装構成.舗装構成_本復旧.基層1_転圧回数,
                基層1_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層1_瀝青材CODE,

                基層2_名称CODE = 舗装構成.舗装構成_本復旧.基層2_名称CODE,
                基層2_厚 = 舗装構成.舗装構成_本復旧.基層2_厚,
                基層2_転圧回数 = 舗装構成.舗装構成_本復旧.基層2_転圧回数,
                基層2_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層2_瀝青材CODE,

                基層3_名称CODE = 舗装構成.舗装構成_本復旧.基層3_名称CODE,
                基層3_厚 = 舗装構成.舗装構成_本復旧.基層3_厚,
                基層3_転圧回数 = 舗装構成.舗装構成_本復旧.基層3_転圧回数,
                基層3_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層3_瀝青材CODE,

                基層4_名称CODE = 舗装構成.舗装構成_本復旧.基層4_名称CODE,
                基層4_厚 = 舗装構成.舗装構成_本復旧.基層4_厚,
                基層4_転圧回数 = 舗装構成.舗装構成_本復旧.基層4_転圧回数,
                基層4_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層4_瀝青材CODE,

                路盤1_名称CODE = 舗装構成.舗装構成_本復旧.路盤1_名称CODE,
                路盤1_厚 = 舗装構成.舗装構成_本復旧.路盤1_厚,
                路盤1_転圧回数 = 舗装構成.舗装構成_本復旧.路盤1_転圧回数,
                路盤1_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤1_瀝青材CODE,

                路盤2_名称CODE = 舗装構成.舗装構成_本復旧.路盤2_名称CODE,
                路盤2_厚 = 舗装構成.舗装構成_本復旧.路盤2_厚,
                路盤2_転圧回数 = 舗装構成.舗装構成_本復旧.路盤2_転圧回数,
                路盤2_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤2_瀝青材CODE,

                路盤3_名称CODE = 舗装構成.舗装構成_本復旧.路盤3_名称CODE,
                路盤3_厚 = 舗装構成.舗装構成_本復旧.路盤3_厚,
                路盤3_転圧回数 = 舗装構成.舗装構成_本復旧.路盤3_転圧回数,
                路盤3_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤3_瀝青材CODE,

                路盤4_名称CODE = 舗装構成.舗装構成_本復旧.路盤4_名称CODE,
                路盤4_厚 = 舗装構成.舗装構成_本復旧.路盤4_厚,
                路盤4_転圧回数 = 舗装構成.舗装構成_本復旧.路盤4_転圧回数,
                路盤4_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤4_瀝青材CODE,

            };
            #endregion 本復旧

            #region 仮復旧_路盤先行なし

            // 種別CODE 1, field for field the same as the 本復旧 row but read from the 仮復旧 set without
            // 路盤先行.
            var 仮復旧_路盤先行なし = new 桝取本_舗装構成詳細EntityDataModel()
            {
                舗装構成ID = 舗装構成ID,
                種別CODE = 1,

                表層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_名称CODE,
                表層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_厚,
                表層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_転圧回数,
                表層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_瀝青材CODE,

                表層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_名称CODE,
                表層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_厚,
                表層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_転圧回数,
                表層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_瀝青材CODE,

                基層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_名称CODE,
                基層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_厚,
                基層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_転圧回数,
                基層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_瀝青材CODE,

                基層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_名称CODE,
                基層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_厚,
                基層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_転圧回数,
                基層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_瀝青材CODE,

                基層3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_名称CODE,
                基層3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_厚,
                基層3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_転圧回数,
                基層3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_瀝青材CODE,

                基層4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_名称CODE,
                基層4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_厚,
                基層4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_転圧回数,
                基層4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_瀝青材CODE,

                路盤1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_名称CODE,
                路盤1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_厚,
                路盤1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_転圧回数,
                路盤1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_瀝青材CODE,

                路盤2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_名称CODE,
                路盤2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_厚,
                路盤2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_転圧回数,
                路盤2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_瀝青材CODE,

                路盤3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_名称CODE,
                路盤3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_厚,
                路盤3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_転圧回数,
                路盤3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_瀝青材CODE,

                路盤4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_名称CODE,
                路盤4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_厚,
                路盤4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_転圧回数,
                路盤4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_瀝青材CODE,

            };
            #endregion 仮復旧_路盤先行なし

            #region 仮復旧_路盤先行あり

            // 種別CODE 2, read from the 仮復旧 set with 路盤先行.
            var 仮復旧_路盤先行あり = new 桝取本_舗装構成詳細EntityDataModel()
            {
                舗装構成ID = 舗装構成ID,
                種別CODE = 2,

                表層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_名称CODE,
                表層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_厚,
                表層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_転圧回数,
                表層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_瀝青材CODE,

                表層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_名称CODE,
                表層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_厚,
                表層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_転圧回数,
                表層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_瀝青材CODE,

                基層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_名称CODE,
                基層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_厚,
                基層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_転圧回数,
                基層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_瀝青材CODE,

                基層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_名称CODE,
                基層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_厚,
                基層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_転圧回数,
                基層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_瀝青材CODE,

                基層3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_名称CODE,
                基層3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_厚,
                基層3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_転圧回数,
                基層3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_瀝青材CODE,

                基層4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_名称CODE,
                基層4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_厚,
                基層4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_転圧回数,
                基層4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_瀝青材CODE,

                路盤1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_名称CODE,
                路盤1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_厚,
                路盤1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_転圧回数,
                路盤1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_瀝青材CODE,

                路盤2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_名称CODE,
                路盤2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_厚,
                路盤2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_転圧回数,
                路盤2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_瀝青材CODE,

                路盤3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_名称CODE,
                路盤3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_厚,
                路盤3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_転圧回数,
                路盤3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_瀝青材CODE,

                路盤4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_名称CODE,
                路盤4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_厚,
                路盤4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_転圧回数,
                路盤4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_瀝青材CODE,

            };
            #endregion 仮復旧_路盤先行あり

            #region 委託復旧

            // 種別CODE 3, read from the 委託復旧 set.
            var 委託復旧 = new 桝取本_舗装構成詳細EntityDataModel()
            {
                舗装構成ID = 舗装構成ID,
                種別CODE = 3,

                表層1_名称CODE = 舗装構成.舗装構成_委託復旧.表層1_名称CODE,
                表層1_厚 = 舗装構成.舗装構成_委託復旧.表層1_厚,
                表層1_転圧回数 = 舗装構成.舗装構成_委託復旧.表層1_転圧回数,
                表層1_瀝青材CODE = 舗装構成.舗装構成_委託復旧.表層1_瀝青材CODE,

                表層2_名称CODE = 舗装構成.舗装構成_委託復旧.表層2_名称CODE,
                表層2_厚 = 舗装構成.舗装構成_委託復旧.表層2_厚,
                表層2_転圧回数 = 舗装構成.舗装構成_委託復旧.表層2_転圧回数,
                表層2_瀝青材CODE = 舗装構成.舗装構成_委託復旧.表層2_瀝青材CODE,

                基層1_名称CODE = 舗装構成.舗装構成_委託復旧.基層1_名称CODE,
                基層1_厚 = 舗装構成.舗装構成_委託復旧.基層1_厚,
                基層1_転圧回数 = 舗装構成.舗装構成_委託復旧.基層1_転圧回数,
                基層1_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層1_瀝青材CODE,

                基層2_名称CODE = 舗装構成.舗装構成_委託復旧.基層2_名称CODE,
                基層2_厚 = 舗装構成.舗装構成_委託復旧.基層2_厚,
                基層2_転圧回数 = 舗装構成.舗装構成_委託復旧.基層2_転圧回数,
                基層2_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層2_瀝青材CODE,

                基層3_名称CODE = 舗装構成.舗装構成_委託復旧.基層3_名称CODE,
                基層3_厚 = 舗装構成.舗装構成_委託復旧.基層3_厚,
                基層3_転圧回数 = 舗装構成.舗装構成_委託復旧.基層3_転圧回数,
                基層3_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層3_瀝青材CODE,

                基層4_名称CODE = 舗装構成.舗装構成_委託復旧.基層4_名称CODE,
                基層4_厚 = 舗装構成.舗装構成_委託復旧.基層4_厚,
                基層4_転圧回数 = 舗装構成.舗装構成_委託復旧.基層4_転圧回数,
                基層4_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層4_瀝青材CODE,

                路盤1_名称CODE = 舗装構成.舗装構成_委託復旧.路盤1_名称CODE,
                路盤1_厚 = 舗装構成.舗装構成_委託復旧.路盤1_厚,
                路盤1_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤1_転圧回数,
                路盤1_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤1_瀝青材CODE,

                路盤2_名称CODE = 舗装構成.舗装構成_委託復旧.路盤2_名称CODE,
                路盤2_厚 = 舗装構成.舗装構成_委託復旧.路盤2_厚,
                路盤2_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤2_転圧回数,
                路盤2_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤2_瀝青材CODE,

                路盤3_名称CODE = 舗装構成.舗装構成_委託復旧.路盤3_名称CODE,
                路盤3_厚 = 舗装構成.舗装構成_委託復旧.路盤3_厚,
                路盤3_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤3_転圧回数,
                路盤3_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤3_瀝青材CODE,

                路盤4_名称CODE = 舗装構成.舗装構成_委託復旧.路盤4_名称CODE,
                路盤4_厚 = 舗装構成.舗装構成_委託復旧.路盤4_厚,
                路盤4_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤4_転圧回数,
                路盤4_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤4_瀝青材CODE,

            };
            #endregion 委託復旧

            #region 現況舗装

            // 種別CODE 4, read from the 現況舗装 set.
            var 現況舗装 = new 桝取本_舗装構成詳細EntityDataModel()
            {
                舗装構成ID = 舗装構成ID,
                種別CODE = 4,

                表層1_名称CODE = 舗装構成.舗装構成_現況舗装.表層1_名称CODE,
                表層1_厚 = 舗装構成.舗装構成_現況舗装.表層1_厚,
                表層1_転圧回数 = 舗装構成.舗装構成_現況舗装.表層1_転圧回数,
                表層1_瀝青材CODE = 舗装構成.舗装構成_現況舗装.表層1_瀝青材CODE,

                表層2_名称CODE = 舗装構成.舗装構成_現況舗装.表層2_名称CODE,
                表層2_厚 = 舗装構成.舗装構成_現況舗装.表層2_厚,
                表層2_転圧回数 = 舗装構成.舗装構成_現況舗装.表層2_転圧回数,
                表層2_瀝青材CODE = 舗装構成.舗装構成_現況舗装.表層2_瀝青材CODE,

                基層1_名称CODE = 舗装構成.舗装構成_現況舗装.基層1_名称CODE,
                基層1_厚 = 舗装構成.舗装構成_現況舗装.基層1_厚,
                基層1_転圧回数 = 舗装構成.舗装構成_現況舗装.基層1_転圧回数,
                基層1_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層1_瀝青材CODE,

                基層2_名称CODE = 舗装構成.舗装構成_現況舗装.基層2_名称CODE,
                基層2_厚 = 舗装構成.舗装構成_現況舗装.基層2_厚,
                基層2_転圧回数 = 舗装構成.舗装構成_現況舗装.基層2_転圧回数,
                基層2_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層2_瀝青材CODE,

                基層3_名称CODE = 舗装構成.舗装構成_現況舗装.基層3_名称CODE,
                基層3_厚 = 舗装構成.舗装構成_現況舗装.基層3_厚,
                基層3_転圧回数 = 舗装構成.舗装構成_現況舗装.基層3_転圧回数,
                基層3_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層3_瀝青材CODE,

                基層4_名称CODE = 舗装構成.舗装構成_現況舗装.基層4_名称CODE,
                基層4_厚 = 舗装構成.舗装構成_現況舗装.基層4_厚,
                基層4_転圧回数 = 舗装構成.舗装構成_現況舗装.基層4_転圧回数,
                基層4_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層4_瀝青材CODE,

                路盤1_名称CODE = 舗装構成.舗装構成_現況舗装.路盤1_名称CODE,
                路盤1_厚 = 舗装構成.舗装構成_現況舗装.路盤1_厚,
                路盤1_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤1_転圧回数,
                路盤1_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤1_瀝青材CODE,

                路盤2_名称CODE = 舗装構成.舗装構成_現況舗装.路盤2_名称CODE,
                路盤2_厚 = 舗装構成.舗装構成_現況舗装.路盤2_厚,
                路盤2_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤2_転圧回数,
                路盤2_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤2_瀝青材CODE,

                路盤3_名称CODE = 舗装構成.舗装構成_現況舗装.路盤3_名称CODE,
                路盤3_厚 = 舗装構成.舗装構成_現況舗装.路盤3_厚,
                路盤3_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤3_転圧回数,
                路盤3_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤3_瀝青材CODE,

                路盤4_名称CODE = 舗装構成.舗装構成_現況舗装.路盤4_名称CODE,
                路盤4_厚 = 舗装構成.舗装構成_現況舗装.路盤4_厚,
                路盤4_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤4_転圧回数,
                路盤4_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤4_瀝青材CODE,

            };
            #endregion 現況舗装

            #region ret

            // List order follows 種別CODE 0 to 4; callers add all five with AddRange, so every layer
            // set is stored even when its fields are empty.
            var ret = new List<桝取本_舗装構成詳細EntityDataModel>()
            {
                本復旧,
                仮復旧_路盤先行なし,
                仮復旧_路盤先行あり,
                委託復旧,
                現況舗装,
            };

            return ret;
            #endregion ret
        }

        /// <summary>
        /// Only a 大項目 row is copied: the stored entry is cloned, its row IDs are replaced with new
        /// GUIDs, and the clone is passed to DataStore.入力情報_追加; 中項目 and 小項目 rows do nothing.
        /// </summary>
        public void ContextMenu_コピー(入力ListViewTag tag)
        {
            // GUIDはクローンも新規作成する値のため、作成したクローンに対して変更を加える
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    // データ取得
                    var 入力情報ViewModel = DataStore.入力情報_保存データ呼出()[tag.Key].CloneCopy();

                    switch (入力情報ViewModel.計算タイプ)
                    {
                        // Only the three section ID lists change; 舗装構成IDs need no change here
                        // because every save makes new ones.
                        case CommonConst.計算タイプ.桝_取付管_本管補修工:
                            // GUIDの更新
                            foreach (var dm in 入力情報ViewModel.桝取本入力.桝断面List)
                            {
                                dm.桝断面ID = Guid.NewGuid().ToString();
                            }
                            foreach (var dm in 入力情報ViewModel.桝取本入力.取付管断面List)
                            {
                                dm.取付管断面ID = Guid.NewGuid().ToString();
                            }
                            foreach (var dm in 入力情報ViewModel.桝取本入力.本管断面List)
                            {
                                dm.本管断面ID = Guid.NewGuid().ToString();
                            }
                            break;

                        // Only 舗装集計入力ID is replaced; on save every child row takes this ID, so the
                        // children follow the new value without further changes.
                        case CommonConst.計算タイプ.舗装集計:
                            // GUIDの更新
                            foreach (var dm in 入力情報ViewModel.舗装集計入力.舗装集計入力DataModelList)
                            {
                                dm.舗装集計入力ID = Guid.NewGuid().ToString();
                            }
                            break;

                        case CommonConst.計算タイプ.本復旧単独:
                            // GUIDの更新
                            foreach (var dm in 入力情報ViewModel.本復旧単独入力.舗装集計入力DataModelList)
                            {
                                dm.舗装集計入力ID = Guid.NewGuid().ToString();
                            }
                            break;

                        // Both each survey's 陥没調査ID and each of its sections' 陥没調査断面ID are
                        // replaced, since sections are linked to their survey by 陥没調査ID on save.
                        case CommonConst.計算タイプ.陥没空洞調査:
                            // GUIDの更新
                            foreach (var dm in 入力情報ViewModel.陥没調査入力.陥没調査入力DataModel)
                            {
                                dm.陥没調査ID = Guid.NewGuid().ToString();

                                foreach (var item in dm.断面List)
                                {
                                    item.陥没調査断面ID = Guid.NewGuid().ToString();
                                }
                            }

                            break;
                        // Each new 人孔補修工開削ID is also written into the calculation result at the
                        // same position, keeping results tied to their inputs; this relies on
                        // 計算DataList having an entry for every input position, and it walks list
                        // order, not the Index order used when saving.
                        case CommonConst.計算タイプ.人孔補修工開削:
                            // GUIDの更新
                            foreach (var item in 入力情報ViewModel.人孔補修工開削入力.人孔補修工開削入力DataModel.Select((x, y) => new { value = x, index = y }))
                            {
                                var value = item.value;
                                var index = item.index;

                                value.人孔補修工開削ID = Guid.NewGuid().ToString();
                                if (入力情報ViewModel.人孔補修工開削入力.人孔補修工開削計算vm != null)
                                {
                                    入力情報ViewModel.人孔補修工開削入力.人孔補修工開削計算vm.計算DataList[index].人孔補修工開削ID = value.人孔補修工開削ID;
                                }
                            }

                            break;
                        // Same as 人孔補修工開削, using the 機械 input and result lists.
                        case CommonConst.計算タイプ.人孔補修工機械:
                            // GUIDの更新
                            foreach (var item in 入力情報ViewModel.人孔補修工機械入力.人孔補修工機械入力DataModel.Select((x, y) => new { value = x, index = y }))
                            {
                                var value = item.value;
                                var index = item.index;

                                value.人孔補修工機械ID = Guid.NewGuid().ToString();
                                if (入力情報ViewModel.人孔補修工機械入力.人孔補修工機械計算vm != null)
                                {
                                    入力情報ViewModel.人孔補修工機械入力.人孔補修工機械計算vm.計算DataList[index].人孔補修工機械ID = value.人孔補修工機械ID;
                                }
                            }

                            break;
                        // 桝上部 and 内面被覆 get new row IDs only; their calculation results are not
                        // touched here.
                        case CommonConst.計算タイプ.ます上部補修工:
                            // GUIDの更新
                            foreach (var dm in 入力情報ViewModel.桝上部入力.桝上部入力DataModel)
                            {
                                dm.桝上部ID = Guid.NewGuid().ToString();
                            }
                            break;

                        case CommonConst.計算タイプ.内面被覆:
                            // GUIDの更新
                            foreach (var dm in 入力情報ViewModel.内面被覆入力.内面被覆入力DataModel)
                            {
                                dm.内面被覆ID = Guid.NewGuid().ToString();
                            }

                            break;

                        // Any other 計算タイプ is added as cloned, without new IDs.
                        default:
                            break;
                    }

                    // Runs for every 計算タイプ once the IDs are replaced; how the copy's key is
                    // assigned is left to DataStore.入力情報_追加.
                    DataStore.入力情報_追加(入力情報ViewModel);

                    break;
                case 入力ListViewTag.LevelEnum.中項目:

                    break;
                case 入力ListViewTag.LevelEnum.小項目:

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="tag"></param>
        public void ContextMenu_削除(入力ListViewTag tag)
        {
            // Dispatches on the level of the clicked list row; each level deletes through its own
            // DataStore method.
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    // 舗装集計の場合は断面舗装集計との紐付を解除
                    if (tag.Type == CommonConst.計算タイプ.舗装集計)
                    {
                        // The links are removed first, while the entry can still be looked up by
                        // tag.Key; each 舗装集計入力ID of the entry goes to 断面舗装集計_紐付解除, and only 舗装集計
                        // entries do this, not 本復旧単独.
                        var model舗装集計入力 = DataStore.入力情報_保存データ呼出()[tag.Key].舗装集計入力;
                        foreach (var _舗装集計入力ViewModel in model舗装集計入力.舗装集計入力DataModelList)
                        {
                            DataStore.断面舗装集計_紐付解除(_舗装集計入力ViewModel.舗装集計入力ID);
                        }
                    }

                    DataStore.入力情報_削除_大項目(tag.Key);

                    break;

                case 入力ListViewTag.LevelEnum.中項目:

                    // For 桝_取付管_本管補修工 a 中項目 delete does nothing; other types pass key, row number
                    // and type.
                    if (tag.Type != CommonConst.計算タイプ.桝_取付管_本管補修工)
                    {
                        DataStore.入力情報_削除_中項目(tag.Key, tag.LevelRowNum, tag.Type);
                    }
                    break;

                case 入力ListViewTag.LevelEnum.小項目:
                    // 小項目 deletes pass the tag's 桝取本_中項目 and 陥没調査ID together with key and row
                    // number, for every 計算タイプ.
                    DataStore.入力情報_削除_小項目(tag.Key, tag.LevelRowNum, tag.桝取本_中項目, tag.陥没調査ID);
                    break;
            }
        }

        /// <summary>
        /// 挿入
        /// </summary>
        /// <param name="tag"></param>
        public void ContextMenu_挿入(入力ListViewTag tag)
        {
            // Dispatches on tag.Type to one DataStore insert method per 計算タイプ; an unknown type
            // does nothing.
            switch (tag.Type)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    DataStore.入力情報_挿入_桝取本(tag);
                    break;

                case CommonConst.計算タイプ.本復旧単独:
                    DataStore.入力情報_挿入_本復旧単独(tag);
                    break;

                case CommonConst.計算タイプ.舗装集計:
                    DataStore.入力情報_挿入_舗装集計(tag);
                    break;

                case CommonConst.計算タイプ.陥没空洞調査:
                    DataStore.入力情報_挿入_陥没空洞調査(tag);
                    break;

                case CommonConst.計算タイプ.ます上部補修工:
                    DataStore.入力情報_挿入_桝上部(tag);
                    break;

                case CommonConst.計算タイプ.内面被覆:
                    DataStore.入力情報_挿入_内面被覆(tag);
                    break;

                case CommonConst.計算タイプ.人孔補修工開削:
                    DataStore.入力情報_挿入_人孔補修工開削(tag);
                    break;

                case CommonConst.計算タイプ.人孔補修工機械:
                    DataStore.入力情報_挿入_人孔補修工機械(tag);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="tag"></param>
        public void ContextMenu_追加(入力ListViewTag tag)
        {
            // Same dispatch as ContextMenu_挿入, but to the 追加 methods.
            switch (tag.Type)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    DataStore.入力情報_追加_桝取本(tag);
                    break;

                case CommonConst.計算タイプ.本復旧単独:
                    DataStore.入力情報_追加_本復旧単独(tag);
                    break;

                case CommonConst.計算タイプ.舗装集計:
                    DataStore.入力情報_追加_舗装集計(tag);
                    break;

                case CommonConst.計算タイプ.陥没空洞調査:
                    DataStore.入力情報_追加_陥没空洞調査(tag);
                    break;

                case CommonConst.計算タイプ.ます上部補修工:
                    DataStore.入力情報_追加_桝上部(tag);
                    break;

                case CommonConst.計算タイプ.内面被覆:
                    DataStore.入力情報_追加_内面被覆(tag);
                    break;

                case CommonConst.計算タイプ.人孔補修工開削:
                    DataStore.入力情報_追加_人孔補修工開削(tag);
                    break;

                case CommonConst.計算タイプ.人孔補修工機械:
                    DataStore.入力情報_追加_人孔補修工機械(tag);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 帳票出力
        /// </summary>
        /// <param name="帳票種別"></param>
        public bool 帳票出力(入力画面出力帳票.種類 帳票種別)
        {
            // 指定の帳票種別の必須データがあるかチェック
            bool rowCheck = 帳票出力データチェック(帳票種別);
            // Only runs the data check; the result tells the caller whether output may go ahead,
            // and no report is produced here.
            if (!rowCheck)
            {
                // データ無しの場合は処理終了
                return false;
            }

            return true;
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns></returns>
        private bool 帳票出力データチェック(入力画面出力帳票.種類 帳票種別)
        {
            // 入力情報取得
            var fetchData = DataStore.入力情報_保存データ呼出();

            // 図面配置 mostly needs input data, while the other report kinds need calculation results;
            // either way the check returns true at the first entry that qualifies, and false when
            // none does or there are no entries.
            if (帳票種別 == 入力画面出力帳票.種類.図面配置)
            {
                foreach (var entity in fetchData)
                {
                    if (entity.Value.計算タイプ == CommonConst.計算タイプ.桝_取付管_本管補修工)
                    {
                        // 桝取本(桝・取付管断面の一つ以上存在すること)
                        if (!(entity.Value.桝取本入力.桝断面List == null && entity.Value.桝取本入力.取付管断面List == null))
                        {
                            // For 桝取本 this passes when either 桝断面List or 取付管断面List is non-null,
                            // even an empty one; 本管断面List is not checked, and the other types
                            // likewise test only for non-null, not for items.
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                    {
                        // 舗装集計
                        if (entity.Value.舗装集計入力.舗装集計入力DataModelList != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.本復旧単独)
                    {
                        // 本復旧単独
                        if (entity.Value.本復旧単独入力.舗装集計入力DataModelList != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                    {
                        // 陥没調査(計算実行が可能な状態の場合)
                        if (entity.Value.陥没調査入力.計算実行vm != null)
                        {
                            // 陥没調査 and 桝上部 need a calculation result even for 図面配置.
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.ます上部補修工)
                    {
                        // 桝上部(計算実行が可能な状態の場合)
                        if (entity.Value.桝上部入力.計算実行vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.内面被覆)
                    {
                        // 内面被覆
                        if (entity.Value.内面被覆入力.内面被覆入力DataModel != null)
                        {
                            return true;
                        }
                    }

                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工開削)
                    {
                        // 人孔補修工開削
                        if (entity.Value.人孔補修工開削入力.人孔補修工開削入力DataModel != null)
                        {
                            return true;
                        }
                    }

                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工機械)
                    {
                        // 人孔補修工機械
                        if (entity.Value.人孔補修工機械入力.人孔補修工機械入力DataModel != null)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // 工事情報の他企業使用有りの値を確認用に取得
                var 工事情報 = DataStore.工事情報_保存データ呼出();

                // For 完了届_内訳書 the 他企業復旧調整費を使用する flag alone is enough, with no entries needed; &&
                // reads the flag only for that report kind.
                if (帳票種別 == 入力画面出力帳票.種類.完了届_内訳書 && 工事情報.他企業復旧調整費を使用する)
                {
                    return true;
                }

                foreach (var entity in fetchData)
                {
                    if (entity.Value.計算タイプ == CommonConst.計算タイプ.桝_取付管_本管補修工)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.桝取本入力.計算実行vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.舗装集計入力.舗装集計計算実行vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.本復旧単独)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.本復旧単独入力.舗装集計計算実行vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.陥没調査入力.計算実行vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.ます上部補修工)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.桝上部入力.計算実行vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.内面被覆)
                    {
                        // 入力データの存在を確認
                        if (entity.Value.内面被覆入力.内面被覆入力DataModel != null)
                        {
                            // 内面被覆 has no calculation result in this class, so input data alone
                            // counts here too.
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工開削)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.人孔補修工開削入力.人孔補修工開削計算vm != null)
                        {
                            return true;
                        }
                    }
                    else if (entity.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工機械)
                    {
                        // 計算実行の値存在かを確認
                        if (entity.Value.人孔補修工機械入力.人孔補修工機械計算vm != null)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Excel図化フォルダを工事データにコピー
        /// </summary>
        /// <param name="fromDataDir"></param>
        /// <param name="fromName"></param>
        public void Excel図化コピー(string fromDataDir, string fromName)
        {
            // Copies the Excel図化 folder of another 工事 (fromDataDir + fromName) into the current
            // 工事's folder, so fromDataDir must end with a separator. A missing source does
            // nothing, and any exception during the copy is caught and dropped, so a partial copy
            // can remain without the caller knowing.
            try
            {
                // コピー元ディレクトリ
                string sourceDirectory = fromDataDir + fromName + @"\Excel図化";
                // コピー先ディレクトリ
                string targetDirectory = AppConfig.DataDirPath + AppConfig.工事名 + @"\Excel図化";

                if (Directory.Exists(sourceDirectory))
                {
                    // ディレクトリのコピー
                    CopyDirectory(sourceDirectory, targetDirectory);
                }
            }
            catch (Exception)
            {    }

        }

        private static void CopyDirectory(string sourceDir, string destDir)
        {
            // CreateDirectory also makes missing parents and does nothing if the folder exists;
            // same-named files are overwritten, and files found only in the target are kept.
            Directory.CreateDirectory(destDir);

            // ファイルのコピー
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                string destFile = Path.Combine(destDir, Path.GetFileName(file));
                File.Copy(file, destFile, true); // 上書きオプションを有効にする
            }

            // サブディレクトリのコピー
            foreach (string subDir in Directory.GetDirectories(sourceDir))
            {
                string destSubDir = Path.Combine(destDir, Path.GetFileName(subDir));
                // Recurses into each sub-folder, so the whole tree is copied, one call per
                // directory level.
                CopyDirectory(subDir, destSubDir);
            }
        }

        /// <summary>
        /// 添付ファイル作成チェック
        /// </summary>
        public bool 添付ファイル作成チェック(int yaer, int month, int day)
        {
            try
            {
                // 工事情報を取得
                var 工事情報 = DataStore.工事情報_保存データ呼出();

                // 和暦の年度を取得
                var wareki = AppConfig.元号数字.ConvertToInt();

                // 元号数字 plus 2018 gives the starting year of the period checked, from 1 April of
                // that year to 31 March of the next; 元号数字 N covers 1 April of year N+2018 to 31
                // March of year N+2019.
                var 適用開始日 = new DateTime(wareki + 2018, 4, 1);
                var 適用終了日 = new DateTime(wareki + 2018 + 1, 3, 31);
                // The start date uses the same offset, so yaer must use the same numbering as
                // 元号数字. Example with 元号数字 6: yaer 6, month 5 gives true; yaer 6, month 3 falls
                // before 1 April and gives false; yaer 7, month 4 falls after 31 March of the
                // following year and gives false.
                var 着手日 = new DateTime(yaer + 2018, month, day);
                if (適用開始日.Date <= 着手日.Date && 着手日.Date <= 適用終了日)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // An invalid date such as month 13 or day 31 in a 30-day month makes the DateTime
                // constructor throw, which lands here and returns false, as does any other
                // exception raised inside the block.
                return false;
            }
        }
    }
}
