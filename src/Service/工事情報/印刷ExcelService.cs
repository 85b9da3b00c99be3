/*
 * Turns the construction-information view model into the Excel model for the completion report and
 * opens the workbook the Dao writes. Integer selection codes become the printed method labels. The
 * eight first-row item names are fixed on the view model, then copied into the report along with
 * their check flags.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Dao.工事情報.Excel;
using 精算システム_維持補修.Model.ExcelModel.工事情報.印刷;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Linq;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.工事情報
{
    public class 印刷ExcelService: BaseService
    {
        private 印刷Dao _印刷Dao = new 印刷Dao();

        /// <summary>
        /// Building the model has a side effect: it overwrites the caller's first-row item names
        /// before the Dao writes the file and the shell opens it.
        /// </summary>
        public void 出力(工事情報ViewModel viewModel)
        {
            //生成されたExcelを開く
            System.Diagnostics.Process.Start(_印刷Dao.出力(CreateExcelModel(viewModel)));
        }

        private 印刷ExcelModel CreateExcelModel(工事情報ViewModel viewModel)
        {
            // 年度 comes from AppConfig.元号数字 through Convert.ToInt32, which throws FormatException
            // on a non-numeric value. Any 施工区分 other than the 昼間 value prints "夜間工事". Unlike the
            // photo album, 出張所 here has no "出張所" suffix. 会社住所 is joined with a space, while 施工場所
            // has none.
            var excelModel = new 印刷ExcelModel
            {
                公ます = viewModel.維補第号,
                年度 = Convert.ToInt32(AppConfig.元号数字),

                工期_着手_年 = viewModel.工期_着手_令和年.ConvertToInt(),
                工期_着手_月 = viewModel.工期_着手_月.ConvertToInt(),
                工期_着手_日 = viewModel.工期_着手_日.ConvertToInt(),
                工期_完了_年 = viewModel.工期_完了_令和年.ConvertToInt(),
                工期_完了_月 = viewModel.工期_完了_月.ConvertToInt(),
                工期_完了_日 = viewModel.工期_完了_日.ConvertToInt(),

                #region 単価区分
                //主たる単価区分の名称
                単価区分 = 単価区分判定_正式名称(viewModel.主たる単価区分),
                #endregion

                #region 施工区分
                //主たる施工区分の名称
                施工区分 = viewModel.主たる施工区分 == (int)CommonConst.施工区分.昼間 ? "昼間工事" : "夜間工事",
                #endregion

                施工会社 = viewModel.施工会社名,
                施工場所 = viewModel.施工場所1 + viewModel.施工場所2,
                出張所 = viewModel.工事番号 > -1 ? CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(viewModel.工事番号)).First().NAME : string.Empty,
                会社住所 = viewModel.会社住所1 + " " + viewModel.会社住所2,
                担当者 = viewModel.担当者,
                電話番号 = viewModel.電話番号,

                代表名タイプ = viewModel.報告書表示タイプ_代表取締役 ? "代表取締役" : "代表取締役社長",
                代表者名 = viewModel.代表者名,

                #region 特記仕様
                備考2 = viewModel.完了届備考2,
                備考3 = viewModel.完了届備考3,
                備考4 = viewModel.完了届備考4,
                備考5 = viewModel.完了届備考5,
                備考6 = viewModel.完了届備考6,
                備考7 = viewModel.完了届備考7,
                #endregion

            };

            // Backfill code 0 gives "人力" and 1 gives "機械". Every other value, negative ones
            // included, falls through to "BF併用". The default 1 set in GetData prints "機械".
            if (viewModel.埋戻工の選択 == 0)
            {
                excelModel.埋戻工 = "人力";
            }
            else if (viewModel.埋戻工の選択 == 1)
            {
                excelModel.埋戻工 = "機械";
            }
            else
            {
                excelModel.埋戻工 = "BF併用";
            }

            // The main-pipe backfill uses the same three-way mapping.
            if (viewModel.本管埋戻工の選択 == 0)
            {
                excelModel.本管埋戻工 = "人力";
            }
            else if (viewModel.本管埋戻工の選択 == 1)
            {
                excelModel.本管埋戻工 = "機械";
            }
            else
            {
                excelModel.本管埋戻工 = "BF併用";
            }

            //改良土運搬工
            if (viewModel.改良土運搬工の選択 == 0)
            {
                // Only 0 gives "仮置". Any other value, such as the default 1, prints "民間プラント".
                excelModel.改良土運搬工 = "仮置";
            }
            else
            {
                excelModel.改良土運搬工 = "民間プラント";
            }

            //発生土運搬工
            if (viewModel.発生土運搬工の選択 == 0)
            {
                // The same two-way rule applies to surplus-soil transport.
                excelModel.発生土運搬工 = "仮置";
            }
            else
            {
                excelModel.発生土運搬工 = "民間プラント";
            }

            #region 舗装版破砕工
            // Only the temporary-restoration code for ます補修工/取付管補修 is printed; the other four
            // 舗装版破砕工 codes are not read here. Codes 0 to 2 map to labels, and any other value
            // leaves the field blank instead of falling back to a default.
            if (viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修 == 0)
            {
                excelModel.舗装版破砕工 = "人力 他";
            }
            else if (viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修 == 1)
            {
                excelModel.舗装版破砕工 = "人力・機械 他";
            }
            else if (viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修 == 2)
            {
                excelModel.舗装版破砕工 = "機械 他";
            }
            else
            {
                excelModel.舗装版破砕工 = "";
            }
            #endregion

            // The four-way excavation mapping is 0 "人力", 1 "併用", 2 "機械", and anything else "BF併用".
            // The GetData default of 3 prints "BF併用".
            if (viewModel.路床掘削 == 0)
            {
                excelModel.路床掘削 = "人力";
            }
            else if (viewModel.路床掘削 == 1)
            {
                excelModel.路床掘削 = "併用";
            }
            else if (viewModel.路床掘削 == 2)
            {
                excelModel.路床掘削 = "機械";
            }
            else
            {
                excelModel.路床掘削 = "BF併用";
            }

            // The same four-way mapping is used for 路盤砕石掘削.
            if (viewModel.路盤砕石掘削 == 0)
            {
                excelModel.路盤砕石掘削 = "人力";
            }
            else if (viewModel.路盤砕石掘削 == 1)
            {
                excelModel.路盤砕石掘削 = "併用";
            }
            else if (viewModel.路盤砕石掘削 == 2)
            {
                excelModel.路盤砕石掘削 = "機械";
            }
            else
            {
                excelModel.路盤砕石掘削 = "BF併用";
            }

            // The same four-way mapping is used for 路盤遮断砂掘削.
            if (viewModel.路盤遮断砂掘削 == 0)
            {
                excelModel.路盤遮断砂掘削 = "人力";
            }
            else if (viewModel.路盤遮断砂掘削 == 1)
            {
                excelModel.路盤遮断砂掘削 = "併用";
            }
            else if (viewModel.路盤遮断砂掘削 == 2)
            {
                excelModel.路盤遮断砂掘削 = "機械";
            }
            else
            {
                excelModel.路盤遮断砂掘削 = "BF併用";
            }

            #region 本管路床掘削
            // The same mapping is used for the main pipe, where the GetData default of 2 prints
            // "機械".
            if (viewModel.本管路床掘削 == 0)
            {
                excelModel.本管路床掘削 = "人力";
            }
            else if (viewModel.本管路床掘削 == 1)
            {
                excelModel.本管路床掘削 = "併用";
            }
            else if (viewModel.本管路床掘削 == 2)
            {
                excelModel.本管路床掘削 = "機械";
            }
            else
            {
                excelModel.本管路床掘削 = "BF併用";
            }
            #endregion

            #region 完了届丸数字
            // These assignments replace any names the user entered, on the caller's own view
            // model. The first two end in 工, unlike the names set by 工事情報Service.初期化.
            viewModel.完了届一行目項目名1 = "本管補修工";
            viewModel.完了届一行目項目名2 = "取付管補修工";
            viewModel.完了届一行目項目名3 = "内面被覆";
            viewModel.完了届一行目項目名4 = "汚水(上部)ます";
            viewModel.完了届一行目項目名5 = "人孔上部";
            viewModel.完了届一行目項目名6 = "陥没調査";
            viewModel.完了届一行目項目名7 = "空洞調査";
            viewModel.完了届一行目項目名8 = "その他";

            // 備考1 joins only the first six names with "・", which gives
            // "本管補修工・取付管補修工・内面被覆・汚水(上部)ます・人孔上部・陥没調査". Names 7 and 8 are left out.
            var 備考1 = new System.Text.StringBuilder();
            備考1.Append(viewModel.完了届一行目項目名1);
            備考1.Append("・");
            備考1.Append(viewModel.完了届一行目項目名2);
            備考1.Append("・");
            備考1.Append(viewModel.完了届一行目項目名3);
            備考1.Append("・");
            備考1.Append(viewModel.完了届一行目項目名4);
            備考1.Append("・");
            備考1.Append(viewModel.完了届一行目項目名5);
            備考1.Append("・");
            備考1.Append(viewModel.完了届一行目項目名6);

            excelModel.備考1 = 備考1.ToString();
            // All eight names are also passed one by one, so the template can place each of them
            // separately.
            excelModel.備考1_1 = viewModel.完了届一行目項目名1;
            excelModel.備考1_2 = viewModel.完了届一行目項目名2;
            excelModel.備考1_3 = viewModel.完了届一行目項目名3;
            excelModel.備考1_4 = viewModel.完了届一行目項目名4;
            excelModel.備考1_5 = viewModel.完了届一行目項目名5;
            excelModel.備考1_6 = viewModel.完了届一行目項目名6;
            excelModel.備考1_7 = viewModel.完了届一行目項目名7;
            excelModel.備考1_8 = viewModel.完了届一行目項目名8;

            // Each check flag is copied to the checkbox with the same number.
            excelModel.checkbox1 = viewModel.完了届一行目項目チェック1;
            excelModel.checkbox2 = viewModel.完了届一行目項目チェック2;
            excelModel.checkbox3 = viewModel.完了届一行目項目チェック3;
            excelModel.checkbox4 = viewModel.完了届一行目項目チェック4;
            excelModel.checkbox5 = viewModel.完了届一行目項目チェック5;
            excelModel.checkbox6 = viewModel.完了届一行目項目チェック6;
            excelModel.checkbox7 = viewModel.完了届一行目項目チェック7;
            excelModel.checkbox8 = viewModel.完了届一行目項目チェック8;
            excelModel.汚水上部ます打ち消し = viewModel.汚水上部ます打ち消し;
            #endregion

            // The fully filled model goes back to 出力 for the Dao to write.
            return excelModel;
        }
    }
}
