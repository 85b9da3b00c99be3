/*
 * Fills a photo-album Excel template with one construction job's details. It opens the workbook
 * through ExcelFileConnection, writes the model's year, office, site, work period and company
 * fields into fixed cells of the first worksheet, and sets a protection password on every sheet.
 * It then saves the workbook and returns the connection's output file name.
 */
using OfficeOpenXml;
using System.Linq;
using 精算システム_維持補修.Model.ExcelModel.工事情報.写真帳印刷;


namespace 精算システム_維持補修.Dao.工事情報.Excel.写真帳印刷
{
    public class 写真帳印刷Dao
    {
        // 扉ベース
        private readonly string baseFileName = "05維補_写真帳.xlsx";

        /// <summary>
        /// Excel出力
        /// </summary>
        /// <param name="excelModel"></param>
        /// <returns></returns>
        public string 出力(写真帳印刷ExcelModel excelModel)
        {
            string filePaht;
            using (ExcelFileConnection ExcelCon = new ExcelFileConnection(baseFileName, baseFileName))
            {
                // First() throws if the workbook has no sheets, and only this first sheet receives
                // values.
                var ws = ExcelCon.Excel.Workbook.Worksheets.First();

                ws.Cells["P13"].Value = excelModel.年度;
                ws.Cells["U13"].Value = excelModel.出張所;
                ws.Cells["AC13"].Value = excelModel.公ます;
                ws.Cells["N22"].Value = excelModel.施工場所;

                // Each date is split across three cells, one each for year, month and day, and
                // each part is written exactly as the model holds it.
                ws.Cells["V26"].Value = excelModel.工期_着手_年;
                ws.Cells["Y26"].Value = excelModel.工期_着手_月;
                ws.Cells["AB26"].Value = excelModel.工期_着手_日;

                ws.Cells["V29"].Value = excelModel.工期_完了_年;
                ws.Cells["Y29"].Value = excelModel.工期_完了_月;
                ws.Cells["AB29"].Value = excelModel.工期_完了_日;

                ws.Cells["T36"].Value = excelModel.代表理事;

                ws.Cells["O38"].Value = excelModel.施工会社;
                ws.Cells["P39"].Value = excelModel.代表名タイプ;
                ws.Cells["V39"].Value = excelModel.代表名;

                // Protection is applied after all cell writes and before Save, so the saved file
                // carries both the values and the protection.
                foreach (var sheet in ExcelCon.Excel.Workbook.Worksheets)
                {
                    sheet.Protection.SetPassword("SHEET_PASSWORD_PLACEHOLDER");
                }


                ExcelCon.Excel.Save();

                // The output name is read while the connection is still open inside the using
                // block, then returned after it is disposed.
                filePaht = ExcelCon._OutPutFileName;
            }

            return filePaht;
        }
    }
}
