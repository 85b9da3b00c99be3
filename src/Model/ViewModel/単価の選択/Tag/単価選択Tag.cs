/*
 * Bundles a 単価区分EntityDataModel record with its CIVILコード, 単価コード and 施工区分コード, all set by the
 * constructor and left writable afterwards.
 */
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Model.ViewModel.単価の選択.Tag
{
    public class 単価選択Tag
    {
        public 単価区分EntityDataModel data { get; set; }
        public string CIVILコード { get; set; }
        public string 単価コード { get; set; }
        public int 施工区分コード { get; set; }


        /// <summary>
        /// When only three arguments are passed, 施工区分コード is set to 99.
        /// </summary>
        public 単価選択Tag(単価区分EntityDataModel _data, string _CIVILコード, string _単価コード, int _施工区分コード = 99)
        {
            data = _data;
            CIVILコード = _CIVILコード;
            単価コード = _単価コード;
            施工区分コード = _施工区分コード;
        }
    }
}
