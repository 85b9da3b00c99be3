namespace 精算システム_維持補修.Model.EntityDataModel.工事データ {
    /// <summary>
    /// One row per pit cross-section for an input. It shares most fields with the lateral-pipe
    /// section, but has a single 掘削深 instead of upstream and downstream depths.
    /// </summary>
    public class 桝断面EntityDataModel {
        /// <summary>
        ///     桝断面ID
        /// </summary>
        public string 桝断面ID { get; set; } = null;

        /// <summary>
        ///     入力情報ID
        /// </summary>
        public string 入力情報ID { get; set; } = null;

        /// <summary>
        ///     路面状況CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      路面状況
        /// </summary>
        public int 路面状況CODE { get; set; }

        /// <summary>
        ///     掘削延長
        /// </summary>
        public string 掘削延長 { get; set; } = null;

        /// <summary>
        ///     掘削幅
        /// </summary>
        public string 掘削幅 { get; set; } = null;

        /// <summary>
        ///     掘削深
        /// </summary>
        public string 掘削深 { get; set; } = null;

        /// <summary>
        ///     布設替管接続数
        /// </summary>
        public string 布設替管接続数 { get; set; } = null;

        /// <summary>
        ///     斜め切断タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      斜め切断タイプ
        /// </summary>
        public int 斜め切断タイプCODE { get; set; }

        /// <summary>
        ///     斜め切断厚
        /// </summary>
        public string 斜め切断厚 { get; set; } = null;

        /// <summary>
        ///     復旧タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      復旧タイプ
        /// </summary>
        public int 復旧タイプCODE { get; set; }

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
        ///     桝_裏管土量 API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 桝_裏管土量
        /// </summary>
        public string 桝_裏管土量 { get; set; } = null;

        /// <summary>
        ///     桝_接続口数 API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 桝_接続口数
        /// </summary>
        public string 桝_接続口数 { get; set; } = null;

        /// <summary>
        ///     桝_L型側溝_ブロックCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_L型側溝_ブロック
        /// </summary>
        public int 桝_L型側溝_ブロックCODE { get; set; }

        /// <summary>
        ///     幅
        /// </summary>
        public string 桝_L型側溝_幅 { get; set; } = null;

        /// <summary>
        ///     厚
        /// </summary>
        public string 桝_L型側溝_ブロック厚 { get; set; } = null;

        /// <summary>
        ///     桝_L型側溝_基礎Co厚
        /// </summary>
        public string 桝_L型側溝_基礎Co厚 { get; set; } = null;

        /// <summary>
        ///     桝_L型側溝_砕石厚
        /// </summary>
        public string 桝_L型側溝_砕石厚 { get; set; } = null;

        /// <summary>
        ///     桝_L型側溝_L形こわしCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_L型側溝_L形こわし
        /// </summary>
        public int 桝_L型側溝_L形こわしCODE { get; set; }

        /// <summary>
        ///     境界ブロック_ブロックCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      境界ブロック_ブロック
        /// </summary>
        public int 境界ブロック_ブロックCODE { get; set; }

        /// <summary>
        ///     境界ブロック_ブロック厚
        /// </summary>
        public string 境界ブロック_ブロック厚 { get; set; } = null;

        /// <summary>
        ///     境界ブロック_基礎Co厚
        /// </summary>
        public string 境界ブロック_基礎Co厚 { get; set; } = null;

        /// <summary>
        ///     境界ブロック_砕石厚
        /// </summary>
        public string 境界ブロック_砕石厚 { get; set; } = null;

        /// <summary>
        ///     境界ブロック_ブロック施工タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      境界ブロック_ブロック施工タイプ
        /// </summary>
        public int 境界ブロック_ブロック施工タイプCODE { get; set; }

        /// <summary>
        ///     特殊堀_幅
        /// </summary>
        public string 特殊堀_幅 { get; set; } = null;

        /// <summary>
        ///     特殊堀_高
        /// </summary>
        public string 特殊堀_高 { get; set; } = null;

        /// <summary>
        ///     特殊堀_備考
        /// </summary>
        public string 特殊堀_備考 { get; set; } = null;

        /// <summary>
        ///     共通_掘削埋戻_切断控除長
        /// </summary>
        public string 共通_掘削埋戻_切断控除長 { get; set; } = null;

        /// <summary>
        ///     共通_掘削埋戻_舗装控除面積
        /// </summary>
        public string 共通_掘削埋戻_舗装控除面積 { get; set; } = null;

        /// <summary>
        ///     共通_掘削埋戻_掘削路床控除量
        /// </summary>
        public string 共通_掘削埋戻_掘削路床控除量 { get; set; } = null;

        /// <summary>
        ///     共通_掘削埋戻_埋戻控除量
        /// </summary>
        public string 共通_掘削埋戻_埋戻控除量 { get; set; } = null;

        /// <summary>
        ///     布設替取付管
        /// </summary>
        public string 布設替取付管 { get; set; } = null;

        /// <summary>
        ///     並び順
        /// </summary>
        public int 並び順 { get; set; }

        /// <summary>
        ///     舗装構成ID
        /// </summary>
        public string 舗装構成ID { get; set; }
    }
}
