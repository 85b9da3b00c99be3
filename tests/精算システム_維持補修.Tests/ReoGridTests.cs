using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using unvell.ReoGrid;
using Xunit;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// The grid behaviours the screens rely on beyond the formulas (those are covered through Form07 in
    /// 舗装集計Tests): CellDataChanged handlers that filter on CellPosition.Equals("B12"), and
    /// ReoGridUtil.ReoGridConvertToArray's range that overshoots the sheet by one row.
    /// </summary>
    public class ReoGridTests
    {
        public ReoGridTests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            DataStore.データ初期化();
        }

        /// <summary>Form06: picking the inlet type in B12 writes its excavation width into B9 and rebuilds B13's list.</summary>
        [Fact]
        public void Form06で桝種別B12を選ぶと掘削幅B9と桝蓋B13が入る()
        {
            DataStore.入力情報_追加(new 入力ListViewModel
            {
                計算タイプ = CommonConst.計算タイプ.桝_取付管_本管補修工,
                桝取本入力 = new 桝取本入力ViewModel
                {
                    既設取付管CODE = -1, 新設取付管CODE = -1, 桝_掘削幅 = "0.800",
                    桝断面List = { new 桝断面ViewModel { 路面状況CODE = 0, 掘削延長 = "1.000" } },
                },
            });
            var tag = new 入力ListViewTag(DataStore.入力情報_保存データ呼出().Keys.Last(), CommonConst.計算タイプ.桝_取付管_本管補修工, 入力ListViewTag.LevelEnum.大項目, "桝取本", 0, 入力ListViewTag.桝取本_中項目Enum.桝);

            using (var form = new Form06桝取本補修工入力(tag))
            {
                form.Show();
                var names = (Dictionary<int, string>)typeof(Form06桝取本補修工入力).GetField("_桝ComboBoxData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var 桝 = CacheDataStore.桝List.First(a => names.ContainsKey(a.ID));
                var sheet = ((ReoGridControl)typeof(Form06桝取本補修工入力).GetField("rg桝", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).CurrentWorksheet;

                sheet.Cells["B12"].Data = names[桝.ID];

                Assert.Equal(桝.桝単独桝掘削巾, sheet["B9"]);
                Assert.NotNull(sheet["B13"]);
                form.Close();
            }
        }

        /// <summary>ReoGridConvertToArray asks for rows 1..Rows and columns 1..10: the data comes back clamped to the sheet.</summary>
        [Fact]
        public void ReoGridConvertToArrayはシート外の行を含めない()
        {
            var sheet = new ReoGridControl().CurrentWorksheet;
            sheet.Resize(4, 11);
            sheet[3, 10] = "端";

            var arr = sheet.ReoGridConvertToArray();

            Assert.Equal((3, 10), (arr.GetLength(0), arr.GetLength(1)));
            Assert.Equal("端", arr[2, 9]);
        }
    }
}
