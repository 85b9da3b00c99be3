using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Tests
{
    public class 桝上部人孔内面被覆Tests
    {
        public 桝上部人孔内面被覆Tests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            if (DataStore.工事情報_保存データ呼出() == null) DataStore.データ初期化();
        }

        private static object Call(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        private static 入力ListViewTag 保存(CommonConst.計算タイプ type, Action<入力ListViewModel> set)
        {
            var key = Guid.NewGuid().ToString();
            var vm = new 入力ListViewModel { 計算タイプ = type, タイトル = type.ToString() };
            set(vm);
            DataStore.入力情報_保存(key, vm);
            return new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.大項目, vm.タイトル);
        }

        private static 舗装構成ViewModel 舗装()
        {
            var vm = new 舗装構成ViewModel { 舗装識別番号 = "1", 舗装名称 = "As", 地区名 = "千代田区", 歩車道区分_車道 = true };
            foreach (var p in typeof(舗装構成ViewModel).GetProperties().Where(p => p.PropertyType == typeof(舗装構成DataModel)))
            {
                var dm = (舗装構成DataModel)p.GetValue(vm) ?? new 舗装構成DataModel();
                dm.表層1_名称CODE = "1"; dm.表層1_厚 = "50"; dm.路盤1_名称CODE = "7"; dm.路盤1_厚 = "150";
                p.SetValue(vm, dm);
            }
            return vm;
        }

        [Fact]
        public void 桝上部_smoke()
        {
            var tag = 保存(CommonConst.計算タイプ.ます上部補修工, vm => vm.桝上部入力 = new 桝上部入力ViewModel { 桝上部入力DataModel = new List<桝上部入力DataModel>() });
            DataStore.入力情報_追加_桝上部(new 入力ListViewTag(tag.Key, tag.Type, 入力ListViewTag.LevelEnum.中項目, ""));
            var dm = DataStore.入力情報_保存データ呼出()[tag.Key].桝上部入力.桝上部入力DataModel[0];
            dm.タイトル = "No1"; dm.桝の種類CODE = 1; dm.補修範囲CODE = 1; dm.掘削深 = "1.000"; dm.掘削幅 = "1.000"; dm.掘削延長 = "1.000"; dm.舗装構成 = 舗装();
            using (var f = new Form26桝上部入力(tag)) { f.Show(); Call(f, "bt終了_Click"); }
            using (var f = new Form32桝上部計算実行(tag, true)) { f.Show(); f.Close(); }
            using (var f = new Form33桝上部集計(tag)) { f.Show(); f.Close(); }
        }

        [Fact]
        public void 開削_smoke()
        {
            var tag = 保存(CommonConst.計算タイプ.人孔補修工開削, vm => vm.人孔補修工開削入力 = new 人孔補修工開削入力ViewModel { 人孔補修工開削入力DataModel = new List<人孔補修工開削入力DataModel>() });
            DataStore.入力情報_追加_人孔補修工開削(new 入力ListViewTag(tag.Key, tag.Type, 入力ListViewTag.LevelEnum.中項目, ""));
            var dm = DataStore.入力情報_保存データ呼出()[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel[0];
            dm.タイトル = "No1"; dm.掘削縦_m = "1.000"; dm.掘削横_m = "1.000"; dm.掘削深_m = "1.000"; dm.舗装構成 = 舗装();
            using (var f = new Form28人孔補修工開削入力(tag)) { f.Show(); Call(f, "bt終了_Click"); }
            using (var f = new Form29人孔補修工開削計算実行(tag, true)) { f.Show(); f.Close(); }
            using (var f = new Form34人孔補修工開削集計(tag)) { f.Show(); f.Close(); }
        }

        [Fact]
        public void 機械_smoke()
        {
            var tag = 保存(CommonConst.計算タイプ.人孔補修工機械, vm => vm.人孔補修工機械入力 = new 人孔補修工機械入力ViewModel { 人孔補修工機械入力DataModel = new List<人孔補修工機械入力DataModel>() });
            DataStore.入力情報_追加_人孔補修工機械(new 入力ListViewTag(tag.Key, tag.Type, 入力ListViewTag.LevelEnum.中項目, ""));
            var dm = DataStore.入力情報_保存データ呼出()[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel[0];
            dm.タイトル = "No1"; dm.舗装構成 = 舗装();
            using (var f = new Form35人孔補修工機械入力(tag)) { f.Show(); Call(f, "bt終了_Click"); }
            using (var f = new Form36人孔補修工機械計算実行(tag, true)) { f.Show(); f.Close(); }
            using (var f = new Form37人孔補修工機械集計(tag)) { f.Show(); f.Close(); }
        }

        [Fact]
        public void 内面被覆_smoke()
        {
            var tag = 保存(CommonConst.計算タイプ.内面被覆, vm => vm.内面被覆入力 = new 内面被覆入力ViewModel { 内面被覆入力DataModel = new List<内面被覆入力DataModel>() });
            DataStore.入力情報_追加_内面被覆(new 入力ListViewTag(tag.Key, tag.Type, 入力ListViewTag.LevelEnum.中項目, ""));
            using (var f = new Form38内面被覆入力(tag)) { f.Show(); Call(f, "bt終了_Click"); }
            using (var f = new Form39内面被覆集計(tag)) { f.Show(); f.Close(); }
        }
    }
}
