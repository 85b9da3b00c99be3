/*
 * Copies what the user entered into the spreadsheet grids on the tb内面被覆 tab control back into the
 * data model the form already holds. BindToViewModel looks up twelve ReoGrid controls, four on
 * each of the pages 本管形成工法, 本管止水工法 and 取付管反転形成工法, one per 緊急/迅速 and 昼/夜 combination. It then takes
 * each control's active worksheet and writes fixed cell addresses into string properties of each
 * item in _data.内面被覆入力.内面被覆入力DataModel. Column D of a sheet feeds the value properties and column
 * E the matching 備考 properties, one line item per row starting at row 2. The title text box is
 * copied onto _data, and the model that _data holds is returned.
 */
using System.Windows.Forms;
using unvell.ReoGrid;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修
{
    public partial class Form38内面被覆入力:Form
    {
        /// <summary>
        /// フォームからViewModelへバインド
        /// </summary>
        private 内面被覆入力ViewModel BindToViewModel()
        {

            // Every item receives identical values, because none of the cell addresses below
            // depends on the item, so with several items they all end up holding the same grid
            // contents. If the collection is empty the loop body never runs: no item changes,
            // _data.タイトル is not updated, and the method returns the model exactly as it was.
            foreach (var item in _data.内面被覆入力.内面被覆入力DataModel)
            {

                //GridCotrolにアクセス設定作成													
                ReoGridControl grid本管_形成_緊急_昼 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg緊急_昼"];
                ReoGridControl grid本管_形成_緊急_夜 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg緊急_夜"];
                ReoGridControl grid本管_形成_迅速_昼 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg迅速_昼"];
                ReoGridControl grid本管_形成_迅速_夜 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg迅速_夜"];
                // The 本管止水工法 page uses exactly the same grid names as 本管形成工法, and only the page
                // key tells them apart, so a wrong page key here would read the other page's
                // sheets without raising any error.
                ReoGridControl grid本管_止水_緊急_昼 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg緊急_昼"];
                ReoGridControl grid本管_止水_緊急_夜 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg緊急_夜"];
                ReoGridControl grid本管_止水_迅速_昼 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg迅速_昼"];
                ReoGridControl grid本管_止水_迅速_夜 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg迅速_夜"];
                // The 取付管反転形成工法 page has only one set of four grids, and its sheets use a row
                // layout of their own, read in the last block of assignments.
                ReoGridControl grid取付_形成_緊急_昼 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg緊急_昼"];
                ReoGridControl grid取付_形成_緊急_夜 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg緊急_夜"];
                ReoGridControl grid取付_形成_迅速_昼 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg迅速_昼"];
                ReoGridControl grid取付_形成_迅速_夜 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg迅速_夜"];

                //Worksheetに型を変換												
                Worksheet wst本管_形成_緊急_昼 = grid本管_形成_緊急_昼.CurrentWorksheet;
                Worksheet wst本管_形成_緊急_夜 = grid本管_形成_緊急_夜.CurrentWorksheet;
                Worksheet wst本管_形成_迅速_昼 = grid本管_形成_迅速_昼.CurrentWorksheet;
                Worksheet wst本管_形成_迅速_夜 = grid本管_形成_迅速_夜.CurrentWorksheet;
                Worksheet wst本管_止水_緊急_昼 = grid本管_止水_緊急_昼.CurrentWorksheet;
                Worksheet wst本管_止水_緊急_夜 = grid本管_止水_緊急_夜.CurrentWorksheet;
                Worksheet wst本管_止水_迅速_昼 = grid本管_止水_迅速_昼.CurrentWorksheet;
                Worksheet wst本管_止水_迅速_夜 = grid本管_止水_迅速_夜.CurrentWorksheet;
                Worksheet wst取付_形成_緊急_昼 = grid取付_形成_緊急_昼.CurrentWorksheet;
                Worksheet wst取付_形成_緊急_夜 = grid取付_形成_緊急_夜.CurrentWorksheet;
                Worksheet wst取付_形成_迅速_昼 = grid取付_形成_迅速_昼.CurrentWorksheet;
                Worksheet wst取付_形成_迅速_夜 = grid取付_形成_迅速_夜.CurrentWorksheet;

                //リストのセルの値に値をセットする												
                //シート名											
                //セル位置											
                //取得処理 ConvertToString											
                item.形成_内径250_緊急_昼 = wst本管_形成_緊急_昼.Cells["D2"].Data.ConvertToString();
                item.形成_内径300_緊急_昼 = wst本管_形成_緊急_昼.Cells["D3"].Data.ConvertToString();
                item.形成_内径350_緊急_昼 = wst本管_形成_緊急_昼.Cells["D4"].Data.ConvertToString();
                item.形成_内径400_緊急_昼 = wst本管_形成_緊急_昼.Cells["D5"].Data.ConvertToString();
                item.形成_準備工_緊急_昼 = wst本管_形成_緊急_昼.Cells["D6"].Data.ConvertToString();
                item.形成_保安要員A_緊急_昼 = wst本管_形成_緊急_昼.Cells["D7"].Data.ConvertToString();
                item.形成_保安要員B_緊急_昼 = wst本管_形成_緊急_昼.Cells["D8"].Data.ConvertToString();
                // Column E of the same rows holds the remark for each line, so D5 and E5 together
                // describe 内径400; inserting a row into the sheet layout means shifting both the D
                // and the E addresses of every later line.
                item.形成_内径250_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E2"].Data.ConvertToString();
                item.形成_内径300_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E3"].Data.ConvertToString();
                item.形成_内径350_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E4"].Data.ConvertToString();
                item.形成_内径400_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E5"].Data.ConvertToString();
                item.形成_準備工_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E6"].Data.ConvertToString();
                item.形成_保安要員A_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E7"].Data.ConvertToString();
                item.形成_保安要員B_備考_緊急_昼 = wst本管_形成_緊急_昼.Cells["E8"].Data.ConvertToString();
                // Night-time emergency sheet of the same page, read with the same D2 to D8 and E2
                // to E8 addresses as the daytime one. All four 形成 sheets must keep this identical
                // layout, because each block repeats the addresses literally instead of sharing
                // them.
                item.形成_内径250_緊急_夜 = wst本管_形成_緊急_夜.Cells["D2"].Data.ConvertToString();
                item.形成_内径300_緊急_夜 = wst本管_形成_緊急_夜.Cells["D3"].Data.ConvertToString();
                item.形成_内径350_緊急_夜 = wst本管_形成_緊急_夜.Cells["D4"].Data.ConvertToString();
                item.形成_内径400_緊急_夜 = wst本管_形成_緊急_夜.Cells["D5"].Data.ConvertToString();
                item.形成_準備工_緊急_夜 = wst本管_形成_緊急_夜.Cells["D6"].Data.ConvertToString();
                item.形成_保安要員A_緊急_夜 = wst本管_形成_緊急_夜.Cells["D7"].Data.ConvertToString();
                item.形成_保安要員B_緊急_夜 = wst本管_形成_緊急_夜.Cells["D8"].Data.ConvertToString();
                item.形成_内径250_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E2"].Data.ConvertToString();
                item.形成_内径300_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E3"].Data.ConvertToString();
                item.形成_内径350_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E4"].Data.ConvertToString();
                item.形成_内径400_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E5"].Data.ConvertToString();
                item.形成_準備工_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E6"].Data.ConvertToString();
                item.形成_保安要員A_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E7"].Data.ConvertToString();
                item.形成_保安要員B_備考_緊急_夜 = wst本管_形成_緊急_夜.Cells["E8"].Data.ConvertToString();
                // Daytime 迅速 sheet of the 形成 page, again values in D2 to D8 and remarks in E2 to
                // E8.
                item.形成_内径250_迅速_昼 = wst本管_形成_迅速_昼.Cells["D2"].Data.ConvertToString();
                item.形成_内径300_迅速_昼 = wst本管_形成_迅速_昼.Cells["D3"].Data.ConvertToString();
                item.形成_内径350_迅速_昼 = wst本管_形成_迅速_昼.Cells["D4"].Data.ConvertToString();
                item.形成_内径400_迅速_昼 = wst本管_形成_迅速_昼.Cells["D5"].Data.ConvertToString();
                item.形成_準備工_迅速_昼 = wst本管_形成_迅速_昼.Cells["D6"].Data.ConvertToString();
                item.形成_保安要員A_迅速_昼 = wst本管_形成_迅速_昼.Cells["D7"].Data.ConvertToString();
                item.形成_保安要員B_迅速_昼 = wst本管_形成_迅速_昼.Cells["D8"].Data.ConvertToString();
                item.形成_内径250_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E2"].Data.ConvertToString();
                item.形成_内径300_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E3"].Data.ConvertToString();
                item.形成_内径350_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E4"].Data.ConvertToString();
                item.形成_内径400_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E5"].Data.ConvertToString();
                item.形成_準備工_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E6"].Data.ConvertToString();
                item.形成_保安要員A_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E7"].Data.ConvertToString();
                item.形成_保安要員B_備考_迅速_昼 = wst本管_形成_迅速_昼.Cells["E8"].Data.ConvertToString();
                // Night-time 迅速 sheet, last of the four 形成 sheets, with the same seven-row layout.
                item.形成_内径250_迅速_夜 = wst本管_形成_迅速_夜.Cells["D2"].Data.ConvertToString();
                item.形成_内径300_迅速_夜 = wst本管_形成_迅速_夜.Cells["D3"].Data.ConvertToString();
                item.形成_内径350_迅速_夜 = wst本管_形成_迅速_夜.Cells["D4"].Data.ConvertToString();
                item.形成_内径400_迅速_夜 = wst本管_形成_迅速_夜.Cells["D5"].Data.ConvertToString();
                item.形成_準備工_迅速_夜 = wst本管_形成_迅速_夜.Cells["D6"].Data.ConvertToString();
                item.形成_保安要員A_迅速_夜 = wst本管_形成_迅速_夜.Cells["D7"].Data.ConvertToString();
                item.形成_保安要員B_迅速_夜 = wst本管_形成_迅速_夜.Cells["D8"].Data.ConvertToString();
                item.形成_内径250_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E2"].Data.ConvertToString();
                item.形成_内径300_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E3"].Data.ConvertToString();
                item.形成_内径350_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E4"].Data.ConvertToString();
                item.形成_内径400_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E5"].Data.ConvertToString();
                item.形成_準備工_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E6"].Data.ConvertToString();
                item.形成_保安要員A_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E7"].Data.ConvertToString();
                item.形成_保安要員B_備考_迅速_夜 = wst本管_形成_迅速_夜.Cells["E8"].Data.ConvertToString();
                // 本管止水工法 sheets have nine rows instead of seven: 注入工150 and 注入工200 sit at rows 7
                // and 8, which pushes 保安要員A and 保安要員B down to rows 9 and 10. For example
                // 止水_保安要員A_緊急_昼 reads D9 while 形成_保安要員A_緊急_昼 reads D7, so the two page types
                // cannot share one table of addresses.
                item.止水_内径250_緊急_昼 = wst本管_止水_緊急_昼.Cells["D2"].Data.ConvertToString();
                item.止水_内径300_緊急_昼 = wst本管_止水_緊急_昼.Cells["D3"].Data.ConvertToString();
                item.止水_内径350_緊急_昼 = wst本管_止水_緊急_昼.Cells["D4"].Data.ConvertToString();
                item.止水_内径400_緊急_昼 = wst本管_止水_緊急_昼.Cells["D5"].Data.ConvertToString();
                item.止水_準備工_緊急_昼 = wst本管_止水_緊急_昼.Cells["D6"].Data.ConvertToString();
                item.止水_注入工150_緊急_昼 = wst本管_止水_緊急_昼.Cells["D7"].Data.ConvertToString();
                item.止水_注入工200_緊急_昼 = wst本管_止水_緊急_昼.Cells["D8"].Data.ConvertToString();
                item.止水_保安要員A_緊急_昼 = wst本管_止水_緊急_昼.Cells["D9"].Data.ConvertToString();
                item.止水_保安要員B_緊急_昼 = wst本管_止水_緊急_昼.Cells["D10"].Data.ConvertToString();
                // Remarks for the emergency daytime 止水 sheet, E2 through E10, row for row with the
                // values read just above.
                item.止水_内径250_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E2"].Data.ConvertToString();
                item.止水_内径300_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E3"].Data.ConvertToString();
                item.止水_内径350_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E4"].Data.ConvertToString();
                item.止水_内径400_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E5"].Data.ConvertToString();
                item.止水_準備工_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E6"].Data.ConvertToString();
                item.止水_注入工150_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E7"].Data.ConvertToString();
                item.止水_注入工200_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E8"].Data.ConvertToString();
                item.止水_保安要員A_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E9"].Data.ConvertToString();
                item.止水_保安要員B_備考_緊急_昼 = wst本管_止水_緊急_昼.Cells["E10"].Data.ConvertToString();
                // Night-time emergency 止水 sheet, same nine-row layout as the daytime one, values
                // in D2 to D10 and remarks in E2 to E10.
                item.止水_内径250_緊急_夜 = wst本管_止水_緊急_夜.Cells["D2"].Data.ConvertToString();
                item.止水_内径300_緊急_夜 = wst本管_止水_緊急_夜.Cells["D3"].Data.ConvertToString();
                item.止水_内径350_緊急_夜 = wst本管_止水_緊急_夜.Cells["D4"].Data.ConvertToString();
                item.止水_内径400_緊急_夜 = wst本管_止水_緊急_夜.Cells["D5"].Data.ConvertToString();
                item.止水_準備工_緊急_夜 = wst本管_止水_緊急_夜.Cells["D6"].Data.ConvertToString();
                item.止水_注入工150_緊急_夜 = wst本管_止水_緊急_夜.Cells["D7"].Data.ConvertToString();
                item.止水_注入工200_緊急_夜 = wst本管_止水_緊急_夜.Cells["D8"].Data.ConvertToString();
                item.止水_保安要員A_緊急_夜 = wst本管_止水_緊急_夜.Cells["D9"].Data.ConvertToString();
                item.止水_保安要員B_緊急_夜 = wst本管_止水_緊急_夜.Cells["D10"].Data.ConvertToString();
                item.止水_内径250_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E2"].Data.ConvertToString();
                item.止水_内径300_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E3"].Data.ConvertToString();
                item.止水_内径350_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E4"].Data.ConvertToString();
                item.止水_内径400_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E5"].Data.ConvertToString();
                item.止水_準備工_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E6"].Data.ConvertToString();
                item.止水_注入工150_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E7"].Data.ConvertToString();
                item.止水_注入工200_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E8"].Data.ConvertToString();
                item.止水_保安要員A_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E9"].Data.ConvertToString();
                item.止水_保安要員B_備考_緊急_夜 = wst本管_止水_緊急_夜.Cells["E10"].Data.ConvertToString();
                // Daytime 迅速 止水 sheet; the 保安要員 rows are again at 9 and 10, not 7 and 8 as on the
                // 形成 page.
                item.止水_内径250_迅速_昼 = wst本管_止水_迅速_昼.Cells["D2"].Data.ConvertToString();
                item.止水_内径300_迅速_昼 = wst本管_止水_迅速_昼.Cells["D3"].Data.ConvertToString();
                item.止水_内径350_迅速_昼 = wst本管_止水_迅速_昼.Cells["D4"].Data.ConvertToString();
                item.止水_内径400_迅速_昼 = wst本管_止水_迅速_昼.Cells["D5"].Data.ConvertToString();
                item.止水_準備工_迅速_昼 = wst本管_止水_迅速_昼.Cells["D6"].Data.ConvertToString();
                item.止水_注入工150_迅速_昼 = wst本管_止水_迅速_昼.Cells["D7"].Data.ConvertToString();
                item.止水_注入工200_迅速_昼 = wst本管_止水_迅速_昼.Cells["D8"].Data.ConvertToString();
                item.止水_保安要員A_迅速_昼 = wst本管_止水_迅速_昼.Cells["D9"].Data.ConvertToString();
                item.止水_保安要員B_迅速_昼 = wst本管_止水_迅速_昼.Cells["D10"].Data.ConvertToString();
                item.止水_内径250_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E2"].Data.ConvertToString();
                item.止水_内径300_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E3"].Data.ConvertToString();
                item.止水_内径350_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E4"].Data.ConvertToString();
                item.止水_内径400_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E5"].Data.ConvertToString();
                item.止水_準備工_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E6"].Data.ConvertToString();
                item.止水_注入工150_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E7"].Data.ConvertToString();
                item.止水_注入工200_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E8"].Data.ConvertToString();
                item.止水_保安要員A_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E9"].Data.ConvertToString();
                item.止水_保安要員B_備考_迅速_昼 = wst本管_止水_迅速_昼.Cells["E10"].Data.ConvertToString();
                // Night-time 迅速 止水 sheet, the last of the four sheets on the 本管止水工法 page, read
                // with the same D2 to D10 and E2 to E10 addresses.
                item.止水_内径250_迅速_夜 = wst本管_止水_迅速_夜.Cells["D2"].Data.ConvertToString();
                item.止水_内径300_迅速_夜 = wst本管_止水_迅速_夜.Cells["D3"].Data.ConvertToString();
                item.止水_内径350_迅速_夜 = wst本管_止水_迅速_夜.Cells["D4"].Data.ConvertToString();
                item.止水_内径400_迅速_夜 = wst本管_止水_迅速_夜.Cells["D5"].Data.ConvertToString();
                item.止水_準備工_迅速_夜 = wst本管_止水_迅速_夜.Cells["D6"].Data.ConvertToString();
                item.止水_注入工150_迅速_夜 = wst本管_止水_迅速_夜.Cells["D7"].Data.ConvertToString();
                item.止水_注入工200_迅速_夜 = wst本管_止水_迅速_夜.Cells["D8"].Data.ConvertToString();
                item.止水_保安要員A_迅速_夜 = wst本管_止水_迅速_夜.Cells["D9"].Data.ConvertToString();
                item.止水_保安要員B_迅速_夜 = wst本管_止水_迅速_夜.Cells["D10"].Data.ConvertToString();
                item.止水_内径250_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E2"].Data.ConvertToString();
                item.止水_内径300_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E3"].Data.ConvertToString();
                item.止水_内径350_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E4"].Data.ConvertToString();
                item.止水_内径400_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E5"].Data.ConvertToString();
                item.止水_準備工_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E6"].Data.ConvertToString();
                item.止水_注入工150_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E7"].Data.ConvertToString();
                item.止水_注入工200_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E8"].Data.ConvertToString();
                item.止水_保安要員A_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E9"].Data.ConvertToString();
                item.止水_保安要員B_備考_迅速_夜 = wst本管_止水_迅速_夜.Cells["E10"].Data.ConvertToString();
                // 取付管反転形成工法 sheets also span rows 2 to 10 but hold their own line items: 内面被覆材150
                // and 内面被覆材200 at rows 2 and 3, then 挿入設備工, 挿入工, 硬化設備工, 硬化工 and ます菅口仕上工 at rows 4
                // to 8, and the two 保安要員 rows at 9 and 10. The property names start with 取付_ and
                // carry no 形成 part even though the grids come from the 形成 set.
                item.取付_内面被覆材150_緊急_昼 = wst取付_形成_緊急_昼.Cells["D2"].Data.ConvertToString();
                item.取付_内面被覆材200_緊急_昼 = wst取付_形成_緊急_昼.Cells["D3"].Data.ConvertToString();
                item.取付_挿入設備工_緊急_昼 = wst取付_形成_緊急_昼.Cells["D4"].Data.ConvertToString();
                item.取付_挿入工_緊急_昼 = wst取付_形成_緊急_昼.Cells["D5"].Data.ConvertToString();
                item.取付_硬化設備工_緊急_昼 = wst取付_形成_緊急_昼.Cells["D6"].Data.ConvertToString();
                item.取付_硬化工_緊急_昼 = wst取付_形成_緊急_昼.Cells["D7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_緊急_昼 = wst取付_形成_緊急_昼.Cells["D8"].Data.ConvertToString();
                item.取付_保安要員A_緊急_昼 = wst取付_形成_緊急_昼.Cells["D9"].Data.ConvertToString();
                item.取付_保安要員B_緊急_昼 = wst取付_形成_緊急_昼.Cells["D10"].Data.ConvertToString();
                // Remarks of the emergency daytime 取付 sheet in column E, matched row for row with
                // the values in column D, so E8 belongs to ます菅口仕上工 and E10 to 保安要員B.
                item.取付_内面被覆材150_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E2"].Data.ConvertToString();
                item.取付_内面被覆材200_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E3"].Data.ConvertToString();
                item.取付_挿入設備工_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E4"].Data.ConvertToString();
                item.取付_挿入工_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E5"].Data.ConvertToString();
                item.取付_硬化設備工_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E6"].Data.ConvertToString();
                item.取付_硬化工_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E8"].Data.ConvertToString();
                item.取付_保安要員A_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E9"].Data.ConvertToString();
                item.取付_保安要員B_備考_緊急_昼 = wst取付_形成_緊急_昼.Cells["E10"].Data.ConvertToString();
                // Night-time emergency 取付 sheet, using the same nine-row layout as the daytime
                // one.
                item.取付_内面被覆材150_緊急_夜 = wst取付_形成_緊急_夜.Cells["D2"].Data.ConvertToString();
                item.取付_内面被覆材200_緊急_夜 = wst取付_形成_緊急_夜.Cells["D3"].Data.ConvertToString();
                item.取付_挿入設備工_緊急_夜 = wst取付_形成_緊急_夜.Cells["D4"].Data.ConvertToString();
                item.取付_挿入工_緊急_夜 = wst取付_形成_緊急_夜.Cells["D5"].Data.ConvertToString();
                item.取付_硬化設備工_緊急_夜 = wst取付_形成_緊急_夜.Cells["D6"].Data.ConvertToString();
                item.取付_硬化工_緊急_夜 = wst取付_形成_緊急_夜.Cells["D7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_緊急_夜 = wst取付_形成_緊急_夜.Cells["D8"].Data.ConvertToString();
                item.取付_保安要員A_緊急_夜 = wst取付_形成_緊急_夜.Cells["D9"].Data.ConvertToString();
                item.取付_保安要員B_緊急_夜 = wst取付_形成_緊急_夜.Cells["D10"].Data.ConvertToString();
                item.取付_内面被覆材150_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E2"].Data.ConvertToString();
                item.取付_内面被覆材200_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E3"].Data.ConvertToString();
                item.取付_挿入設備工_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E4"].Data.ConvertToString();
                item.取付_挿入工_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E5"].Data.ConvertToString();
                item.取付_硬化設備工_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E6"].Data.ConvertToString();
                item.取付_硬化工_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E8"].Data.ConvertToString();
                item.取付_保安要員A_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E9"].Data.ConvertToString();
                item.取付_保安要員B_備考_緊急_夜 = wst取付_形成_緊急_夜.Cells["E10"].Data.ConvertToString();
                // Daytime 迅速 取付 sheet, values D2 to D10.
                item.取付_内面被覆材150_迅速_昼 = wst取付_形成_迅速_昼.Cells["D2"].Data.ConvertToString();
                item.取付_内面被覆材200_迅速_昼 = wst取付_形成_迅速_昼.Cells["D3"].Data.ConvertToString();
                item.取付_挿入設備工_迅速_昼 = wst取付_形成_迅速_昼.Cells["D4"].Data.ConvertToString();
                item.取付_挿入工_迅速_昼 = wst取付_形成_迅速_昼.Cells["D5"].Data.ConvertToString();
                item.取付_硬化設備工_迅速_昼 = wst取付_形成_迅速_昼.Cells["D6"].Data.ConvertToString();
                item.取付_硬化工_迅速_昼 = wst取付_形成_迅速_昼.Cells["D7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_迅速_昼 = wst取付_形成_迅速_昼.Cells["D8"].Data.ConvertToString();
                item.取付_保安要員A_迅速_昼 = wst取付_形成_迅速_昼.Cells["D9"].Data.ConvertToString();
                item.取付_保安要員B_迅速_昼 = wst取付_形成_迅速_昼.Cells["D10"].Data.ConvertToString();
                item.取付_内面被覆材150_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E2"].Data.ConvertToString();
                item.取付_内面被覆材200_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E3"].Data.ConvertToString();
                item.取付_挿入設備工_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E4"].Data.ConvertToString();
                item.取付_挿入工_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E5"].Data.ConvertToString();
                item.取付_硬化設備工_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E6"].Data.ConvertToString();
                item.取付_硬化工_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E8"].Data.ConvertToString();
                item.取付_保安要員A_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E9"].Data.ConvertToString();
                item.取付_保安要員B_備考_迅速_昼 = wst取付_形成_迅速_昼.Cells["E10"].Data.ConvertToString();
                // Night-time 迅速 取付 sheet, the last of the twelve grids, values D2 to D10.
                item.取付_内面被覆材150_迅速_夜 = wst取付_形成_迅速_夜.Cells["D2"].Data.ConvertToString();
                item.取付_内面被覆材200_迅速_夜 = wst取付_形成_迅速_夜.Cells["D3"].Data.ConvertToString();
                item.取付_挿入設備工_迅速_夜 = wst取付_形成_迅速_夜.Cells["D4"].Data.ConvertToString();
                item.取付_挿入工_迅速_夜 = wst取付_形成_迅速_夜.Cells["D5"].Data.ConvertToString();
                item.取付_硬化設備工_迅速_夜 = wst取付_形成_迅速_夜.Cells["D6"].Data.ConvertToString();
                item.取付_硬化工_迅速_夜 = wst取付_形成_迅速_夜.Cells["D7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_迅速_夜 = wst取付_形成_迅速_夜.Cells["D8"].Data.ConvertToString();
                item.取付_保安要員A_迅速_夜 = wst取付_形成_迅速_夜.Cells["D9"].Data.ConvertToString();
                item.取付_保安要員B_迅速_夜 = wst取付_形成_迅速_夜.Cells["D10"].Data.ConvertToString();
                // Final remark column; after this every string property that the blocks above
                // cover has been overwritten for the current item, replacing whatever it held
                // before the call.
                item.取付_内面被覆材150_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E2"].Data.ConvertToString();
                item.取付_内面被覆材200_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E3"].Data.ConvertToString();
                item.取付_挿入設備工_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E4"].Data.ConvertToString();
                item.取付_挿入工_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E5"].Data.ConvertToString();
                item.取付_硬化設備工_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E6"].Data.ConvertToString();
                item.取付_硬化工_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E7"].Data.ConvertToString();
                item.取付_ます菅口仕上工_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E8"].Data.ConvertToString();
                item.取付_保安要員A_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E9"].Data.ConvertToString();
                item.取付_保安要員B_備考_迅速_夜 = wst取付_形成_迅速_夜.Cells["E10"].Data.ConvertToString();

                // The title goes onto _data itself rather than onto an item, and it is written
                // again on every pass with the same text, so one item or many give the same result
                // here.
                _data.タイトル = txタイトル.Text;
            }

            // Returns whatever _data.内面被覆入力 refers to; no new model is built, and the items inside
            // it were changed in place. Assigning to members of the foreach variable compiles only
            // because each item is a reference type, so callers see the same item objects the form
            // keeps in _data.
            return _data.内面被覆入力;
        }

    }
}
