/*
 * Fills a photo-album Excel model from the construction-information view model. The Dao writes the
 * workbook, and the file path it returns is opened with the shell.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_維持補修.Model.ExcelModel.工事情報.印刷;
using 精算システム_維持補修.Model.ExcelModel.工事情報.選任届印刷;
using 精算システム_維持補修.Model.ExcelModel.工事情報.写真帳印刷;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Dao.Master;
using 精算システム_維持補修.Dao.工事情報;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Util.Extension;
using Dapper;
using 精算システム_維持補修.Dao.工事情報.Excel.写真帳印刷;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.工事情報
{
    public class 写真帳ExcelService
    {
        private 写真帳印刷Dao _写真帳印刷Dao = new 写真帳印刷Dao();

        /// <summary>
        /// The model is built first, then 出力 writes it, then Process.Start opens the returned path
        /// with its associated application.
        /// </summary>
        public void 出力(工事情報ViewModel viewModel)
        {
            //生成されたExcelを開く
            System.Diagnostics.Process.Start(_写真帳印刷Dao.出力(CreateExcelModel(viewModel)));
        }

        private 写真帳印刷ExcelModel CreateExcelModel(工事情報ViewModel viewModel)
        {
            // The work-period strings are converted with ConvertToInt. 施工場所 joins the two parts
            // with no separator. 出張所 takes the NAME of the first cached combo entry whose CODE
            // equals 工事番号 and appends "出張所". A 工事番号 of -1, the default from 工事情報Service.GetData,
            // gives an empty string. A number with no matching entry makes First throw
            // InvalidOperationException.
            return new 写真帳印刷ExcelModel
            {
                代表名タイプ = viewModel.報告書表示タイプ_代表取締役 ? "代表取締役" : "代表取締役社長",
                代表名 = viewModel.代表者名,

                公ます = viewModel.維補第号,
                年度 = DateUtil.年度の取得(),
                工期_着手_年 = viewModel.工期_着手_令和年.ConvertToInt(),
                工期_着手_月 = viewModel.工期_着手_月.ConvertToInt(),
                工期_着手_日 = viewModel.工期_着手_日.ConvertToInt(),
                工期_完了_年 = viewModel.工期_完了_令和年.ConvertToInt(),
                工期_完了_月 = viewModel.工期_完了_月.ConvertToInt(),
                工期_完了_日 = viewModel.工期_完了_日.ConvertToInt(),
                施工会社 = viewModel.施工会社名,
                施工場所 = viewModel.施工場所1 + viewModel.施工場所2,
                出張所 = viewModel.工事番号 > -1 ? CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(viewModel.工事番号)).First().NAME + "出張所" : string.Empty,
                代表理事 = viewModel.メンテ代表理事
            };
        }
    }

}
