using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Dao.舗装構成;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Service.舗装構成
{
    /// <summary>
    /// 舗装構成Service
    /// </summary>
    public class 舗装構成Service : BaseService
    {
        /// <summary>
        /// 舗装構成Dao
        /// </summary>
        private 舗装構成Dao _舗装構成Dao = new 舗装構成Dao();

        /// <summary>
        /// 舗装構成情報ViewModel作成
        /// </summary>
        /// <param name="舗装構成ID">舗装構成ＩＤ</param>
        /// <returns>作成した舗装構成情報ViewModel</returns>
        public 舗装構成ViewModel CreateViewModel(int 舗装構成ID)
        {
            // First throws when no cached structure has this ID, so the ID must come from the
            // cached 舗装構成List.
            var edm基本情報 = CacheDataStore.舗装構成List.Where(a => a.ID.Equals(舗装構成ID)).First();
            // Detail rows are matched on 種別CODE 0 to 4 below; a missing code leaves that section
            // as an empty DataModel, and if a code appears twice only the first row is used.
            var edm詳細情報 = CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID.Equals(舗装構成ID)).ToList();

            // 歩車道区分 0 sets the sidewalk flag and 1 the roadway flag; any other value leaves both
            // false.
            return new 舗装構成ViewModel()
            {
                地区名 = edm基本情報.地区名,
                歩車道区分_歩道 = edm基本情報.歩車道区分 == 0,
                歩車道区分_車道 = edm基本情報.歩車道区分 == 1,
                舗装名称 = edm基本情報.舗装名称,
                舗装識別番号 = edm基本情報.識別番号,
                // 舗装構成(本復旧)
                舗装構成_本復旧 = ConvertEDMtoDM(edm詳細情報.FirstOrDefault(a => a.種別CODE.Equals(0))),
                // 舗装構成(仮復旧 路盤先行なし)
                舗装構成_仮復旧_路盤先行なし = ConvertEDMtoDM(edm詳細情報.FirstOrDefault(a => a.種別CODE.Equals(1))),
                // 舗装構成(仮復旧 路盤先行あり)
                舗装構成_仮復旧_路盤先行あり = ConvertEDMtoDM(edm詳細情報.FirstOrDefault(a => a.種別CODE.Equals(2))),
                // 舗装構成(委託復旧)
                舗装構成_委託復旧 = ConvertEDMtoDM(edm詳細情報.FirstOrDefault(a => a.種別CODE.Equals(3))),
                // 舗装構成(現況舗装)
                舗装構成_現況舗装 = ConvertEDMtoDM(edm詳細情報.FirstOrDefault(a => a.種別CODE.Equals(4)))
            };
        }

        /// <summary>
        /// 瀝青材料ComboBoxListData作成
        /// </summary>
        /// <returns>作成した瀝青材料</returns>
        public object[] 瀝青材料ComboBoxListData作成()
        {
            // The leading empty string lets the ComboBox offer a blank choice; with no cached
            // list, only that blank entry is returned.
            var list = new List<string> { "" };
            var work = new List<string>();
            // Entries are shown as 名称1 and 名称2 joined with no separator, e.g. "A" and "B" give
            // "AB"; only rows whose 瀝青材フラグ is 1 are included.
            if (CacheDataStore.舗装List != null) { work = CacheDataStore.舗装List.Where(a => a.瀝青材フラグ.Equals(1)).Select(a => a.名称1 + a.名称2).ToList(); }
            list.AddRange(work);
            return list.ToArray();
        }

        /// <summary>
        /// 表基層舗装名称ComboBoxListData作成
        /// </summary>
        /// <returns>作成した表基層舗装名称</returns>
        public object[] 表基層舗装名称ComboBoxListData作成()
        {
            var list = new List<string> { "" };
            var work = new List<string>();
            // Only rows whose 表基層フラグ is 1 are listed, with the same blank first entry and joined
            // names as the bitumen list.
            if (CacheDataStore.舗装List != null) { work = CacheDataStore.舗装List.Where(a => a.表基層フラグ.Equals(1)).Select(a => a.名称1 + a.名称2).ToList(); }
            list.AddRange(work);
            return list.ToArray();
        }

        /// <summary>
        /// 路盤舗装名称ComboBoxListData作成
        /// </summary>
        /// <returns>作成した路盤舗装名称</returns>
        public object[] 路盤舗装名称ComboBoxListData作成()
        {
            var list = new List<string> { "" };
            var work = new List<string>();
            // Only rows whose 路盤フラグ is 1 are listed, with the same blank first entry and joined
            // names.
            if (CacheDataStore.舗装List != null) { work = CacheDataStore.舗装List.Where(a => a.路盤フラグ.Equals(1)).Select(a => a.名称1 + a.名称2).ToList(); }
            list.AddRange(work);
            return list.ToArray();
        }

        /// <summary>
        /// 舗装名称取得
        /// </summary>
        /// <param name="舗装コード">舗装コード</param>
        /// <returns>舗装名称</returns>
        public string 舗装名称取得(string 舗装コード)
        {
            // Returns null when no code matches; unlike the list builders, this does not check for
            // a null 舗装List.
            return CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).Select(a => a.名称1 + a.名称2).FirstOrDefault();
        }

        /// <summary>
        /// 舗装構成詳細EntityDataModelを舗装構成DataModelへ変換
        /// </summary>
        /// <param name="舗装詳細Edm">舗装構成詳細edm</param>
        /// <returns>作成した舗装構成DataModel</returns>
        private 舗装構成DataModel ConvertEDMtoDM(舗装構成詳細EntityDataModel 舗装詳細Edm)
        {
            // A missing detail row becomes an empty DataModel so the screen always has all five
            // sections to bind.
            if (舗装詳細Edm == null) { return new 舗装構成DataModel(); }
            return new 舗装構成DataModel()
            {
                // 表層１ 名称
                表層1_名称CODE = 舗装詳細Edm.表層1_名称CODE,
                // 表層１ 厚さ
                表層1_厚 = 舗装詳細Edm.表層1_厚,
                // 表層１ 転圧回数
                表層1_転圧回数 = 舗装詳細Edm.表層1_転圧回数,
                // 表層１ 瀝青材
                表層1_瀝青材CODE = 舗装詳細Edm.表層1_瀝青材CODE,
                // 表層２ 名称
                表層2_名称CODE = 舗装詳細Edm.表層2_名称CODE,
                // 表層２ 厚さ
                表層2_厚 = 舗装詳細Edm.表層2_厚,
                // 表層２ 転圧回数
                表層2_転圧回数 = 舗装詳細Edm.表層2_転圧回数,
                // 表層２ 瀝青材
                表層2_瀝青材CODE = 舗装詳細Edm.表層2_瀝青材CODE,
                // 基層１ 名称
                基層1_名称CODE = 舗装詳細Edm.基層1_名称CODE,
                // 基層１ 厚さ
                基層1_厚 = 舗装詳細Edm.基層1_厚,
                // 基層１ 転圧回数
                基層1_転圧回数 = 舗装詳細Edm.基層1_転圧回数,
                // 基層１ 瀝青材
                基層1_瀝青材CODE = 舗装詳細Edm.基層1_瀝青材CODE,
                // 基層２ 名称
                基層2_名称CODE = 舗装詳細Edm.基層2_名称CODE,
                // 基層２ 厚さ
                基層2_厚 = 舗装詳細Edm.基層2_厚,
                // 基層２ 転圧回数
                基層2_転圧回数 = 舗装詳細Edm.基層2_転圧回数,
                // 基層２ 瀝青材
                基層2_瀝青材CODE = 舗装詳細Edm.基層2_瀝青材CODE,
                // 基層３ 名称
                基層3_名称CODE = 舗装詳細Edm.基層3_名称CODE,
                // 基層３ 厚さ
                基層3_厚 = 舗装詳細Edm.基層3_厚,
                // 基層３ 転圧回数
                基層3_転圧回数 = 舗装詳細Edm.基層3_転圧回数,
                // 基層３ 瀝青材
                基層3_瀝青材CODE = 舗装詳細Edm.基層3_瀝青材CODE,
                // 基層４ 名称
                基層4_名称CODE = 舗装詳細Edm.基層4_名称CODE,
                // 基層４ 厚さ
                基層4_厚 = 舗装詳細Edm.基層4_厚,
                // 基層４ 転圧回数
                基層4_転圧回数 = 舗装詳細Edm.基層4_転圧回数,
                // 基層４ 瀝青材
                基層4_瀝青材CODE = 舗装詳細Edm.基層4_瀝青材CODE,
                // 路盤１ 名称
                路盤1_名称CODE = 舗装詳細Edm.路盤1_名称CODE,
                // 路盤１ 厚さ
                路盤1_厚 = 舗装詳細Edm.路盤1_厚,
                // 路盤１ 転圧回数
                路盤1_転圧回数 = 舗装詳細Edm.路盤1_転圧回数,
                // 路盤１ 瀝青材
                路盤1_瀝青材CODE = 舗装詳細Edm.路盤1_瀝青材CODE,
                // 路盤２ 名称
                路盤2_名称CODE = 舗装詳細Edm.路盤2_名称CODE,
                // 路盤２ 厚さ
                路盤2_厚 = 舗装詳細Edm.路盤2_厚,
                // 路盤２ 転圧回数
                路盤2_転圧回数 = 舗装詳細Edm.路盤2_転圧回数,
                // 路盤２ 瀝青材
                路盤2_瀝青材CODE = 舗装詳細Edm.路盤2_瀝青材CODE,
                // 路盤３ 名称
                路盤3_名称CODE = 舗装詳細Edm.路盤3_名称CODE,
                // 路盤３ 厚さ
                路盤3_厚 = 舗装詳細Edm.路盤3_厚,
                // 路盤３ 転圧回数
                路盤3_転圧回数 = 舗装詳細Edm.路盤3_転圧回数,
                // 路盤３ 瀝青材
                路盤3_瀝青材CODE = 舗装詳細Edm.路盤3_瀝青材CODE,
                // 路盤４ 名称
                路盤4_名称CODE = 舗装詳細Edm.路盤4_名称CODE,
                // 路盤４ 厚さ
                路盤4_厚 = 舗装詳細Edm.路盤4_厚,
                // 路盤４ 転圧回数
                路盤4_転圧回数 = 舗装詳細Edm.路盤4_転圧回数,
                // 路盤４ 瀝青材
                路盤4_瀝青材CODE = 舗装詳細Edm.路盤4_瀝青材CODE,
            };
        }

        /// <summary>
        /// 登録チェック
        /// </summary>
        /// <param name="地区名">地区名</param>
        /// <param name="舗装識別番号">舗装識別番号</param>
        /// <returns>存在判定</returns>
        public bool 登録チェック(string 地区名, string 舗装識別番号)
        {
            // A structure counts as registered when both district name and identification number
            // match; this is the key that 更新 uses to find the ID.
            return CacheDataStore.舗装構成List.Any(a => a.地区名.Equals(地区名) && a.識別番号.Equals(舗装識別番号));
        }

        /// <summary>
        /// 新規登録
        /// </summary>
        /// <param name="vm">画面情報</param>
        public void 新規登録(舗装構成ViewModel vm)
        {
            // The district name row is passed to the Dao only when the cached district list lacks
            // this name; otherwise null is passed, so a district already listed is not sent again.
            if (CacheDataStore.舗装構成地区名List.Any(a => a.地区名.Equals(vm.地区名)))
            {
                // New records are built with id 0, the default, so the header and detail rows
                // carry no assigned ID when handed to Insert.
                _舗装構成Dao.Insert(Create舗装構成EntityDataModel(vm)
                                  , Create舗装構成詳細EntityDataModel(vm)
                                  , null);
            }
            else
            {
                _舗装構成Dao.Insert(Create舗装構成EntityDataModel(vm)
                                  , Create舗装構成詳細EntityDataModel(vm)
                                  , Create舗装構成地区名EntityDataModel(vm));
            }
            // 登録チェック reads the cache, so it is reloaded for the next save to find this row.
            CacheDataStore.ReLoad舗装構成DataList();
        }

        /// <summary>
        /// 舗装構成地区名EntityDataModel作成
        /// </summary>
        /// <param name="vm">画面表示されている情報</param>
        /// <returns>舗装構成地区名</returns>
        private 舗装構成地区名EntityDataModel Create舗装構成地区名EntityDataModel(舗装構成ViewModel vm)
        {
            return new 舗装構成地区名EntityDataModel()
            {
                地区名 = vm.地区名
            };
        }

        /// <summary>
        /// 舗装構成EntityDataModel作成
        /// </summary>
        /// <param name="vm">画面情報</param>
        /// <param name="id">ID</param>
        /// <returns>作成したEntityDataModel</returns>
        private Model.EntityDataModel.舗装構成.舗装構成EntityDataModel Create舗装構成EntityDataModel(舗装構成ViewModel vm, int id = 0)
        {
            // 歩車道区分 is written as 0 only when the sidewalk flag is set; otherwise it is 1, even if
            // neither flag is checked.
            return new Model.EntityDataModel.舗装構成.舗装構成EntityDataModel
            {
                ID = id,
                地区名 = vm.地区名,
                舗装名称 = vm.舗装名称,
                識別番号 = vm.舗装識別番号,
                歩車道区分 = vm.歩車道区分_歩道 ? 0 : 1
            };
        }

        /// <summary>
        /// 舗装構成詳細EntityDataModel作成
        /// </summary>
        /// <param name="vm">画面情報</param>
        /// <param name="id">ID</param>
        /// <returns>作成したEntityDataModel</returns>
        private List<Model.EntityDataModel.舗装構成.舗装構成詳細EntityDataModel> Create舗装構成詳細EntityDataModel(舗装構成ViewModel vm, int id = 0)
        {
            // The 種別CODE values 0 to 4 here must match those read in CreateViewModel, or saved
            // sections load into the wrong place.
            return new List<Model.EntityDataModel.舗装構成.舗装構成詳細EntityDataModel>()
            {
                舗装構成DataModelConvertToEdm(vm.舗装構成_本復旧, 0, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_仮復旧_路盤先行なし, 1, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_仮復旧_路盤先行あり, 2, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_委託復旧, 3, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_現況舗装, 4, id)
            };
        }

        /// <summary>
        /// 舗装構成DataModelを舗装構成EntityDataModelへ変換
        /// </summary>
        /// <param name="dm">画面情報</param>
        /// <param name="種別CODE">種別</param>
        /// <param name="id">ID</param>
        /// <returns>設定したEntityDataModel</returns>
        private Model.EntityDataModel.舗装構成.舗装構成詳細EntityDataModel 舗装構成DataModelConvertToEdm(舗装構成DataModel dm, int 種別CODE, int id)
        {
            // Every layer field is copied as is; a null dm would throw, so each ViewModel section
            // must be non-null, as CreateViewModel provides.
            return new Model.EntityDataModel.舗装構成.舗装構成詳細EntityDataModel
            {
                // 舗装構成ID
                舗装構成ID = id,
                // 種別CODE
                種別CODE = 種別CODE,
                // 表層１ 名称
                表層1_名称CODE = dm.表層1_名称CODE,
                // 表層１ 厚さ
                表層1_厚 = dm.表層1_厚,
                // 表層１ 転圧回数
                表層1_転圧回数 = dm.表層1_転圧回数,
                // 表層１ 瀝青材
                表層1_瀝青材CODE = dm.表層1_瀝青材CODE,
                // 表層２ 名称
                表層2_名称CODE = dm.表層2_名称CODE,
                // 表層２ 厚さ
                表層2_厚 = dm.表層2_厚,
                // 表層２ 転圧回数
                表層2_転圧回数 = dm.表層2_転圧回数,
                // 表層２ 瀝青材
                表層2_瀝青材CODE = dm.表層2_瀝青材CODE,
                // 基層１ 名称
                基層1_名称CODE = dm.基層1_名称CODE,
                // 基層１ 厚さ
                基層1_厚 = dm.基層1_厚,
                // 基層１ 転圧回数
                基層1_転圧回数 = dm.基層1_転圧回数,
                // 基層１ 瀝青材
                基層1_瀝青材CODE = dm.基層1_瀝青材CODE,
                // 基層２ 名称
                基層2_名称CODE = dm.基層2_名称CODE,
                // 基層２ 厚さ
                基層2_厚 = dm.基層2_厚,
                // 基層２ 転圧回数
                基層2_転圧回数 = dm.基層2_転圧回数,
                // 基層２ 瀝青材
                基層2_瀝青材CODE = dm.基層2_瀝青材CODE,
                // 基層３ 名称
                基層3_名称CODE = dm.基層3_名称CODE,
                // 基層３ 厚さ
                基層3_厚 = dm.基層3_厚,
                // 基層３ 転圧回数
                基層3_転圧回数 = dm.基層3_転圧回数,
                // 基層３ 瀝青材
                基層3_瀝青材CODE = dm.基層3_瀝青材CODE,
                // 基層４ 名称
                基層4_名称CODE = dm.基層4_名称CODE,
                // 基層４ 厚さ
                基層4_厚 = dm.基層4_厚,
                // 基層４ 転圧回数
                基層4_転圧回数 = dm.基層4_転圧回数,
                // 基層４ 瀝青材
                基層4_瀝青材CODE = dm.基層4_瀝青材CODE,
                // 路盤１ 名称
                路盤1_名称CODE = dm.路盤1_名称CODE,
                // 路盤１ 厚さ
                路盤1_厚 = dm.路盤1_厚,
                // 路盤１ 転圧回数
                路盤1_転圧回数 = dm.路盤1_転圧回数,
                // 路盤１ 瀝青材
                路盤1_瀝青材CODE = dm.路盤1_瀝青材CODE,
                // 路盤２ 名称
                路盤2_名称CODE = dm.路盤2_名称CODE,
                // 路盤２ 厚さ
                路盤2_厚 = dm.路盤2_厚,
                // 路盤２ 転圧回数
                路盤2_転圧回数 = dm.路盤2_転圧回数,
                // 路盤２ 瀝青材
                路盤2_瀝青材CODE = dm.路盤2_瀝青材CODE,
                // 路盤３ 名称
                路盤3_名称CODE = dm.路盤3_名称CODE,
                // 路盤３ 厚さ
                路盤3_厚 = dm.路盤3_厚,
                // 路盤３ 転圧回数
                路盤3_転圧回数 = dm.路盤3_転圧回数,
                // 路盤３ 瀝青材
                路盤3_瀝青材CODE = dm.路盤3_瀝青材CODE,
                // 路盤４ 名称
                路盤4_名称CODE = dm.路盤4_名称CODE,
                // 路盤４ 厚さ
                路盤4_厚 = dm.路盤4_厚,
                // 路盤４ 転圧回数
                路盤4_転圧回数 = dm.路盤4_転圧回数,
                // 路盤４ 瀝青材
                路盤4_瀝青材CODE = dm.路盤4_瀝青材CODE,
            };
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="vm">画面情報</param>
        public void 更新(舗装構成ViewModel vm)
        {
            // The district name and identification number together pick the record; First throws
            // if the pair is absent from the cached list, so callers are expected to have
            // confirmed it exists, for example through 登録チェック.
            var id = CacheDataStore.舗装構成List.Where(a => a.地区名.Equals(vm.地区名)).Where(a => a.識別番号.Equals(vm.舗装識別番号)).Select(a => a.ID).First();

            // The same id is stamped on the header and on all five detail rows, so every pavement
            // type for this structure is rewritten together.
            _舗装構成Dao.Update(Create舗装構成EntityDataModel(vm, id)
                              , Create舗装構成詳細EntityDataModel(vm, id));
            CacheDataStore.ReLoad舗装構成DataList();
        }
    }
}
