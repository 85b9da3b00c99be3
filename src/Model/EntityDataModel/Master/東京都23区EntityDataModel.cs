namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    /// <summary>
    /// Ward master. 下水道事務所ID is a string here, while 下水道事務所EntityDataModel.ID is an int, so convert
    /// the type before joining them.
    /// </summary>
    public class 東京都23区EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// CODE
        /// </summary>
        public string CODE { get; set; }
        /// <summary>
        /// NAME
        /// </summary>
        public string NAME { get; set; }
        /// <summary>
        /// 下水道事務所ID
        /// </summary>
        public string 下水道事務所ID { get; set; }
    }
}
