namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    /// <summary>
    /// Details for one input covering the pit, lateral pipe and main pipe. The int CODE fields
    /// default to 0 and the dimensions are strings, default null.
    /// </summary>
    public class 桝取本詳細EntityDataModel
    {
        /// <summary>入力情報ID</summary>
        public string 入力情報ID { get; set; } = null;

        /// <summary>
        ///     施工単価使用CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      施工単価使用
        /// </summary>
        public int 施工単価使用CODE { get; set; }

        /// <summary>
        ///     既設取付管CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      既設取付管
        /// </summary>
        public int 既設取付管CODE { get; set; }

        /// <summary>
        ///     新設取付管CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      新設取付管
        /// </summary>
        public int 新設取付管CODE { get; set; }

        /// <summary>占用延長</summary>
        public string 占用延長 { get; set; } = null;

        #region 桝 ----------------------------------------------------------

        /// <summary>
        ///     桝_単価区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_単価区分
        /// </summary>
        public int 桝_単価区分CODE { get; set; }

        /// <summary>
        ///     桝_施工区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_施工区分
        /// </summary>
        public int 桝_施工区分CODE { get; set; }

        /// <summary>
        ///     桝_発生土処分方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_発生土処分方法
        /// </summary>
        public int 桝_発生土処分方法CODE { get; set; }

        /// <summary>
        ///     桝_改良土運搬方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_改良土運搬方法
        /// </summary>
        public int 桝_改良土運搬方法CODE { get; set; }

        /// <summary>
        ///     桝_復旧タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_復旧タイプ
        /// </summary>
        public int 桝_復旧タイプCODE { get; set; }

        /// <summary>
        ///     桝_山留タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_山留タイプ
        /// </summary>
        public int 桝_山留タイプCODE { get; set; }

        /// <summary>桝_掘削幅</summary>
        public string 桝_掘削幅 { get; set; } = null;

        /// <summary>
        ///     桝_新設桝CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_新設桝
        /// </summary>
        public int 桝_新設桝CODE { get; set; }

        /// <summary>
        ///     桝_新設桝蓋CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_新設桝蓋
        /// </summary>
        public int 桝_新設桝蓋CODE { get; set; }

        /// <summary>
        ///     桝_既設桝CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_既設桝
        /// </summary>
        public int 桝_既設桝CODE { get; set; }

        /// <summary>
        ///     桝_既設桝蓋CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      桝_既設桝蓋
        /// </summary>
        public int 桝_既設桝蓋CODE { get; set; }

        /// <summary><para>桝_桝深</para></summary>
        public string 桝_桝深 { get; set; } = null;

        /// <summary><para>桝_新設基礎延長</para></summary>
        public string 桝_新設基礎延長 { get; set; } = null;

        /// <summary><para>桝_新設基礎幅</para></summary>
        public string 桝_新設基礎幅 { get; set; } = null;

        #endregion

        #region 取付管 -----------------------------------------------------------

        /// <summary>
        ///     取付管_単価区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      取付管_単価区分
        /// </summary>
        public int 取付管_単価区分CODE { get; set; }

        /// <summary>
        ///     取付管_施工区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      取付管_施工区分
        /// </summary>
        public int 取付管_施工区分CODE { get; set; }

        /// <summary>
        ///     取付管_発生土処分方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      取付管_発生土処分方法
        /// </summary>
        public int 取付管_発生土処分方法CODE { get; set; }

        /// <summary>
        ///     取付管_改良土運搬方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      取付管_改良土運搬方法
        /// </summary>
        public int 取付管_改良土運搬方法CODE { get; set; }

        /// <summary>
        ///     取付管_復旧タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      取付管_復旧タイプ
        /// </summary>
        public int 取付管_復旧タイプCODE { get; set; }

        /// <summary>
        ///     取付管_山留タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      取付管_山留タイプ
        /// </summary>
        public int 取付管_山留タイプCODE { get; set; }

        /// <summary>
        ///     取付管_掘削幅 API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 取付管_掘削幅
        /// </summary>
        public string 取付管_掘削幅 { get; set; } = null;

        #endregion

        #region 本管 // 選択されていない場合、0が入ります

        /// <summary>
        ///     本管_単価区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_単価区分
        /// </summary>
        public int 本管_単価区分CODE { get; set; }

        /// <summary>
        ///     本管_施工区分CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_施工区分
        /// </summary>
        public int 本管_施工区分CODE { get; set; }

        /// <summary>
        ///     本管_発生土処分方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_発生土処分方法
        /// </summary>
        public int 本管_発生土処分方法CODE { get; set; }

        /// <summary>
        ///     本管_改良土運搬方法CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_改良土運搬方法
        /// </summary>
        public int 本管_改良土運搬方法CODE { get; set; }

        /// <summary>
        ///     本管_復旧タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_復旧タイプ
        /// </summary>
        public int 本管_復旧タイプCODE { get; set; }

        /// <summary>
        ///     本管_山留タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_山留タイプ
        /// </summary>
        public int 本管_山留タイプCODE { get; set; }

        /// <summary>
        ///     本管_掘削幅 API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 本管_掘削幅
        /// </summary>
        public string 本管_掘削幅 { get; set; } = null;

        /// <summary>
        ///     本管_既設本管CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 本管_既設本管
        /// </summary>
        public int 本管_既設本管CODE { get; internal set; }

        /// <summary>
        ///     本管_新設本管CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード 本管_新設本管
        /// </summary>
        public int 本管_新設本管CODE { get; internal set; }

        /// <summary>
        ///     本管_基礎掘削CODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_基礎掘削
        /// </summary>
        public int 本管_基礎掘削CODE { get; set; }

        /// <summary>本管_補修延長</summary>
        public string 本管_補修延長 { get; set; } = null;

        /// <summary>
        ///     本管_基礎工タイプCODE API
        ///     挿入：必要な時に自動で
        ///     取り出し：必要な時に手動で
        ///     テーブル設計書::コード CODE      本管_基礎工タイプ
        /// </summary>
        public int 本管_基礎工タイプCODE { get; set; }

        #endregion
    }
}
