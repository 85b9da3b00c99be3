/*
 * Fills the appointment-notice Excel template. For every worksheet it writes the same notice date,
 * addressee, representative, site, work period, company and site-manager fields into identical
 * cell addresses. Inside that loop it also sets a protection password on all sheets and saves. It
 * returns the connection's output file name.
 */
using OfficeOpenXml;
using 精算システム_維持補修.Model.ExcelModel.工事情報.選任届印刷;

namespace 精算システム_維持補修.Dao.工事情報.Excel
{
    public class 選任届印刷Dao
    {
        private readonly string baseFileName = "04維補_選任届.xlsx";

        /// <summary>
        /// Excel出力
        /// </summary>
        /// <param name="excelModel"></param>
        /// <returns></returns>
        public string 出力(選任届印刷ExcelModel excelModel)
        {
            string filePaht;
            using (ExcelFileConnection ExcelCon = new ExcelFileConnection(baseFileName, baseFileName))
            {

                // シートループ
                foreach (var sheet in ExcelCon.Excel.Workbook.Worksheets)
                {
                    // The notice date is written twice from the same three model fields, once on
                    // row 11 and again on row 23.
                    sheet.Cells["X11"].Value = excelModel.選任届_年;
                    sheet.Cells["AA11"].Value = excelModel.選任届_月;
                    sheet.Cells["AD11"].Value = excelModel.選任届_日;

                    sheet.Cells["C13"].Value = excelModel.下水道事務所;

                    sheet.Cells["L14"].Value = excelModel.お客さまサービス課長;

                    sheet.Cells["W20"].Value = excelModel.代表理事;

                    sheet.Cells["I23"].Value = excelModel.選任届_年;
                    sheet.Cells["L23"].Value = excelModel.選任届_月;
                    sheet.Cells["O23"].Value = excelModel.選任届_日;
                    sheet.Cells["N30"].Value = excelModel.出張所;
                    sheet.Cells["W30"].Value = excelModel.公ます;
                    sheet.Cells["L32"].Value = excelModel.施工場所;
                    sheet.Cells["L34"].Value = excelModel.工期_着手_年;
                    sheet.Cells["O34"].Value = excelModel.工期_着手_月;
                    sheet.Cells["R34"].Value = excelModel.工期_着手_日;
                    sheet.Cells["L35"].Value = excelModel.工期_完了_年;
                    sheet.Cells["O35"].Value = excelModel.工期_完了_月;
                    sheet.Cells["R35"].Value = excelModel.工期_完了_日;
                    sheet.Cells["S37"].Value = excelModel.施工会社;
                    sheet.Cells["S38"].Value = excelModel.現場管理者名;
                    sheet.Cells["S39"].Value = excelModel.連絡先電話番号;

                    // This inner loop and Save run once per outer sheet. With three sheets,
                    // SetPassword runs nine times and Save three times.
                    foreach (var protectSheet in ExcelCon.Excel.Workbook.Worksheets)
                    {
                        protectSheet.Protection.SetPassword("SHEET_PASSWORD_PLACEHOLDER");
                    }

                    ExcelCon.Excel.Save();
                }

                // If the workbook has no sheets, nothing is written or saved, but the output file
                // name is still returned.
                filePaht = ExcelCon._OutPutFileName;
            }

            return filePaht;
        }
    }
}
