namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{

    /// <summary>
    /// Each 舗装集計_ class below extends its ViewModel data model only by adding the parent 舗装集計入力ID,
    /// so grid rows can be stored under one tally header.
    /// </summary>
    [System.Serializable]
    public class 舗装集計_仮復旧面積EntityDataModel : ViewModel.舗装集計入力.舗装集計入力_仮復旧面積DataModel
    {
        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; }
    }
    /// <summary>
    /// Same pattern: a view model row plus the parent tally ID.
    /// </summary>
    [System.Serializable]
    public class 舗装集計_舗装復旧EntityDataModel : ViewModel.舗装集計入力.舗装集計入力_舗装復旧DataModel
    {
        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; }
    }
    /// <summary>
    /// Same pattern, for the gutter-area rows.
    /// </summary>
    [System.Serializable]
    public class 舗装集計_街きょ面積EntityDataModel : ViewModel.舗装集計入力.舗装集計入力_街きょ面積DataModel
    {
        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; }
    }
    /// <summary>
    /// Same pattern, for the roadbed-restoration rows.
    /// </summary>
    [System.Serializable]
    public class 舗装集計_路盤復旧EntityDataModel : ViewModel.舗装集計入力.舗装集計入力_路盤復旧DataModel
    {
        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; }
    }
    /// <summary>
    /// Same pattern, for the additional work-type rows.
    /// </summary>
    [System.Serializable]
    public class 舗装集計_追加工種EntityDataModel : ViewModel.舗装集計入力.舗装集計入力_追加工種DataModel
    {
        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; }
    }
    /// <summary>
    /// Same pattern, for the related repair-work rows.
    /// </summary>
    [System.Serializable]
    public class 舗装集計_関連補修工事EntityDataModel : ViewModel.舗装集計入力.舗装集計入力_関連補修工事DataModel {

        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; }
    }

    /// <summary>
    /// Header for one pavement tally input. Child rows refer back to it by 舗装集計入力ID, which starts
    /// as null until it is assigned.
    /// </summary>
    [System.Serializable]
    public class 舗装集計入力EntityDataModel
    {

        /// <summary>
        ///     舗装集計入力ID API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 舗装集計入力
        /// </summary>
        public string 舗装集計入力ID { get; set; } = null;

        /// <summary>
        ///     入力情報ID API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に自動で
        ///     テーブル設計書::コード 入力情報ID
        /// </summary>
        public string 入力情報ID { get; set; } = null;

        /// <summary>
        ///     備考 API
        ///     挿入：ReoDataﾃｰﾌﾞﾙの該当列を参照
        ///     取り出し：ReoDataﾃｰﾌﾞﾙの該当列に入れる
        ///     テーブル設計書::コード 備考
        /// </summary>
        public string 備考 { get; set; } = null;

        /// <summary>
        ///     単価区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      単価区分
        /// </summary>
        public int 単価区分CODE { get; set; }

        /// <summary>
        ///     施工区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      施工区分
        /// </summary>
        public int 施工区分CODE { get; set; }

        /// <summary>
        ///     復旧タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      復旧タイプ
        /// </summary>
        public int 復旧タイプCODE { get; set; }

        /// <summary>
        ///     自己負担率 API
        ///     挿入：舗装集計入力Save SQLより
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 自己負担率
        /// </summary>
        public string 自己負担率 { get; set; }

        /// <summary>
        ///     発生土処分方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      発生土処分方法
        /// </summary>
        public int 発生土処分方法CODE { get; set; }

        /// <summary>
        ///     改良土運搬方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      改良土運搬方法
        /// </summary>
        public int 改良土運搬方法CODE { get; set; }

        /// <summary>
        ///     並び順 API
        ///     挿入：copyAPI SQLより
        ///     テーブル設計書::コード 並び順
        /// </summary>
        public int 並び順 { get; set; }

        /// <summary>
        ///     舗装構成ID API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に自動で
        ///     テーブル設計書::コード 舗装構成ID
        /// </summary>
        public string 舗装構成ID { get; set; } = null;
    }
}
