using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid;
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using System.Collections.Concurrent;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 計算実行Service : BaseService
    {
        /// <summary>シートデータを計算用リストへ変換する</summary>
        public void 桝断面SheetDataConvertToList(桝断面計算ViewModel vm)
        {
            // 行情報からデータを抽出
            List<計算実行GridRowTag> 行情報 = CollectTag(vm.SheetData);

            // 計算諸元 を抽出 リストへ追加
            vm.計算諸元List = 行情報.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (計算諸元)a.Data).ToList();

            // 桝接続工 を抽出 リストへ追加
            vm.桝接続工List = 行情報.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (桝接続工)a.Data).ToList();

            // 掘削工_路盤掘削_砕石 を抽出 リストへ追加
            vm.掘削工_路盤_砕石_掘削List = 行情報.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (掘削工_路盤掘削_砕石)a.Data).ToList();

            // 掘削工_路盤掘削_遮断砂 を抽出 リストへ追加
            vm.掘削工_路盤_遮断砂_掘削List = 行情報.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(a => (掘削工_路盤掘削_遮断砂)a.Data).ToList();

            // 掘削工_路床掘削 を抽出 リストへ追加
            vm.掘削工_路床掘削List = 行情報.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削")).Select(a => (掘削工_路床掘削)a.Data).ToList();

            // 復旧 を抽出 リストへ追加
            vm.復旧List = 行情報.Where(a => a.Data.TypeName.Equals("復旧")).Select(a => (復旧)a.Data).ToList();

            // 舗装版切断工 を抽出 リストへ追加
            vm.舗装版切断工List = 行情報.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (舗装版切断工)a.Data).ToList();

            // 舗装版切断工_斜め切断 を抽出 リストへ追加
            vm.舗装版切断工_斜め切断工List = 行情報.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (舗装版切断工_斜め切断)a.Data).ToList();

            // 舗装版破砕工 を抽出 リストへ追加
            vm.舗装版破砕工List = 行情報.Where(a => a.Data.TypeName.Equals("舗装版破砕工")).Select(a => (舗装版破砕工)a.Data).ToList();

            // 埋戻工 を抽出 リストへ追加
            vm.埋戻工List = 行情報.Where(a => a.Data.TypeName.Equals("埋戻工")).Select(a => (埋戻工)a.Data).ToList();

            // 管布設 を抽出 リストへ追加
            vm.管布設List = 行情報.Where(a => a.Data.TypeName.Equals("管布設")).Select(a => (管布設)a.Data).ToList();

            // 桝こわし を抽出 リストへ追加
            vm.桝こわしList = 行情報.Where(a => a.Data.TypeName.Equals("桝こわし")).Select(a => (桝こわし)a.Data).ToList();

            // 桝基礎工 を抽出 リストへ追加
            vm.桝基礎工List = 行情報.Where(a => a.Data.TypeName.Equals("桝基礎工")).Select(a => (桝基礎工)a.Data).ToList();
        }
    }
}
