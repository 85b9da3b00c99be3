/*
 * Copies one record's quantities and notes from _data.内面被覆入力.内面被覆入力DataModel into twelve ReoGrid
 * worksheets, and copies _data.タイトル into txタイトル. The twelve grids are laid out as three tab pages
 * under tb内面被覆 with four grids each, and they are found by control name. Every sheet gets a
 * quantity in column D and a note in column E on each item row. Data-changed events on all twelve
 * worksheets are suspended before any cell is written. Each sheet's events are resumed right after
 * its own block of writes. The whole sequence repeats for every record in the collection, and
 * every pass writes the same cell addresses, so the last pass decides what stays on screen.
 */
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using Ookii.Dialogs.WinForms;

namespace 精算システム_維持補修
{
    public partial class Form38内面被覆入力 : Form
    {
        /// <summary>
        /// DBデータ→View
        /// </summary>
        void BindToView()
        {
            // Each record d drives one full pass over all twelve sheets, and each pass writes the
            // same cells. With two records, the second pass overwrites everything the first one
            // wrote. With an empty collection the body never runs, so no cell is written and
            // txタイトル keeps whatever text it had, because the title assignment is also inside this
            // loop. The control and worksheet lookups below are repeated on every pass.
            foreach (var d in _data.内面被覆入力.内面被覆入力DataModel)
            {
                //ReoGridControl型の変数に対応するコントロール情報を示す
                ReoGridControl rg811 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg緊急_昼"];
                // Controls[name] finds a direct child by its Name, so these strings must match the
                // designer names exactly. A missing name yields null, and the CurrentWorksheet
                // access further down then throws NullReferenceException. A control of another
                // type makes the cast throw InvalidCastException instead. The four grid names are
                // the same on every page; the lookup works because it is scoped to one tab page's
                // Controls and not to the whole form.
                ReoGridControl rg812 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg緊急_夜"];
                // In the variable names, the middle digit is the page (1 本管形成工法, 2 本管止水工法, 3
                // 取付管反転形成工法) and the last digit is the grid (1 緊急_昼, 2 緊急_夜, 3 迅速_昼, 4 迅速_夜). For
                // example, rg813 is page 1, grid rg迅速_昼.
                ReoGridControl rg813 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg迅速_昼"];
                // Grid 4 on each page is rg迅速_夜, and it receives the model properties ending in
                // _迅速_夜.
                ReoGridControl rg814 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg迅速_夜"];

                // This page uses the same four grid names as the 本管形成工法 page, so only the page
                // name tells rg821 apart from rg811.
                ReoGridControl rg821 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg緊急_昼"];
                // rg822 is page 2, grid 2, and receives the 止水_..._緊急_夜 properties.
                ReoGridControl rg822 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg緊急_夜"];
                // rg823 is page 2, grid 3, and receives the 止水_..._迅速_昼 properties.
                ReoGridControl rg823 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg迅速_昼"];
                // rg824 is page 2, grid 4, and receives the 止水_..._迅速_夜 properties.
                ReoGridControl rg824 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg迅速_夜"];

                // Page 3 follows the same four-grid naming; its sheets receive the 取付_ properties.
                ReoGridControl rg831 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg緊急_昼"];
                // rg832 receives the 取付_..._緊急_夜 properties.
                ReoGridControl rg832 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg緊急_夜"];
                // rg833 receives the 取付_..._迅速_昼 properties.
                ReoGridControl rg833 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg迅速_昼"];
                // rg834 receives the 取付_..._迅速_夜 properties.
                ReoGridControl rg834 = (ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls["rg迅速_夜"];

                //同様にWorksheet型の変数に対応するコントロール情報を示す
                Worksheet workSheet811 = rg811.CurrentWorksheet;
                // CurrentWorksheet is whichever worksheet is active in the control, so values land
                // on that sheet. If a grid held several worksheets and another one were selected,
                // the writes would go there and not to a fixed sheet.
                Worksheet workSheet812 = rg812.CurrentWorksheet;
                Worksheet workSheet813 = rg813.CurrentWorksheet;
                Worksheet workSheet814 = rg814.CurrentWorksheet;

                // The workSheet82x variables follow the same digit scheme as rg82x, so
                // workSheet821 is the 緊急_昼 sheet of the 本管止水工法 page.
                Worksheet workSheet821 = rg821.CurrentWorksheet;
                Worksheet workSheet822 = rg822.CurrentWorksheet;
                Worksheet workSheet823 = rg823.CurrentWorksheet;
                Worksheet workSheet824 = rg824.CurrentWorksheet;

                // The workSheet83x variables belong to the 取付管反転形成工法 page.
                Worksheet workSheet831 = rg831.CurrentWorksheet;
                Worksheet workSheet832 = rg832.CurrentWorksheet;
                Worksheet workSheet833 = rg833.CurrentWorksheet;
                Worksheet workSheet834 = rg834.CurrentWorksheet;

                //スプレッドシートに関するイベントを停止する
                workSheet811.SuspendDataChangedEvents();
                // All twelve suspend calls run before any cell is written, but the resume calls
                // are spread out, one after each sheet's own block. A sheet's events therefore
                // stay held back until that sheet is fully written. Each suspend is paired with
                // exactly one resume further down, and the pairs are not wrapped in try/finally.
                // Code added between a suspend and its resume should keep this pairing.
                workSheet812.SuspendDataChangedEvents();
                workSheet813.SuspendDataChangedEvents();
                workSheet814.SuspendDataChangedEvents();

                // These four sheets are resumed one by one further down.
                workSheet821.SuspendDataChangedEvents();
                workSheet822.SuspendDataChangedEvents();
                workSheet823.SuspendDataChangedEvents();
                workSheet824.SuspendDataChangedEvents();

                // These four sheets are resumed last; workSheet834 is the final sheet resumed in
                // the loop body.
                workSheet831.SuspendDataChangedEvents();
                workSheet832.SuspendDataChangedEvents();
                workSheet833.SuspendDataChangedEvents();
                workSheet834.SuspendDataChangedEvents();

                //本管形成工法

                workSheet811.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_緊急_昼;
                // Sheets on the 本管形成工法 page use rows 2 to 8. D2 to D5 take 内径250, 300, 350 and
                // 400, D6 takes 準備工, D7 takes 保安要員A and D8 takes 保安要員B. For example, 形成_内径300_緊急_昼
                // goes to D3 of the 緊急_昼 sheet.
                workSheet811.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_緊急_昼;
                // Each First call scans the collection from the start for a record with d's
                // 内面被覆ID. It returns d itself unless an earlier record shares that ID, in which
                // case the earlier record's values are written. It cannot throw for lack of a
                // match, because d itself is in the collection.
                workSheet811.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_緊急_昼;
                // Every cell does its own linear First scan: 14 cells per 形成 sheet and 18 per 止水
                // or 取付 sheet, so 4×14 + 8×18 = 200 scans per record. With 10 records that is 2000
                // scans per call of BindToView.
                workSheet811.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_緊急_昼;
                workSheet811.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_緊急_昼;
                // Row 7 on this page holds 保安要員A, while the 止水 and 取付 pages put 保安要員A on row 9, so
                // the same item sits on different rows depending on the page.
                workSheet811.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_緊急_昼;
                workSheet811.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_緊急_昼;
                // Column E holds the 備考 property of the item on the same row in column D. For
                // example, E2 pairs with D2 (内径250), and E8 pairs with D8 (保安要員B).
                workSheet811.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_備考_緊急_昼;
                workSheet811.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_備考_緊急_昼;
                workSheet811.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_備考_緊急_昼;
                workSheet811.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_備考_緊急_昼;
                // E6 holds the note for 準備工, matching D6.
                workSheet811.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_備考_緊急_昼;
                workSheet811.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_備考_緊急_昼;
                // This is the last write to workSheet811; its events are resumed right after,
                // before workSheet812 is written.
                workSheet811.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_備考_緊急_昼;
                //スプレッドシートに関する処理を再開
                workSheet811.ResumeDataChangedEvents();

                // workSheet812 has been suspended since the start of the loop body, and it takes
                // the _緊急_夜 properties in the same D2 to D8 and E2 to E8 layout as workSheet811.
                workSheet812.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_緊急_夜;
                workSheet812.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_緊急_夜;
                workSheet812.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_緊急_夜;
                workSheet812.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_緊急_夜;
                workSheet812.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_緊急_夜;
                workSheet812.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_緊急_夜;
                workSheet812.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_緊急_夜;
                // The E column notes for the night sheet use the _備考_緊急_夜 properties and follow
                // the same row order as column D above.
                workSheet812.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_備考_緊急_夜;
                workSheet812.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_備考_緊急_夜;
                workSheet812.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_備考_緊急_夜;
                workSheet812.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_備考_緊急_夜;
                workSheet812.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_備考_緊急_夜;
                workSheet812.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_備考_緊急_夜;
                workSheet812.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_備考_緊急_夜;
                // This resumes workSheet812 only; the other sheets of the page are still held
                // back.
                workSheet812.ResumeDataChangedEvents();

                // workSheet813 takes the _迅速_昼 properties in the same seven-row layout.
                workSheet813.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_迅速_昼;
                workSheet813.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_迅速_昼;
                workSheet813.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_迅速_昼;
                workSheet813.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_迅速_昼;
                workSheet813.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_迅速_昼;
                workSheet813.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_迅速_昼;
                workSheet813.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_迅速_昼;
                // These are the notes for workSheet813, rows 2 to 8.
                workSheet813.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_備考_迅速_昼;
                workSheet813.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_備考_迅速_昼;
                workSheet813.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_備考_迅速_昼;
                workSheet813.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_備考_迅速_昼;
                workSheet813.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_備考_迅速_昼;
                workSheet813.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_備考_迅速_昼;
                workSheet813.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_備考_迅速_昼;
                // This resumes workSheet813 after its 14 cells have been written.
                workSheet813.ResumeDataChangedEvents();

                // workSheet814 takes the _迅速_夜 properties in the same seven-row layout.
                workSheet814.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_迅速_夜;
                workSheet814.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_迅速_夜;
                workSheet814.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_迅速_夜;
                workSheet814.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_迅速_夜;
                workSheet814.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_迅速_夜;
                workSheet814.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_迅速_夜;
                workSheet814.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_迅速_夜;
                // These are the notes for workSheet814, rows 2 to 8.
                workSheet814.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径250_備考_迅速_夜;
                workSheet814.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径300_備考_迅速_夜;
                workSheet814.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径350_備考_迅速_夜;
                workSheet814.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_内径400_備考_迅速_夜;
                workSheet814.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_準備工_備考_迅速_夜;
                workSheet814.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員A_備考_迅速_夜;
                workSheet814.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).形成_保安要員B_備考_迅速_夜;
                // Resuming workSheet814 completes the 本管形成工法 page; all four of its sheets are now
                // resumed.
                workSheet814.ResumeDataChangedEvents();

                //本管止水工法

                workSheet821.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_緊急_昼;
                // Sheets on the 本管止水工法 page use rows 2 to 10. Diameters 250 to 400 are in D2 to D5
                // and 準備工 is in D6, as on the 形成 page, but D7 and D8 hold 注入工150 and 注入工200. This
                // pushes 保安要員A and 保安要員B down to D9 and D10.
                workSheet821.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_緊急_昼;
                workSheet821.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_緊急_昼;
                workSheet821.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_緊急_昼;
                workSheet821.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_緊急_昼;
                // These are the two 注入工 rows, which appear only on this page.
                workSheet821.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_緊急_昼;
                workSheet821.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_緊急_昼;
                // 保安要員A goes to D9 and 保安要員B to D10 on this page, two rows lower than on the 形成
                // sheets.
                workSheet821.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_緊急_昼;
                workSheet821.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_緊急_昼;
                // The notes run from E2 to E10 and pair row by row with D2 to D10.
                workSheet821.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_備考_緊急_昼;
                workSheet821.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_備考_緊急_昼;
                workSheet821.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_備考_緊急_昼;
                workSheet821.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_備考_緊急_昼;
                workSheet821.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_備考_緊急_昼;
                workSheet821.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_備考_緊急_昼;
                workSheet821.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_備考_緊急_昼;
                workSheet821.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_備考_緊急_昼;
                workSheet821.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_備考_緊急_昼;
                // This resumes workSheet821 after its 18 cells have been written.
                workSheet821.ResumeDataChangedEvents();

                // workSheet822 takes the 止水_..._緊急_夜 properties in the nine-row layout.
                workSheet822.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_緊急_夜;
                workSheet822.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_緊急_夜;
                workSheet822.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_緊急_夜;
                workSheet822.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_緊急_夜;
                workSheet822.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_緊急_夜;
                workSheet822.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_緊急_夜;
                workSheet822.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_緊急_夜;
                workSheet822.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_緊急_夜;
                workSheet822.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_緊急_夜;
                // These are the notes for workSheet822, rows 2 to 10.
                workSheet822.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_備考_緊急_夜;
                workSheet822.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_備考_緊急_夜;
                workSheet822.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_備考_緊急_夜;
                workSheet822.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_備考_緊急_夜;
                workSheet822.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_備考_緊急_夜;
                workSheet822.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_備考_緊急_夜;
                workSheet822.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_備考_緊急_夜;
                workSheet822.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_備考_緊急_夜;
                workSheet822.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_備考_緊急_夜;
                // This resumes workSheet822.
                workSheet822.ResumeDataChangedEvents();

                // workSheet823 takes the 止水_..._迅速_昼 properties in the nine-row layout.
                workSheet823.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_迅速_昼;
                workSheet823.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_迅速_昼;
                workSheet823.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_迅速_昼;
                workSheet823.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_迅速_昼;
                workSheet823.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_迅速_昼;
                workSheet823.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_迅速_昼;
                workSheet823.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_迅速_昼;
                workSheet823.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_迅速_昼;
                workSheet823.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_迅速_昼;
                // These are the notes for workSheet823, rows 2 to 10.
                workSheet823.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_備考_迅速_昼;
                workSheet823.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_備考_迅速_昼;
                workSheet823.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_備考_迅速_昼;
                workSheet823.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_備考_迅速_昼;
                workSheet823.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_備考_迅速_昼;
                workSheet823.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_備考_迅速_昼;
                workSheet823.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_備考_迅速_昼;
                workSheet823.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_備考_迅速_昼;
                workSheet823.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_備考_迅速_昼;
                // This resumes workSheet823.
                workSheet823.ResumeDataChangedEvents();

                // workSheet824 takes the 止水_..._迅速_夜 properties in the nine-row layout.
                workSheet824.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_迅速_夜;
                workSheet824.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_迅速_夜;
                workSheet824.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_迅速_夜;
                workSheet824.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_迅速_夜;
                workSheet824.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_迅速_夜;
                workSheet824.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_迅速_夜;
                workSheet824.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_迅速_夜;
                workSheet824.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_迅速_夜;
                workSheet824.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_迅速_夜;
                // These are the notes for workSheet824, rows 2 to 10.
                workSheet824.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径250_備考_迅速_夜;
                workSheet824.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径300_備考_迅速_夜;
                workSheet824.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径350_備考_迅速_夜;
                workSheet824.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_内径400_備考_迅速_夜;
                workSheet824.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_準備工_備考_迅速_夜;
                workSheet824.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工150_備考_迅速_夜;
                workSheet824.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_注入工200_備考_迅速_夜;
                workSheet824.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員A_備考_迅速_夜;
                workSheet824.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).止水_保安要員B_備考_迅速_夜;
                // Resuming workSheet824 completes the 本管止水工法 page.
                workSheet824.ResumeDataChangedEvents();

                //取付管反転形成工法

                workSheet831.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_緊急_昼;
                // Sheets on the 取付管反転形成工法 page also use rows 2 to 10 but with no diameter rows. In
                // order, the rows hold 内面被覆材150, 内面被覆材200, 挿入設備工, 挿入工, 硬化設備工, 硬化工 and ます菅口仕上工,
                // then 保安要員A and 保安要員B.
                workSheet831.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_緊急_昼;
                workSheet831.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_緊急_昼;
                workSheet831.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_緊急_昼;
                workSheet831.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_緊急_昼;
                // 硬化工 goes to D7, and ます菅口仕上工 follows in D8.
                workSheet831.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_緊急_昼;
                workSheet831.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_緊急_昼;
                // 保安要員A and 保安要員B land on D9 and D10, the same rows as on the 止水 page.
                workSheet831.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_緊急_昼;
                workSheet831.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_緊急_昼;
                // The notes run from E2 to E10 and pair with the column D item on the same row.
                workSheet831.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_備考_緊急_昼;
                workSheet831.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_備考_緊急_昼;
                workSheet831.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_備考_緊急_昼;
                workSheet831.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_備考_緊急_昼;
                workSheet831.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_備考_緊急_昼;
                workSheet831.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_備考_緊急_昼;
                workSheet831.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_備考_緊急_昼;
                workSheet831.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_備考_緊急_昼;
                workSheet831.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_備考_緊急_昼;
                // This resumes workSheet831.
                workSheet831.ResumeDataChangedEvents();

                // workSheet832 takes the 取付_..._緊急_夜 properties in the same nine-row layout.
                workSheet832.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_緊急_夜;
                workSheet832.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_緊急_夜;
                workSheet832.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_緊急_夜;
                workSheet832.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_緊急_夜;
                workSheet832.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_緊急_夜;
                workSheet832.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_緊急_夜;
                workSheet832.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_緊急_夜;
                workSheet832.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_緊急_夜;
                workSheet832.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_緊急_夜;
                // These are the notes for workSheet832, rows 2 to 10.
                workSheet832.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_備考_緊急_夜;
                workSheet832.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_備考_緊急_夜;
                workSheet832.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_備考_緊急_夜;
                workSheet832.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_備考_緊急_夜;
                workSheet832.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_備考_緊急_夜;
                workSheet832.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_備考_緊急_夜;
                workSheet832.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_備考_緊急_夜;
                workSheet832.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_備考_緊急_夜;
                workSheet832.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_備考_緊急_夜;
                // This resumes workSheet832.
                workSheet832.ResumeDataChangedEvents();

                // workSheet833 takes the 取付_..._迅速_昼 properties in the same nine-row layout.
                workSheet833.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_迅速_昼;
                workSheet833.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_迅速_昼;
                workSheet833.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_迅速_昼;
                workSheet833.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_迅速_昼;
                workSheet833.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_迅速_昼;
                workSheet833.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_迅速_昼;
                workSheet833.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_迅速_昼;
                workSheet833.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_迅速_昼;
                workSheet833.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_迅速_昼;
                // These are the notes for workSheet833, rows 2 to 10.
                workSheet833.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_備考_迅速_昼;
                workSheet833.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_備考_迅速_昼;
                workSheet833.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_備考_迅速_昼;
                workSheet833.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_備考_迅速_昼;
                workSheet833.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_備考_迅速_昼;
                workSheet833.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_備考_迅速_昼;
                workSheet833.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_備考_迅速_昼;
                workSheet833.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_備考_迅速_昼;
                workSheet833.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_備考_迅速_昼;
                // This resumes workSheet833.
                workSheet833.ResumeDataChangedEvents();

                // workSheet834 takes the 取付_..._迅速_夜 properties and is the last sheet written in
                // each pass.
                workSheet834.Cells["D2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_迅速_夜;
                workSheet834.Cells["D3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_迅速_夜;
                workSheet834.Cells["D4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_迅速_夜;
                workSheet834.Cells["D5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_迅速_夜;
                workSheet834.Cells["D6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_迅速_夜;
                workSheet834.Cells["D7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_迅速_夜;
                workSheet834.Cells["D8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_迅速_夜;
                workSheet834.Cells["D9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_迅速_夜;
                workSheet834.Cells["D10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_迅速_夜;
                // These are the notes for workSheet834, rows 2 to 10.
                workSheet834.Cells["E2"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材150_備考_迅速_夜;
                workSheet834.Cells["E3"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_内面被覆材200_備考_迅速_夜;
                workSheet834.Cells["E4"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入設備工_備考_迅速_夜;
                workSheet834.Cells["E5"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_挿入工_備考_迅速_夜;
                workSheet834.Cells["E6"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化設備工_備考_迅速_夜;
                workSheet834.Cells["E7"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_硬化工_備考_迅速_夜;
                workSheet834.Cells["E8"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_ます菅口仕上工_備考_迅速_夜;
                workSheet834.Cells["E9"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員A_備考_迅速_夜;
                workSheet834.Cells["E10"].Data = _data.内面被覆入力.内面被覆入力DataModel.First(a => a.内面被覆ID == d.内面被覆ID).取付_保安要員B_備考_迅速_夜;
                // This is the last of the twelve resume calls. After it the loop body copies
                // _data.タイトル into txタイトル. That assignment does not depend on d, so it runs once
                // per record with the same value.
                workSheet834.ResumeDataChangedEvents();

                //タイトル
                txタイトル.Text = _data.タイトル;
            }
        }
    }
}
