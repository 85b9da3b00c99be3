/*
 * Classifies a pavement code by taking the first CacheDataStore.舗装List entry whose コード equals it
 * and testing that entry's タイプ. An unknown code returns false.
 */
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {
        public static bool Is発生材(string 舗装CODE)
        {
            if (string.IsNullOrWhiteSpace(舗装CODE))
            {
                return false;
            }

            var 舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装CODE)).FirstOrDefault();
            if (舗装==null) return false;
            // Requires an exact match on the whole type string.
            return 舗装.タイプ == "路盤発生材";
        }
        public static bool IsILB(string 名称CODE)
        {
            // A null code matches no entry, because Equals(null) is false, so it returns false
            // here.
            var ライナー舗装等 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            if (ライナー舗装等 == null) return false;
            if(名称CODE!=null) ライナー舗装等 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            if (string.IsNullOrWhiteSpace(ライナー舗装等.タイプ))
            {
                return false;
            }

            // This is a case-sensitive substring test: any タイプ containing "ILB" anywhere
            // qualifies.
            return ライナー舗装等.タイプ.Contains("ILB");
        }
        public static bool Is特B(string 名称CODE)
        {
            var ライナー舗装等 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            if (ライナー舗装等 == null) return false;
            if (名称CODE != null) ライナー舗装等 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            if (string.IsNullOrWhiteSpace(ライナー舗装等.タイプ))
            {
                return false;
            }
            // Uses the same substring test as IsILB, looking for "特B".
            return ライナー舗装等.タイプ.Contains("特B");
        }
    }
}
