/*
 * Fills the Excel model for the appointment notice from the construction-information view model,
 * writes it through the Dao and opens the file. The office comes from the view model or from a
 * database lookup. The notice date falls back to the work start date when it is incomplete.
 */
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Dao.工事情報.Excel;
using 精算システム_維持補修.Model.ExcelModel.工事情報.印刷;
using 精算システム_維持補修.Model.ExcelModel.工事情報.選任届印刷;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Linq;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル;

namespace 精算システム_維持補修.Service.工事情報
{
    public class 選任届ExcelService
    {
        private 選任届印刷Dao _選任届印刷Dao = new 選任届印刷Dao();
        private BaseDao _BaseDao = new BaseDao();
        public void 出力(工事情報ViewModel viewModel)
        {
            //生成されたExcelを開く
            System.Diagnostics.Process.Start(_選任届印刷Dao.出力(CreateExcelModel(viewModel)));
        }

        private 選任届印刷ExcelModel CreateExcelModel(工事情報ViewModel viewModel)
        {
            
            // 出張所 uses the same lookup as the photo album: the first matching combo NAME plus
            // "出張所", or empty for -1.
            var excelModel = new 選任届印刷ExcelModel
            {
                代表理事 = viewModel.メンテ代表理事,
                出張所 = viewModel.工事番号 > -1 ? CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(viewModel.工事番号)).First().NAME + "出張所" : string.Empty,
                公ます = viewModel.維補第号,
                施工場所 = viewModel.施工場所1 + viewModel.施工場所2,

                工期_着手_年 = viewModel.工期_着手_令和年.ConvertToInt(),
                工期_着手_月 = viewModel.工期_着手_月.ConvertToInt(),
                工期_着手_日 = viewModel.工期_着手_日.ConvertToInt(),
                工期_完了_年 = viewModel.工期_完了_令和年.ConvertToInt(),
                工期_完了_月 = viewModel.工期_完了_月.ConvertToInt(),
                工期_完了_日 = viewModel.工期_完了_日.ConvertToInt(),

                施工会社 = viewModel.施工会社名,

                現場管理者名 = viewModel.現場管理者,
                連絡先電話番号 = viewModel.電話番号
            };
            // The manager lookup runs only when a work number is chosen. With -1, both the office
            // and the manager are left empty.
            if (viewModel.工事番号 > -1)
            {
                //お客様サービス課長の情報を取ってくる
                var edm = _BaseDao.Selectお客様サービス課長情報(viewModel.工事番号);
                // The typed office name takes precedence, and the looked-up name is used only when
                // it is empty. This branch reads edm.下水道事務所名 without checking edm for null.
                if (string.IsNullOrEmpty(viewModel.下水道事務所))
                {
                    excelModel.下水道事務所 = edm.下水道事務所名;
                }else
                {
                    excelModel.下水道事務所 = viewModel.下水道事務所;
                }
                // The manager always comes from the view model, even when the lookup ran.
                excelModel.お客さまサービス課長 = viewModel.お客さまサービス課長;
            }
            else
            {
                excelModel.下水道事務所 = string.Empty;
                excelModel.お客さまサービス課長 = string.Empty;
            }

            // The product is zero whenever any part is zero. For example, year "5", month "0" and
            // day "10" give 0, so the work start date is printed. The GetData defaults of "0" take
            // this path too.
            if (viewModel.選任届_令和年.ConvertToInt() * viewModel.選任届_月.ConvertToInt() * viewModel.選任届_日.ConvertToInt() == 0)
            {
                excelModel.選任届_年 = viewModel.工期_着手_令和年.ConvertToInt();
                excelModel.選任届_月 = viewModel.工期_着手_月.ConvertToInt();
                excelModel.選任届_日 = viewModel.工期_着手_日.ConvertToInt();
            }
            else
            {
                excelModel.選任届_年 = viewModel.選任届_令和年.ConvertToInt();
                excelModel.選任届_月 = viewModel.選任届_月.ConvertToInt();
                excelModel.選任届_日 = viewModel.選任届_日.ConvertToInt();
            }

            return excelModel;
        }
    }

}
