/*
 * Fills the cover-sheet Excel template for one construction job. It writes the model's header,
 * company, remarks and work-quantity fields into fixed cells of the first worksheet. It then
 * deletes named drawing shapes whose matching model flags are false, so only the marks for set
 * flags remain. Finally it sets a protection password on every sheet, saves, and returns the
 * connection's output file name.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ExcelModel.工事情報.印刷;
using OfficeOpenXml;

namespace 精算システム_維持補修.Dao.工事情報.Excel
{
    public class 印刷Dao
    {
        // 扉ベース
        private readonly string baseFileName = "06維補_扉.xlsx";

        /// <summary>
        /// Excel出力
        /// </summary>
        /// <param name="excelModel"></param>
        /// <returns></returns>
        public string 出力(印刷ExcelModel excelModel)
        {
            string filePaht;

            using (ExcelFileConnection ExcelCon = new ExcelFileConnection(baseFileName, baseFileName))
            {
                // Only the first worksheet is filled and stripped of shapes; First() throws if the
                // workbook has no sheets.
                var ws = ExcelCon.Excel.Workbook.Worksheets.First();

                ws.Cells["Q5"].Value = excelModel.年度;
                ws.Cells["V5"].Value = excelModel.出張所;
                ws.Cells["AG5"].Value = excelModel.公ます;
                ws.Cells["N6"].Value = excelModel.施工場所;
                // Start and completion dates each take three cells on row 7, with the start in
                // Q/U/Y and the completion in AH/AL/AP.
                ws.Cells["Q7"].Value = excelModel.工期_着手_年;
                ws.Cells["U7"].Value = excelModel.工期_着手_月;
                ws.Cells["Y7"].Value = excelModel.工期_着手_日;
                ws.Cells["AH7"].Value = excelModel.工期_完了_年;
                ws.Cells["AL7"].Value = excelModel.工期_完了_月;
                ws.Cells["AP7"].Value = excelModel.工期_完了_日;
                ws.Cells["N8"].Value = excelModel.単価区分;
                ws.Cells["AH8"].Value = excelModel.施工区分;
                ws.Cells["N10"].Value = excelModel.施工会社;
                ws.Cells["N11"].Value = excelModel.会社住所;
                ws.Cells["N12"].Value = excelModel.代表者名;
                ws.Cells["N13"].Value = excelModel.電話番号;
                ws.Cells["N14"].Value = excelModel.担当者;
                // The seven remark lines map one-to-one onto rows 17 to 23 of column N.
                ws.Cells["N17"].Value = excelModel.備考1;
                ws.Cells["N18"].Value = excelModel.備考2;
                ws.Cells["N19"].Value = excelModel.備考3;
                ws.Cells["N20"].Value = excelModel.備考4;
                ws.Cells["N21"].Value = excelModel.備考5;
                ws.Cells["N22"].Value = excelModel.備考6;
                ws.Cells["N23"].Value = excelModel.備考7;
                // Work quantities fill two columns: U26 to U29 hold four items and AI26 to AI30
                // hold five.
                ws.Cells["U26"].Value = excelModel.埋戻工;
                ws.Cells["U27"].Value = excelModel.発生土運搬工;
                ws.Cells["U28"].Value = excelModel.路床掘削;
                ws.Cells["U29"].Value = excelModel.路盤遮断砂掘削;
                ws.Cells["AI26"].Value = excelModel.改良土運搬工;
                ws.Cells["AI27"].Value = excelModel.舗装版破砕工;
                ws.Cells["AI28"].Value = excelModel.路盤砕石掘削;
                ws.Cells["AI29"].Value = excelModel.本管路床掘削;
                ws.Cells["AI30"].Value = excelModel.本管埋戻工;

                // Shapes are removed after the cell writes and before protection and Save, so the
                // deletions are included in the saved file.
                RemoveShapes(ws, excelModel);

                foreach (var sheet in ExcelCon.Excel.Workbook.Worksheets)
                {
                    sheet.Protection.SetPassword("SHEET_PASSWORD_PLACEHOLDER");
                }

                ExcelCon.Excel.Save();

                filePaht = ExcelCon._OutPutFileName;
            }

            return filePaht;
        }

        // 備考の☑が空いている場合×表示をDelete
        private void RemoveShapes(ExcelWorksheet ws, 印刷ExcelModel vm, bool isSmall = false)
        {
            if (!vm.checkbox1) { RemoveShape(ws, "備考1_1"); }
            if (!vm.checkbox2) { RemoveShape(ws, "備考1_2"); }
            if (!vm.checkbox3) { RemoveShape(ws, "備考1_3"); }
            if (!vm.checkbox4) { RemoveShape(ws, "備考1_4"); }

            if (!vm.汚水上部ます打ち消し)
            {
                RemoveShape(ws, "strike1");
                RemoveShape(ws, "strike2");
            }

            if (!vm.checkbox5) { RemoveShape(ws, "備考1_5"); }
            if (!vm.checkbox6) { RemoveShape(ws, "備考1_6"); }
            if (!vm.checkbox7) { RemoveShape(ws, "備考1_7"); }
            if (!vm.checkbox8) { RemoveShape(ws, "備考1_8"); }
        }
        private void RemoveShape(ExcelWorksheet ws, string shapeName)
        {
            // Shapes are looked up by drawing name, so these names must match the shape names in
            // the template exactly.
            ws.Drawings.Remove(shapeName);
        }
    }
}
