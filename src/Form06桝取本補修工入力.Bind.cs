/*
 * Copies the 桝取本 input in both directions between the form and the shared _data.桝取本入力 object. The
 * BindToView path writes that object into the combo boxes, the text box and the ReoGrid sheets,
 * and the BindToViewModel path reads the controls back into the same object and returns it. Each
 * direction handles three sections: 桝, 取付管 and 本管. Each section has a header sheet, a
 * cross-section sheet with one column per list item, and one tab page per item. A tab page holds a
 * grid chosen by 路面状況, a 掘削埋戻 grid, an optional 布設替取付管 grid and a 舗装構成 text box. Combo cells hold
 * display text, so codes are turned into text on the way in and back into codes on the way out
 * through the same dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        #region ViewModel → 画面

        /// <summary>
        /// _data.桝取本入力の値を画面のコンボボックスと各グリッドへ表示する。
        /// 値の書き込みで変更イベント（他の断面への反映やマスタ値の設定）が走らないよう、シートの変更イベントは止めて書く
        /// </summary>
        private void BindToView()
        {
            // vm is the shared instance itself, not a copy. BindToViewModel later writes into this
            // same object.
            var vm = _data.桝取本入力;

            // 施工単価使用の変更で取付管新設の選択肢が入れ替わるので、先に設定する
            cb施工単価使用.SelectedValue = vm.施工単価使用CODE;
            // On the way back, BindToViewModel reads these two as -1 whenever SelectedValue is not
            // an int.
            cb取付管_既設.SelectedValue = vm.既設取付管CODE;
            cb取付管_新設.SelectedValue = vm.新設取付管CODE;
            tx占用延長.Text = vm.占用延長;

            // A section is bound only when it has at least one 断面. Otherwise its header sheet is
            // skipped as well and keeps whatever it showed before. BindToViewModel applies the
            // same test, so the two directions always cover the same sections.
            if (vm.桝断面List.Any())
            {
                BindToView_桝(vm);
            }
            if (vm.取付管断面List.Any())
            {
                BindToView_取付管(vm);
            }
            if (vm.本管断面List.Any())
            {
                BindToView_本管(vm);
            }
        }

        /// <summary>
        /// Fills the 桝 header sheet, then each 桝断面 column and its tab page. Header fields sit at
        /// fixed cell positions held in the _桝_..._pos fields. Cross-section fields use a
        /// 桝_断面_RowNo value as the row and the list index plus one as the column.
        /// </summary>
        private void BindToView_桝(桝取本入力ViewModel vm)
        {
            var sheet = rg桝.CurrentWorksheet;
            // Events stay suspended until the ResumeDataChangedEvents call below. Writing 既設桝 or
            // 新設桝 therefore does not fire the change handler, and this method rebuilds the 桝蓋
            // dropdowns itself a few lines further down.
            sheet.SuspendDataChangedEvents();
            SetCombo(sheet, _桝_単価区分_pos, _単価区分ComboBoxData, vm.桝_単価区分CODE);
            SetCombo(sheet, _桝_施工区分_pos, _施工区分ComboBoxData, vm.桝_施工区分CODE);
            SetCombo(sheet, _桝_発生土処分方法_pos, _発生土処分方法ComboBoxData, vm.桝_発生土処分方法CODE);
            SetCombo(sheet, _桝_改良土運搬方法_pos, _改良土運搬方法ComboBoxData, vm.桝_改良土運搬方法CODE);
            SetCombo(sheet, _桝_復旧タイプ_pos, _復旧タイプComboBoxData, vm.桝_復旧タイプCODE);
            SetCombo(sheet, _桝_山留タイプ_pos, _山留タイプ_桝ComboBoxData, vm.桝_山留タイプCODE);
            // 掘削幅 is a plain text value, written as stored with no code conversion.
            sheet.Cells[_桝_掘削幅_pos].Data = vm.桝_掘削幅;
            SetCombo(sheet, _桝_既設桝_pos, _桝ComboBoxData, vm.桝_既設桝CODE);
            SetCombo(sheet, _桝_新設桝_pos, _桝ComboBoxData, vm.桝_新設桝CODE);
            // 桝蓋の選択肢は桝で決まる（桝基本情報Grid変更イベントと同じ作り方）
            sheet[_桝_既設桝蓋_pos] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.Create桝蓋ComboBoxListData(vm.桝_既設桝CODE, true));
            // 新設桝が未選択なら空の選択肢だけ（桝基本情報Grid変更イベントと同じ）
            sheet[_桝_新設桝蓋_pos] = new unvell.ReoGrid.CellTypes.DropdownListCell(string.IsNullOrEmpty(_桝取本入力Service.ConvertKeyToValue(_桝ComboBoxData, vm.桝_新設桝CODE))
                ? new List<string> { "" }
                : _桝取本入力Service.Create桝蓋ComboBoxListData(vm.桝_新設桝CODE, false));
            // The two 桝蓋 values are written only after both dropdown cells have been replaced.
            // Each value is therefore set on the list built from the 桝 code written just above.
            SetCombo(sheet, _桝_既設桝蓋_pos, _桝蓋ComboBoxData, vm.桝_既設桝蓋CODE);
            SetCombo(sheet, _桝_新設桝蓋_pos, _桝蓋ComboBoxData, vm.桝_新設桝蓋CODE);
            sheet.Cells[_桝_桝深_pos].Data = vm.桝_桝深;
            sheet.Cells[_桝_新設基礎延長_pos].Data = vm.桝_新設基礎延長;
            sheet.Cells[_桝_新設基礎幅_pos].Data = vm.桝_新設基礎幅;
            sheet.ResumeDataChangedEvents();

            // The cross-section sheet stays suspended for the whole loop. This is separate from
            // the per-tab sheets, which GetSheet suspends and each branch below resumes on its
            // own.
            var 断面sheet = rg桝断面.CurrentWorksheet;
            断面sheet.SuspendDataChangedEvents();
            // Select pairs each item with its position. That position picks both the sheet column
            // and the tab page, so list order, column order and tab order must agree.
            foreach (var (item, index) in vm.桝断面List.Select((value, index) => (value, index)))
            {
                // This loop never writes column 0. Index 0 goes to column 1 and index 2 goes to
                // column 3, and BindToViewModel_桝 reads with the same rule.
                int col = index + 1;
                SetCombo(断面sheet, (int)桝_断面_RowNo.路面状況, col, _桝路面状況ComboBoxData, item.路面状況CODE);
                断面sheet.Cells[(int)桝_断面_RowNo.掘削延長, col].Data = item.掘削延長;
                断面sheet.Cells[(int)桝_断面_RowNo.掘削幅, col].Data = item.掘削幅;
                断面sheet.Cells[(int)桝_断面_RowNo.掘削深, col].Data = item.掘削深;
                断面sheet.Cells[(int)桝_断面_RowNo.布設替管接続数, col].Data = item.布設替管接続数;
                SetCombo(断面sheet, (int)桝_断面_RowNo.斜め切断タイプ, col, _斜め切断タイプComboBoxData, item.斜め切断タイプCODE);
                断面sheet.Cells[(int)桝_断面_RowNo.斜め切断厚, col].Data = item.斜め切断厚;
                SetCombo(断面sheet, (int)桝_断面_RowNo.復旧タイプ, col, _復旧タイプComboBoxData, item.復旧タイプCODE);
                SetCombo(断面sheet, (int)桝_断面_RowNo.単価区分, col, _単価区分ComboBoxData, item.単価区分CODE);
                SetCombo(断面sheet, (int)桝_断面_RowNo.施工区分, col, _施工区分ComboBoxData, item.施工区分CODE);
                SetCombo(断面sheet, (int)桝_断面_RowNo.発生土処分方法, col, _発生土処分方法ComboBoxData, item.発生土処分方法CODE);
                SetCombo(断面sheet, (int)桝_断面_RowNo.改良土運搬方法, col, _改良土運搬方法ComboBoxData, item.改良土運搬方法CODE);

                // 桝の断面タブのコントロールは名前に種別名を付けずに作っている
                var tp = tb桝断面.TabPages[index];
                // The tab grid is chosen from item.路面状況CODE, the stored value, and only the grid
                // for that 路面状況 is filled. A code outside the three cases fills no type-specific
                // grid, and since GetSheet is never called, no sheet is left suspended.
                switch (item.路面状況CODE)
                {
                    case (int)CommonConst.桝_路面状況.桝:
                        // GetSheet hands back this sheet with events suspended, so the L形側溝 block
                        // combo at B5 is written without running its handler. The matching resume
                        // follows B10.
                        var rg = GetSheet(tp, "rg桝_桝_" + col);
                        rg.Cells["B2"].Data = item.桝_裏管土量;
                        rg.Cells["B3"].Data = item.桝_接続口数;
                        SetCombo(rg, "B5", _L形側溝ブロックComboBoxData, item.桝_L型側溝_ブロックCODE);
                        rg.Cells["B6"].Data = item.桝_L型側溝_幅;
                        rg.Cells["B7"].Data = item.桝_L型側溝_ブロック厚;
                        rg.Cells["B8"].Data = item.桝_L型側溝_基礎Co厚;
                        rg.Cells["B9"].Data = item.桝_L型側溝_砕石厚;
                        SetCombo(rg, "B10", _L形こわしComboBoxData, item.桝_L型側溝_L形こわしCODE);
                        rg.ResumeDataChangedEvents();
                        break;
                    case (int)CommonConst.桝_路面状況.境界ブロック:
                        // The middle part of the name is empty, so for column 2 this is
                        // rg境界ブロック__2. The 取付管 and 本管 tabs instead use rg境界ブロック_{name}_2 through
                        // BindTo路面状況.
                        var rg境界 = GetSheet(tp, $"rg境界ブロック__{col}");
                        SetCombo(rg境界, "B2", _境界ブロックサイズComboBoxData, item.境界ブロック_ブロックCODE);
                        rg境界.Cells["B3"].Data = item.境界ブロック_ブロック厚;
                        rg境界.Cells["B4"].Data = item.境界ブロック_基礎Co厚;
                        rg境界.Cells["B5"].Data = item.境界ブロック_砕石厚;
                        SetCombo(rg境界, "B6", _境界ブロック施工タイプComboBoxData, item.境界ブロック_ブロック施工タイプCODE);
                        rg境界.ResumeDataChangedEvents();
                        break;
                    case (int)CommonConst.桝_路面状況.特殊堀:
                        var rg特殊堀 = GetSheet(tp, $"rg特殊堀__{col}");
                        rg特殊堀.Cells["B2"].Data = item.特殊堀_幅;
                        rg特殊堀.Cells["B3"].Data = item.特殊堀_高;
                        rg特殊堀.Cells["B4"].Data = item.特殊堀_備考;
                        rg特殊堀.ResumeDataChangedEvents();
                        break;
                }
                // Filled for every item whatever its 路面状況, so every 桝 tab page must hold this
                // grid. Otherwise the lookup inside GetSheet yields null and reading
                // CurrentWorksheet throws.
                BindTo掘削埋戻(tp, $"rg掘削埋戻__{col}", item.共通_掘削埋戻_切断控除長, item.共通_掘削埋戻_舗装控除面積, item.共通_掘削埋戻_掘削路床控除量, item.共通_掘削埋戻_埋戻控除量);
                // The 布設替取付管 grid is optional: the pattern match simply skips tabs that do not
                // have a ReoGridControl under this name.
                if (tp.Controls[$"rg布設替取付管__{col}"] is ReoGridControl rg布設替)
                {
                    BindTo布設替取付管(rg布設替, item.布設替取付管List);
                }
                // 舗装構成 is kept on the text box rather than in a sheet cell; BindToViewModel_桝
                // reads it back from the same control name.
                BindTo舗装構成(tp, $"tb舗装構成番号__{col}", item.舗装構成);
            }
            断面sheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Same shape as the 桝 section, but the header has no 桝 fields. Each tab page is filled by
        /// BindTo路面状況, which puts _Name取付管 into the control names.
        /// </summary>
        private void BindToView_取付管(桝取本入力ViewModel vm)
        {
            var sheet = rg取付管.CurrentWorksheet;
            sheet.SuspendDataChangedEvents();
            SetCombo(sheet, _取付管_単価区分_pos, _単価区分ComboBoxData, vm.取付管_単価区分CODE);
            SetCombo(sheet, _取付管_施工区分_pos, _施工区分ComboBoxData, vm.取付管_施工区分CODE);
            SetCombo(sheet, _取付管_発生土処分方法_pos, _発生土処分方法ComboBoxData, vm.取付管_発生土処分方法CODE);
            SetCombo(sheet, _取付管_改良土運搬方法_pos, _改良土運搬方法ComboBoxData, vm.取付管_改良土運搬方法CODE);
            SetCombo(sheet, _取付管_復旧タイプ_pos, _復旧タイプComboBoxData, vm.取付管_復旧タイプCODE);
            SetCombo(sheet, _取付管_山留タイプ_pos, _山留タイプ_取付管ComboBoxData, vm.取付管_山留タイプCODE);
            sheet.Cells[_取付管_掘削幅_pos].Data = vm.取付管_掘削幅;
            sheet.ResumeDataChangedEvents();

            var 断面sheet = rg取付管断面.CurrentWorksheet;
            断面sheet.SuspendDataChangedEvents();
            foreach (var (item, index) in vm.取付管断面List.Select((value, index) => (value, index)))
            {
                // Column is the index plus one and the tab is TabPages[index], the same pairing
                // BindToViewModel_取付管 uses when reading.
                int col = index + 1;
                SetCombo(断面sheet, (int)取付管_断面_RowNo.路面状況, col, _取付管路面状況ComboBoxData, item.路面状況CODE);
                断面sheet.Cells[(int)取付管_断面_RowNo.掘削延長, col].Data = item.掘削延長;
                断面sheet.Cells[(int)取付管_断面_RowNo.掘削幅, col].Data = item.掘削幅;
                // Where 桝 has a single 掘削深, the 取付管 and 本管 sections store upstream and downstream
                // depths plus 段差.
                断面sheet.Cells[(int)取付管_断面_RowNo.掘削深_上流, col].Data = item.掘削深_上流;
                断面sheet.Cells[(int)取付管_断面_RowNo.掘削深_下流, col].Data = item.掘削深_下流;
                断面sheet.Cells[(int)取付管_断面_RowNo.段差, col].Data = item.段差;
                SetCombo(断面sheet, (int)取付管_断面_RowNo.斜め切断タイプ, col, _斜め切断タイプComboBoxData, item.斜め切断タイプCODE);
                断面sheet.Cells[(int)取付管_断面_RowNo.斜め切断厚, col].Data = item.斜め切断厚;
                SetCombo(断面sheet, (int)取付管_断面_RowNo.復旧タイプ, col, _復旧タイプComboBoxData, item.復旧タイプCODE);
                SetCombo(断面sheet, (int)取付管_断面_RowNo.単価区分, col, _単価区分ComboBoxData, item.単価区分CODE);
                SetCombo(断面sheet, (int)取付管_断面_RowNo.施工区分, col, _施工区分ComboBoxData, item.施工区分CODE);
                SetCombo(断面sheet, (int)取付管_断面_RowNo.発生土処分方法, col, _発生土処分方法ComboBoxData, item.発生土処分方法CODE);
                SetCombo(断面sheet, (int)取付管_断面_RowNo.改良土運搬方法, col, _改良土運搬方法ComboBoxData, item.改良土運搬方法CODE);

                // BindTo路面状況 also fills 掘削埋戻 and 舗装構成. No 布設替取付管 grid is bound for 取付管 tabs.
                BindTo路面状況(tb取付管断面.TabPages[index], _Name取付管, col, item);
            }
            断面sheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Fills the 本管 header, which adds existing and new main pipe, base excavation, repair
        /// length and base type, then each 本管断面 column and tab page.
        /// </summary>
        private void BindToView_本管(桝取本入力ViewModel vm)
        {
            var sheet = rg本管.CurrentWorksheet;
            sheet.SuspendDataChangedEvents();
            SetCombo(sheet, _本管_単価区分_pos, _単価区分ComboBoxData, vm.本管_単価区分CODE);
            SetCombo(sheet, _本管_施工区分_pos, _施工区分ComboBoxData, vm.本管_施工区分CODE);
            SetCombo(sheet, _本管_発生土処分方法_pos, _発生土処分方法ComboBoxData, vm.本管_発生土処分方法CODE);
            SetCombo(sheet, _本管_改良土運搬方法_pos, _改良土運搬方法ComboBoxData, vm.本管_改良土運搬方法CODE);
            SetCombo(sheet, _本管_復旧タイプ_pos, _復旧タイプComboBoxData, vm.本管_復旧タイプCODE);
            SetCombo(sheet, _本管_山留タイプ_pos, _山留タイプ_取付管ComboBoxData, vm.本管_山留タイプCODE);
            sheet.Cells[_本管_掘削幅_pos].Data = vm.本管_掘削幅;
            // Existing and new main pipes convert through separate dictionaries, while 既設桝 and 新設桝
            // share _桝ComboBoxData.
            SetCombo(sheet, _本管_既設本管_pos, _本管_既設ComboBoxData, vm.本管_既設本管CODE);
            SetCombo(sheet, _本管_新設本管_pos, _本管_新設ComboBoxData, vm.本管_新設本管CODE);
            SetCombo(sheet, _本管_本管基礎掘削_pos, _本管基礎掘削ComboBoxData, vm.本管_基礎掘削CODE);
            sheet.Cells[_本管_本管補修延長_pos].Data = vm.本管_補修延長;
            SetCombo(sheet, _本管_本管基礎工_pos, _本管基礎タイプComboBoxData, vm.本管_基礎工タイプCODE);
            sheet.ResumeDataChangedEvents();

            var 断面sheet = rg本管断面.CurrentWorksheet;
            断面sheet.SuspendDataChangedEvents();
            foreach (var (item, index) in vm.本管断面List.Select((value, index) => (value, index)))
            {
                int col = index + 1;
                SetCombo(断面sheet, (int)本管_断面_RowNo.路面状況, col, _本管路面状況ComboBoxData, item.路面状況CODE);
                断面sheet.Cells[(int)本管_断面_RowNo.掘削延長, col].Data = item.掘削延長;
                断面sheet.Cells[(int)本管_断面_RowNo.掘削幅, col].Data = item.掘削幅;
                断面sheet.Cells[(int)本管_断面_RowNo.掘削深_上流, col].Data = item.掘削深_上流;
                断面sheet.Cells[(int)本管_断面_RowNo.掘削深_下流, col].Data = item.掘削深_下流;
                断面sheet.Cells[(int)本管_断面_RowNo.段差, col].Data = item.段差;
                // 同時補修取付管 and 布設替管接続数 are written only in the 本管 cross-section loop; the 取付管 loop
                // has neither row.
                SetCombo(断面sheet, (int)本管_断面_RowNo.同時補修取付管, col, _同時補修取付管ComboBoxData, item.同時補修取付管CODE);
                断面sheet.Cells[(int)本管_断面_RowNo.布設替管接続数, col].Data = item.布設替管接続数;
                SetCombo(断面sheet, (int)本管_断面_RowNo.斜め切断タイプ, col, _斜め切断タイプComboBoxData, item.斜め切断タイプCODE);
                断面sheet.Cells[(int)本管_断面_RowNo.斜め切断厚, col].Data = item.斜め切断厚;
                SetCombo(断面sheet, (int)本管_断面_RowNo.復旧タイプ, col, _復旧タイプComboBoxData, item.復旧タイプCODE);
                SetCombo(断面sheet, (int)本管_断面_RowNo.単価区分, col, _単価区分ComboBoxData, item.単価区分CODE);
                SetCombo(断面sheet, (int)本管_断面_RowNo.施工区分, col, _施工区分ComboBoxData, item.施工区分CODE);
                SetCombo(断面sheet, (int)本管_断面_RowNo.発生土処分方法, col, _発生土処分方法ComboBoxData, item.発生土処分方法CODE);
                SetCombo(断面sheet, (int)本管_断面_RowNo.改良土運搬方法, col, _改良土運搬方法ComboBoxData, item.改良土運搬方法CODE);

                var tp = tb本管断面.TabPages[index];
                BindTo路面状況(tp, _Name本管, col, item);
                // Unlike the 桝 tabs, this grid name carries _Name本管, as in rg布設替取付管_{_Name本管}_1
                // for the first item. Tabs without it are skipped.
                if (tp.Controls[$"rg布設替取付管_{_Name本管}_{col}"] is ReoGridControl rg布設替)
                {
                    BindTo布設替取付管(rg布設替, item.布設替取付管List);
                }
            }
            断面sheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// 取付管・本管の断面タブ（路面状況ごとのグリッド、掘削埋戻、舗装構成）へ表示する
        /// </summary>
        private void BindTo路面状況(TabPage tp, string name, int col, IBase取付管本管断面ViewModel item)
        {
            Worksheet rg;
            switch (item.路面状況CODE)
            {
                case (int)CommonConst.路面状況.街渠:
                    rg = GetSheet(tp, $"rg街渠_{name}_{col}");
                    // 街渠 has its own layout, so it does not go through BindToブロック. B2 is the
                    // block, B3–B6 are thicknesses, B7 and B8 are combos, and B9–B10 are the
                    // special excavation sizes.
                    SetCombo(rg, "B2", _街渠ブロックComboBoxData, item.街渠_ブロックCODE);
                    rg.Cells["B3"].Data = item.街渠_後厚;
                    rg.Cells["B4"].Data = item.街渠_前厚;
                    rg.Cells["B5"].Data = item.街渠_調整Co厚;
                    rg.Cells["B6"].Data = item.街渠_砕石厚;
                    SetCombo(rg, "B7", _街渠ブロック施工タイプComboBoxData, item.街渠_ブロック施工タイプCODE);
                    SetCombo(rg, "B8", _街渠特殊堀ComboBoxData, item.街渠_特殊堀タイプCODE);
                    rg.Cells["B9"].Data = item.街渠_特殊堀幅;
                    rg.Cells["B10"].Data = item.街渠_特殊堀高;
                    rg.ResumeDataChangedEvents();
                    break;
                case (int)CommonConst.路面状況.L形側溝:
                    // BindToブロック receives the sheet already suspended by GetSheet and resumes it
                    // after writing B6.
                    BindToブロック(GetSheet(tp, $"rgL形側溝_{name}_{col}"), _L形側溝ブロックComboBoxData, item.L形側溝_ブロックCODE, item.L形側溝_ブロック厚, item.L形側溝_基礎Co厚, item.L形側溝_砕石厚, _L形側溝ブロック施工タイプComboBoxData, item.L形側溝_ブロック施工タイプCODE);
                    break;
                case (int)CommonConst.路面状況.境界ブロック:
                    BindToブロック(GetSheet(tp, $"rg境界ブロック_{name}_{col}"), _境界ブロックサイズComboBoxData, item.境界ブロック_ブロックCODE, item.境界ブロック_ブロック厚, item.境界ブロック_基礎Co厚, item.境界ブロック_砕石厚, _境界ブロック施工タイプComboBoxData, item.境界ブロック_ブロック施工タイプCODE);
                    break;
                case (int)CommonConst.路面状況.歩道止石:
                    BindToブロック(GetSheet(tp, $"rg歩道止石_{name}_{col}"), _歩道止石ブロックComboBoxData, item.歩道止石_ブロックCODE, item.歩道止石_ブロック厚, item.歩道止石_基礎Co厚, item.歩道止石_砕石厚, _歩道止石ブロック施工タイプComboBoxData, item.歩道止石_ブロック施工タイプCODE);
                    break;
                case (int)CommonConst.路面状況.植栽ブロック:
                    BindToブロック(GetSheet(tp, $"rg植栽ブロック_{name}_{col}"), _植栽ブロックComboBoxData, item.植栽ブロック_ブロックCODE, item.植栽ブロック_ブロック厚, item.植栽ブロック_基礎Co厚, item.植栽ブロック_砕石厚, _植栽ブロック施工タイプComboBoxData, item.植栽ブロック_ブロック施工タイプCODE);
                    break;
                case (int)CommonConst.路面状況.U字溝:
                    // U字溝 and 植樹帯 have no combo cells; only text values are written before the
                    // resume.
                    rg = GetSheet(tp, $"rgU字溝_{name}_{col}");
                    rg.Cells["B2"].Data = item.U字溝_U字構厚;
                    rg.Cells["B3"].Data = item.U字溝_内空幅;
                    rg.Cells["B4"].Data = item.U字溝_内空高;
                    rg.Cells["B5"].Data = item.U字溝_基礎Co厚;
                    rg.Cells["B6"].Data = item.U字溝_砕石厚;
                    rg.ResumeDataChangedEvents();
                    break;
                case (int)CommonConst.路面状況.植樹帯:
                    rg = GetSheet(tp, $"rg植樹帯_{name}_{col}");
                    rg.Cells["B2"].Data = item.植樹帯_客土厚;
                    rg.ResumeDataChangedEvents();
                    break;
                case (int)CommonConst.路面状況.特殊堀:
                    rg = GetSheet(tp, $"rg特殊堀_{name}_{col}");
                    rg.Cells["B2"].Data = item.特殊堀_幅;
                    rg.Cells["B3"].Data = item.特殊堀_高;
                    rg.Cells["B4"].Data = item.特殊堀_備考;
                    rg.ResumeDataChangedEvents();
                    break;
            }
            // Shared by every 路面状況, so it runs after the switch, even when no case matched.
            BindTo掘削埋戻(tp, $"rg掘削埋戻_{name}_{col}", item.共通_掘削埋戻_切断控除長, item.共通_掘削埋戻_舗装控除面積, item.共通_掘削埋戻_掘削路床控除量, item.共通_掘削埋戻_埋戻控除量);
            BindTo舗装構成(tp, $"tb舗装構成番号_{name}_{col}", item.舗装構成);
        }

        /// <summary>
        /// ブロック系のグリッド（B2 ブロック、B3～B5 厚、B6 ブロック施工タイプ）
        /// </summary>
        private void BindToブロック(Worksheet rg, Dictionary<int, string> ブロックData, int ブロックCODE, string ブロック厚, string 基礎Co厚, string 砕石厚, Dictionary<int, string> 施工タイプData, int 施工タイプCODE)
        {
            // Events are suspended here, so selecting the block does not run the master thickness
            // setting the GetSheet comment refers to. B3–B5 then receive the saved values as
            // stored.
            SetCombo(rg, "B2", ブロックData, ブロックCODE);
            rg.Cells["B3"].Data = ブロック厚;
            rg.Cells["B4"].Data = 基礎Co厚;
            rg.Cells["B5"].Data = 砕石厚;
            SetCombo(rg, "B6", 施工タイプData, 施工タイプCODE);
            // Resumes the sheet that the caller got from GetSheet.
            rg.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Writes the four deduction values to B2–B5, the same cells and order that Get掘削埋戻 reads
        /// back.
        /// </summary>
        private void BindTo掘削埋戻(TabPage tp, string controlName, string 切断控除長, string 舗装控除面積, string 掘削路床控除量, string 埋戻控除量)
        {
            var rg = GetSheet(tp, controlName);
            rg.Cells["B2"].Data = 切断控除長;
            rg.Cells["B3"].Data = 舗装控除面積;
            rg.Cells["B4"].Data = 掘削路床控除量;
            rg.Cells["B5"].Data = 埋戻控除量;
            rg.ResumeDataChangedEvents();
        }

        /// <summary>
        /// 舗装構成は番号のテキストボックスのTagに持つ（テキストボックスのない路面状況では何もしない）
        /// </summary>
        private void BindTo舗装構成(TabPage tp, string controlName, 舗装構成ViewModel 舗装構成)
        {
            // The pattern also skips a control of another type under that name, so the Tag and
            // Text are left alone in that case.
            if (tp.Controls[controlName] is TextBox tb)
            {
                // Tag keeps the view model object itself, and BindToViewModel casts it back. A
                // null 舗装構成 gives empty text and a null Tag, which reads back as null.
                tb.Tag = 舗装構成;
                tb.Text = 舗装構成 == null ? string.Empty : 舗装Util.表示用名称の取得(舗装構成);
            }
        }

        /// <summary>
        /// タブ内のグリッドのシート。変更イベント（ブロック選択でのマスタ厚の設定など）は止めて返すので、書き終えたらResumeDataChangedEventsする
        /// </summary>
        private Worksheet GetSheet(TabPage tp, string controlName)
        {
            // Controls[controlName] yields null when no control has that name, so CurrentWorksheet
            // then throws. A control of another type fails the cast instead.
            var sheet = ((ReoGridControl)tp.Controls[controlName]).CurrentWorksheet;
            sheet.SuspendDataChangedEvents();
            return sheet;
        }

        private void SetCombo(Worksheet sheet, string pos, Dictionary<int, string> data, int code)
        {
            // Stores the display text for code, not the code itself. GetCombo reverses this with
            // ConvertValueToKey, so both directions must pass the same dictionary for a given
            // field.
            sheet.Cells[pos].Data = _桝取本入力Service.ConvertKeyToValue(data, code);
        }

        private void SetCombo(Worksheet sheet, int row, int col, Dictionary<int, string> data, int code)
        {
            // Row and column form used by the cross-section sheets. The row comes from a
            // *_断面_RowNo value and the column from the item index plus one.
            sheet.Cells[row, col].Data = _桝取本入力Service.ConvertKeyToValue(data, code);
        }

        #endregion

        #region 画面 → ViewModel

        /// <summary>
        /// 画面の入力を_data.桝取本入力へ取り込んで返す（舗装構成は番号テキストボックスのTag、計算結果などグリッドにない値はそのまま）
        /// </summary>
        private 桝取本入力ViewModel BindToViewModel()
        {
            // Updates and returns the very object BindToView read from, so anyone holding
            // _data.桝取本入力 sees the new values as well.
            var vm = _data.桝取本入力;

            // If SelectedValue is not an int, as when nothing is selected, 施工単価使用CODE keeps its
            // previous value. The two 取付管 codes below fall back to -1 instead.
            vm.施工単価使用CODE = cb施工単価使用.SelectedValue is int 施工単価使用 ? 施工単価使用 : vm.施工単価使用CODE;
            vm.既設取付管CODE = cb取付管_既設.SelectedValue is int 既設 ? 既設 : -1;
            vm.新設取付管CODE = cb取付管_新設.SelectedValue is int 新設 ? 新設 : -1;
            vm.占用延長 = tx占用延長.Text;

            // Empty lists skip reading, matching BindToView, so a section that was never bound
            // keeps its stored values.
            if (vm.桝断面List.Any())
            {
                BindToViewModel_桝(vm);
            }
            if (vm.取付管断面List.Any())
            {
                BindToViewModel_取付管(vm);
            }
            if (vm.本管断面List.Any())
            {
                BindToViewModel_本管(vm);
            }
            return vm;
        }

        /// <summary>
        /// Reads the 桝 header and every 桝断面 column back, using the same positions, dictionaries,
        /// column rule and control names as BindToView_桝. No events are suspended because this path
        /// only reads cells.
        /// </summary>
        private void BindToViewModel_桝(桝取本入力ViewModel vm)
        {
            var sheet = rg桝.CurrentWorksheet;
            vm.桝_単価区分CODE = GetCombo(sheet, _桝_単価区分_pos, _単価区分ComboBoxData);
            vm.桝_施工区分CODE = GetCombo(sheet, _桝_施工区分_pos, _施工区分ComboBoxData);
            vm.桝_発生土処分方法CODE = GetCombo(sheet, _桝_発生土処分方法_pos, _発生土処分方法ComboBoxData);
            vm.桝_改良土運搬方法CODE = GetCombo(sheet, _桝_改良土運搬方法_pos, _改良土運搬方法ComboBoxData);
            vm.桝_復旧タイプCODE = GetCombo(sheet, _桝_復旧タイプ_pos, _復旧タイプComboBoxData);
            vm.桝_山留タイプCODE = GetCombo(sheet, _桝_山留タイプ_pos, _山留タイプ_桝ComboBoxData);
            vm.桝_掘削幅 = GetText(sheet, _桝_掘削幅_pos);
            vm.桝_既設桝CODE = GetCombo(sheet, _桝_既設桝_pos, _桝ComboBoxData);
            vm.桝_既設桝蓋CODE = GetCombo(sheet, _桝_既設桝蓋_pos, _桝蓋ComboBoxData);
            vm.桝_新設桝CODE = GetCombo(sheet, _桝_新設桝_pos, _桝ComboBoxData);
            vm.桝_新設桝蓋CODE = GetCombo(sheet, _桝_新設桝蓋_pos, _桝蓋ComboBoxData);
            vm.桝_桝深 = GetText(sheet, _桝_桝深_pos);
            vm.桝_新設基礎延長 = GetText(sheet, _桝_新設基礎延長_pos);
            vm.桝_新設基礎幅 = GetText(sheet, _桝_新設基礎幅_pos);

            var 断面sheet = rg桝断面.CurrentWorksheet;
            // An item whose index has no tab page makes TabPages[index] below throw, so the tab
            // count must cover the whole list.
            foreach (var (item, index) in vm.桝断面List.Select((value, index) => (value, index)))
            {
                int col = index + 1;
                item.路面状況CODE = GetCombo(断面sheet, (int)桝_断面_RowNo.路面状況, col, _桝路面状況ComboBoxData);
                item.掘削延長 = GetText(断面sheet, (int)桝_断面_RowNo.掘削延長, col);
                item.掘削幅 = GetText(断面sheet, (int)桝_断面_RowNo.掘削幅, col);
                item.掘削深 = GetText(断面sheet, (int)桝_断面_RowNo.掘削深, col);
                item.布設替管接続数 = GetText(断面sheet, (int)桝_断面_RowNo.布設替管接続数, col);
                item.斜め切断タイプCODE = GetCombo(断面sheet, (int)桝_断面_RowNo.斜め切断タイプ, col, _斜め切断タイプComboBoxData);
                item.斜め切断厚 = GetText(断面sheet, (int)桝_断面_RowNo.斜め切断厚, col);
                item.復旧タイプCODE = GetCombo(断面sheet, (int)桝_断面_RowNo.復旧タイプ, col, _復旧タイプComboBoxData);
                item.単価区分CODE = GetCombo(断面sheet, (int)桝_断面_RowNo.単価区分, col, _単価区分ComboBoxData);
                item.施工区分CODE = GetCombo(断面sheet, (int)桝_断面_RowNo.施工区分, col, _施工区分ComboBoxData);
                item.発生土処分方法CODE = GetCombo(断面sheet, (int)桝_断面_RowNo.発生土処分方法, col, _発生土処分方法ComboBoxData);
                item.改良土運搬方法CODE = GetCombo(断面sheet, (int)桝_断面_RowNo.改良土運搬方法, col, _改良土運搬方法ComboBoxData);

                var tp = tb桝断面.TabPages[index];
                // The switch uses the 路面状況 just read from the sheet, so a change made on screen
                // selects the new grid. Fields belonging to other 路面状況 types stay in item as they
                // were.
                switch (item.路面状況CODE)
                {
                    case (int)CommonConst.桝_路面状況.桝:
                        // Direct cast without GetSheet, since reading needs no event suspension.
                        // The name must match the one BindToView_桝 used for this column.
                        var rg = ((ReoGridControl)tp.Controls["rg桝_桝_" + col]).CurrentWorksheet;
                        item.桝_裏管土量 = GetText(rg, "B2");
                        item.桝_接続口数 = GetText(rg, "B3");
                        item.桝_L型側溝_ブロックCODE = GetCombo(rg, "B5", _L形側溝ブロックComboBoxData);
                        item.桝_L型側溝_幅 = GetText(rg, "B6");
                        item.桝_L型側溝_ブロック厚 = GetText(rg, "B7");
                        item.桝_L型側溝_基礎Co厚 = GetText(rg, "B8");
                        item.桝_L型側溝_砕石厚 = GetText(rg, "B9");
                        item.桝_L型側溝_L形こわしCODE = GetCombo(rg, "B10", _L形こわしComboBoxData);
                        break;
                    case (int)CommonConst.桝_路面状況.境界ブロック:
                        var rg境界 = ((ReoGridControl)tp.Controls[$"rg境界ブロック__{col}"]).CurrentWorksheet;
                        item.境界ブロック_ブロックCODE = GetCombo(rg境界, "B2", _境界ブロックサイズComboBoxData);
                        item.境界ブロック_ブロック厚 = GetText(rg境界, "B3");
                        item.境界ブロック_基礎Co厚 = GetText(rg境界, "B4");
                        item.境界ブロック_砕石厚 = GetText(rg境界, "B5");
                        item.境界ブロック_ブロック施工タイプCODE = GetCombo(rg境界, "B6", _境界ブロック施工タイプComboBoxData);
                        break;
                    case (int)CommonConst.桝_路面状況.特殊堀:
                        var rg特殊堀 = ((ReoGridControl)tp.Controls[$"rg特殊堀__{col}"]).CurrentWorksheet;
                        item.特殊堀_幅 = GetText(rg特殊堀, "B2");
                        item.特殊堀_高 = GetText(rg特殊堀, "B3");
                        item.特殊堀_備考 = GetText(rg特殊堀, "B4");
                        break;
                }
                // Read for every item, whatever its 路面状況, mirroring BindTo掘削埋戻 on the write side.
                var 掘削埋戻 = Get掘削埋戻(tp, $"rg掘削埋戻__{col}");
                item.共通_掘削埋戻_切断控除長 = 掘削埋戻[0];
                item.共通_掘削埋戻_舗装控除面積 = 掘削埋戻[1];
                item.共通_掘削埋戻_掘削路床控除量 = 掘削埋戻[2];
                item.共通_掘削埋戻_埋戻控除量 = 掘削埋戻[3];
                // When the tab has no 布設替取付管 grid, the item's existing list is kept rather than
                // cleared.
                if (tp.Controls[$"rg布設替取付管__{col}"] is ReoGridControl rg布設替)
                {
                    item.布設替取付管List = ConvertTo布設替取付管DataModelList(rg布設替);
                }
                // The text box Tag is the source for 舗装構成, so a null Tag sets 舗装構成 to null; a
                // missing text box leaves it unchanged.
                if (tp.Controls[$"tb舗装構成番号__{col}"] is TextBox tb)
                {
                    item.舗装構成 = (舗装構成ViewModel)tb.Tag;
                }
            }
        }

        /// <summary>
        /// Mirror of BindToView_取付管. Per-tab fields are read through BindToViewModel路面状況 with
        /// _Name取付管.
        /// </summary>
        private void BindToViewModel_取付管(桝取本入力ViewModel vm)
        {
            var sheet = rg取付管.CurrentWorksheet;
            vm.取付管_単価区分CODE = GetCombo(sheet, _取付管_単価区分_pos, _単価区分ComboBoxData);
            vm.取付管_施工区分CODE = GetCombo(sheet, _取付管_施工区分_pos, _施工区分ComboBoxData);
            vm.取付管_発生土処分方法CODE = GetCombo(sheet, _取付管_発生土処分方法_pos, _発生土処分方法ComboBoxData);
            vm.取付管_改良土運搬方法CODE = GetCombo(sheet, _取付管_改良土運搬方法_pos, _改良土運搬方法ComboBoxData);
            vm.取付管_復旧タイプCODE = GetCombo(sheet, _取付管_復旧タイプ_pos, _復旧タイプComboBoxData);
            vm.取付管_山留タイプCODE = GetCombo(sheet, _取付管_山留タイプ_pos, _山留タイプ_取付管ComboBoxData);
            vm.取付管_掘削幅 = GetText(sheet, _取付管_掘削幅_pos);

            var 断面sheet = rg取付管断面.CurrentWorksheet;
            foreach (var (item, index) in vm.取付管断面List.Select((value, index) => (value, index)))
            {
                int col = index + 1;
                // 路面状況 must be read before BindToViewModel路面状況 is called below, because that
                // method picks its grid from item.路面状況CODE.
                item.路面状況CODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.路面状況, col, _取付管路面状況ComboBoxData);
                item.掘削延長 = GetText(断面sheet, (int)取付管_断面_RowNo.掘削延長, col);
                item.掘削幅 = GetText(断面sheet, (int)取付管_断面_RowNo.掘削幅, col);
                item.掘削深_上流 = GetText(断面sheet, (int)取付管_断面_RowNo.掘削深_上流, col);
                item.掘削深_下流 = GetText(断面sheet, (int)取付管_断面_RowNo.掘削深_下流, col);
                item.段差 = GetText(断面sheet, (int)取付管_断面_RowNo.段差, col);
                item.斜め切断タイプCODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.斜め切断タイプ, col, _斜め切断タイプComboBoxData);
                item.斜め切断厚 = GetText(断面sheet, (int)取付管_断面_RowNo.斜め切断厚, col);
                item.復旧タイプCODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.復旧タイプ, col, _復旧タイプComboBoxData);
                item.単価区分CODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.単価区分, col, _単価区分ComboBoxData);
                item.施工区分CODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.施工区分, col, _施工区分ComboBoxData);
                item.発生土処分方法CODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.発生土処分方法, col, _発生土処分方法ComboBoxData);
                item.改良土運搬方法CODE = GetCombo(断面sheet, (int)取付管_断面_RowNo.改良土運搬方法, col, _改良土運搬方法ComboBoxData);

                BindToViewModel路面状況(tb取付管断面.TabPages[index], _Name取付管, col, item);
            }
        }

        /// <summary>
        /// Mirror of BindToView_本管, including the optional 布設替取付管 grid named with _Name本管.
        /// </summary>
        private void BindToViewModel_本管(桝取本入力ViewModel vm)
        {
            var sheet = rg本管.CurrentWorksheet;
            vm.本管_単価区分CODE = GetCombo(sheet, _本管_単価区分_pos, _単価区分ComboBoxData);
            vm.本管_施工区分CODE = GetCombo(sheet, _本管_施工区分_pos, _施工区分ComboBoxData);
            vm.本管_発生土処分方法CODE = GetCombo(sheet, _本管_発生土処分方法_pos, _発生土処分方法ComboBoxData);
            vm.本管_改良土運搬方法CODE = GetCombo(sheet, _本管_改良土運搬方法_pos, _改良土運搬方法ComboBoxData);
            vm.本管_復旧タイプCODE = GetCombo(sheet, _本管_復旧タイプ_pos, _復旧タイプComboBoxData);
            vm.本管_山留タイプCODE = GetCombo(sheet, _本管_山留タイプ_pos, _山留タイプ_取付管ComboBoxData);
            vm.本管_掘削幅 = GetText(sheet, _本管_掘削幅_pos);
            vm.本管_既設本管CODE = GetCombo(sheet, _本管_既設本管_pos, _本管_既設ComboBoxData);
            vm.本管_新設本管CODE = GetCombo(sheet, _本管_新設本管_pos, _本管_新設ComboBoxData);
            vm.本管_基礎掘削CODE = GetCombo(sheet, _本管_本管基礎掘削_pos, _本管基礎掘削ComboBoxData);
            vm.本管_補修延長 = GetText(sheet, _本管_本管補修延長_pos);
            vm.本管_基礎工タイプCODE = GetCombo(sheet, _本管_本管基礎工_pos, _本管基礎タイプComboBoxData);

            var 断面sheet = rg本管断面.CurrentWorksheet;
            foreach (var (item, index) in vm.本管断面List.Select((value, index) => (value, index)))
            {
                int col = index + 1;
                // Set first for the same reason as in the 取付管 loop: BindToViewModel路面状況 switches
                // on this value.
                item.路面状況CODE = GetCombo(断面sheet, (int)本管_断面_RowNo.路面状況, col, _本管路面状況ComboBoxData);
                item.掘削延長 = GetText(断面sheet, (int)本管_断面_RowNo.掘削延長, col);
                item.掘削幅 = GetText(断面sheet, (int)本管_断面_RowNo.掘削幅, col);
                item.掘削深_上流 = GetText(断面sheet, (int)本管_断面_RowNo.掘削深_上流, col);
                item.掘削深_下流 = GetText(断面sheet, (int)本管_断面_RowNo.掘削深_下流, col);
                item.段差 = GetText(断面sheet, (int)本管_断面_RowNo.段差, col);
                item.同時補修取付管CODE = GetCombo(断面sheet, (int)本管_断面_RowNo.同時補修取付管, col, _同時補修取付管ComboBoxData);
                item.布設替管接続数 = GetText(断面sheet, (int)本管_断面_RowNo.布設替管接続数, col);
                item.斜め切断タイプCODE = GetCombo(断面sheet, (int)本管_断面_RowNo.斜め切断タイプ, col, _斜め切断タイプComboBoxData);
                item.斜め切断厚 = GetText(断面sheet, (int)本管_断面_RowNo.斜め切断厚, col);
                item.復旧タイプCODE = GetCombo(断面sheet, (int)本管_断面_RowNo.復旧タイプ, col, _復旧タイプComboBoxData);
                item.単価区分CODE = GetCombo(断面sheet, (int)本管_断面_RowNo.単価区分, col, _単価区分ComboBoxData);
                item.施工区分CODE = GetCombo(断面sheet, (int)本管_断面_RowNo.施工区分, col, _施工区分ComboBoxData);
                item.発生土処分方法CODE = GetCombo(断面sheet, (int)本管_断面_RowNo.発生土処分方法, col, _発生土処分方法ComboBoxData);
                item.改良土運搬方法CODE = GetCombo(断面sheet, (int)本管_断面_RowNo.改良土運搬方法, col, _改良土運搬方法ComboBoxData);

                var tp = tb本管断面.TabPages[index];
                BindToViewModel路面状況(tp, _Name本管, col, item);
                // A missing grid keeps the item's current 布設替取付管List.
                if (tp.Controls[$"rg布設替取付管_{_Name本管}_{col}"] is ReoGridControl rg布設替)
                {
                    item.布設替取付管List = ConvertTo布設替取付管DataModelList(rg布設替);
                }
            }
        }

        /// <summary>
        /// 取付管・本管の断面タブから読む（路面状況ごとのグリッド、掘削埋戻、舗装構成）
        /// </summary>
        private void BindToViewModel路面状況(TabPage tp, string name, int col, IBase取付管本管断面ViewModel item)
        {
            Worksheet rg;
            switch (item.路面状況CODE)
            {
                case (int)CommonConst.路面状況.街渠:
                    // Same cells as BindTo路面状況 writes for 街渠: B2 block, B3–B6 thicknesses, B7
                    // 施工タイプ, B8 特殊堀タイプ, B9–B10 特殊堀 width and height.
                    rg = ((ReoGridControl)tp.Controls[$"rg街渠_{name}_{col}"]).CurrentWorksheet;
                    item.街渠_ブロックCODE = GetCombo(rg, "B2", _街渠ブロックComboBoxData);
                    item.街渠_後厚 = GetText(rg, "B3");
                    item.街渠_前厚 = GetText(rg, "B4");
                    item.街渠_調整Co厚 = GetText(rg, "B5");
                    item.街渠_砕石厚 = GetText(rg, "B6");
                    item.街渠_ブロック施工タイプCODE = GetCombo(rg, "B7", _街渠ブロック施工タイプComboBoxData);
                    item.街渠_特殊堀タイプCODE = GetCombo(rg, "B8", _街渠特殊堀ComboBoxData);
                    item.街渠_特殊堀幅 = GetText(rg, "B9");
                    item.街渠_特殊堀高 = GetText(rg, "B10");
                    break;
                case (int)CommonConst.路面状況.L形側溝:
                    rg = ((ReoGridControl)tp.Controls[$"rgL形側溝_{name}_{col}"]).CurrentWorksheet;
                    // The four block types share one layout (B2 combo, B3–B5 thicknesses, B6
                    // 施工タイプ) but are read inline, each with its own pair of dictionaries.
                    item.L形側溝_ブロックCODE = GetCombo(rg, "B2", _L形側溝ブロックComboBoxData);
                    item.L形側溝_ブロック厚 = GetText(rg, "B3");
                    item.L形側溝_基礎Co厚 = GetText(rg, "B4");
                    item.L形側溝_砕石厚 = GetText(rg, "B5");
                    item.L形側溝_ブロック施工タイプCODE = GetCombo(rg, "B6", _L形側溝ブロック施工タイプComboBoxData);
                    break;
                case (int)CommonConst.路面状況.境界ブロック:
                    rg = ((ReoGridControl)tp.Controls[$"rg境界ブロック_{name}_{col}"]).CurrentWorksheet;
                    item.境界ブロック_ブロックCODE = GetCombo(rg, "B2", _境界ブロックサイズComboBoxData);
                    item.境界ブロック_ブロック厚 = GetText(rg, "B3");
                    item.境界ブロック_基礎Co厚 = GetText(rg, "B4");
                    item.境界ブロック_砕石厚 = GetText(rg, "B5");
                    item.境界ブロック_ブロック施工タイプCODE = GetCombo(rg, "B6", _境界ブロック施工タイプComboBoxData);
                    break;
                case (int)CommonConst.路面状況.歩道止石:
                    rg = ((ReoGridControl)tp.Controls[$"rg歩道止石_{name}_{col}"]).CurrentWorksheet;
                    item.歩道止石_ブロックCODE = GetCombo(rg, "B2", _歩道止石ブロックComboBoxData);
                    item.歩道止石_ブロック厚 = GetText(rg, "B3");
                    item.歩道止石_基礎Co厚 = GetText(rg, "B4");
                    item.歩道止石_砕石厚 = GetText(rg, "B5");
                    item.歩道止石_ブロック施工タイプCODE = GetCombo(rg, "B6", _歩道止石ブロック施工タイプComboBoxData);
                    break;
                case (int)CommonConst.路面状況.植栽ブロック:
                    rg = ((ReoGridControl)tp.Controls[$"rg植栽ブロック_{name}_{col}"]).CurrentWorksheet;
                    item.植栽ブロック_ブロックCODE = GetCombo(rg, "B2", _植栽ブロックComboBoxData);
                    item.植栽ブロック_ブロック厚 = GetText(rg, "B3");
                    item.植栽ブロック_基礎Co厚 = GetText(rg, "B4");
                    item.植栽ブロック_砕石厚 = GetText(rg, "B5");
                    item.植栽ブロック_ブロック施工タイプCODE = GetCombo(rg, "B6", _植栽ブロック施工タイプComboBoxData);
                    break;
                case (int)CommonConst.路面状況.U字溝:
                    rg = ((ReoGridControl)tp.Controls[$"rgU字溝_{name}_{col}"]).CurrentWorksheet;
                    // U字溝 and 植樹帯 are text only, so no dictionary lookup happens for them.
                    item.U字溝_U字構厚 = GetText(rg, "B2");
                    item.U字溝_内空幅 = GetText(rg, "B3");
                    item.U字溝_内空高 = GetText(rg, "B4");
                    item.U字溝_基礎Co厚 = GetText(rg, "B5");
                    item.U字溝_砕石厚 = GetText(rg, "B6");
                    break;
                case (int)CommonConst.路面状況.植樹帯:
                    rg = ((ReoGridControl)tp.Controls[$"rg植樹帯_{name}_{col}"]).CurrentWorksheet;
                    item.植樹帯_客土厚 = GetText(rg, "B2");
                    break;
                case (int)CommonConst.路面状況.特殊堀:
                    rg = ((ReoGridControl)tp.Controls[$"rg特殊堀_{name}_{col}"]).CurrentWorksheet;
                    item.特殊堀_幅 = GetText(rg, "B2");
                    item.特殊堀_高 = GetText(rg, "B3");
                    item.特殊堀_備考 = GetText(rg, "B4");
                    break;
            }
            var 掘削埋戻 = Get掘削埋戻(tp, $"rg掘削埋戻_{name}_{col}");
            item.共通_掘削埋戻_切断控除長 = 掘削埋戻[0];
            item.共通_掘削埋戻_舗装控除面積 = 掘削埋戻[1];
            item.共通_掘削埋戻_掘削路床控除量 = 掘削埋戻[2];
            item.共通_掘削埋戻_埋戻控除量 = 掘削埋戻[3];
            // A text box missing from the tab leaves 舗装構成 as it was in item.
            if (tp.Controls[$"tb舗装構成番号_{name}_{col}"] is TextBox tb)
            {
                item.舗装構成 = (舗装構成ViewModel)tb.Tag;
            }
        }

        /// <summary>
        /// 掘削埋戻グリッドのB2～B5（切断控除長、舗装控除面積、掘削路床控除量、埋戻控除量）
        /// </summary>
        private string[] Get掘削埋戻(TabPage tp, string controlName)
        {
            var rg = ((ReoGridControl)tp.Controls[controlName]).CurrentWorksheet;
            // The array order is fixed, and callers index it 0–3 in the same order BindTo掘削埋戻
            // writes B2–B5.
            return new[] { GetText(rg, "B2"), GetText(rg, "B3"), GetText(rg, "B4"), GetText(rg, "B5") };
        }

        private string GetText(Worksheet sheet, string pos)
        {
            // ConvertToString is the project's extension on the cell data. The text is returned as
            // entered, with no numeric parsing here.
            return sheet.Cells[pos].Data.ConvertToString();
        }

        private string GetText(Worksheet sheet, int row, int col)
        {
            return sheet.Cells[row, col].Data.ConvertToString();
        }

        private int GetCombo(Worksheet sheet, string pos, Dictionary<int, string> data)
        {
            // ComboBoxConvertToString turns the cell data into display text, and ConvertValueToKey
            // looks that text up in the dictionary. With a dictionary {1: "A"}, SetCombo writes
            // "A" for code 1 and this call turns "A" back into 1.
            return _桝取本入力Service.ConvertValueToKey(data, sheet.Cells[pos].Data.ComboBoxConvertToString());
        }

        private int GetCombo(Worksheet sheet, int row, int col, Dictionary<int, string> data)
        {
            // Row and column form for the cross-section sheets, with the same conversion as the
            // cell-name overload.
            return _桝取本入力Service.ConvertValueToKey(data, sheet.Cells[row, col].Data.ComboBoxConvertToString());
        }

        #endregion
    }
}
