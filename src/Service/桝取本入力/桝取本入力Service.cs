/*
 * Saves the 桝取本入力 view model into the stored input data under a list-view tag's key, and supplies
 * option data for the screen's combo boxes. Most combo data comes from
 * ComboBoxUtil.ListConvertToDic with a code and true. The usage choice is a fixed two-entry
 * dictionary. The lid list is built from cached masters by mapping a 桝 ID to its name, then
 * reading that name's lid flags.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Util;
using System.Collections.Generic;

namespace 精算システム_維持補修.Service.桝取本入力
{
    public class 桝取本入力Service : BaseService
    {
        #region グループ名：データ保存

        /// <summary>
        /// データ保存
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="vm"></param>
        public void データ保存( 入力ListViewTag tag, 桝取本入力ViewModel vm )
        {
            var dic = DataStore.入力情報_保存データ呼出();
            // The indexer throws KeyNotFoundException when the tag's key is not already in the
            // stored dictionary, so saving needs an existing entry.
            var 入力ListViewModel = dic[tag.Key];
            // Only the 桝取本入力 part is replaced; the entry's other parts stay as they were loaded.
            入力ListViewModel.桝取本入力 = vm;

            // The updated entry is written back under the same key it was read from.
            DataStore.入力情報_保存( tag.Key, 入力ListViewModel );
        }
        #endregion

        public Dictionary<int, string> 施工単価使用ComboBoxData取得()
        {
            var result = new Dictionary<int, string>();

            // Key 0 maps to しない and key 1 to する.
            result.Add( 0, "しない" );
            result.Add( 1, "する" );

            return result;
        }

        /// <summary>
        /// 取付管_新設_施工単価使用するのComboBoxDataを生成
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> Select取付管新設_施工単価使用するComboBoxData()
        {
            return ComboBoxUtil.ListConvertToDic( "C006", true );
        }

        /// <summary>
        /// 取付管_新設_施工単価使用しないのComboBoxDataを生成
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> Select取付管新設_施工単価使用しないComboBoxData()
        {
            // This uses code C005, as do Select本管ComboBoxData, 本管_既設ComboBoxData取得 and
            // 本管_新設ComboBoxData取得, so all four return lists from the same code.
            return ComboBoxUtil.ListConvertToDic( "C005", true );
        }

        /// <summary>
        /// 本管既設のComboBoxDataを生成
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> Select本管ComboBoxData()
        {
            return ComboBoxUtil.ListConvertToDic( "C005", true );
        }

        /// <summary>
        /// 同時補修取付管のComboBoxData取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> Select同時補修取付管ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic( "C035", true );
        }

        /// <summary>
        /// 本管基礎掘削のComboBoxData取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> Select本管基礎掘削ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic( "C033", true );
        }

        /// <summary>
        /// 本管基礎タイプのComboBoxData取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> Select本管基礎タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic( "C034", true );
        }

        /// <summary>
        /// 本管_既設のComboBoxData取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 本管_既設ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic( "C005", true );
        }

        /// <summary>
        /// 本管_新設のComboBoxDataを取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 本管_新設ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic( "C005", true );
        }

        public List<string> Create桝蓋ComboBoxListData( int data, bool is既設 = false )
        {
            // An ID of -1 yields an empty list without touching the caches.
            if( data.Equals( -1 ) )
            {
                return new List<string>();
            }

            // For existing lids the ID is not consulted, and the two fixed options come without a
            // leading blank.
            if( is既設 )
            {
                return new List<string>() { "Co蓋", "鉄蓋" };
            }

            // First throws InvalidOperationException when no 桝 has this ID, or when the name has
            // no lid row on the next line.
            var 桝名称 = CacheDataStore.桝List.Where( a => a.ID.Equals( data ) ).First().名称;
            桝名称_桝蓋EntityDataModel 桝名称_桝蓋EntityDataModel = CacheDataStore.桝名称_桝蓋List.Where( a => a.桝名称.Equals( 桝名称 ) ).First();
            // The leading empty string offers a blank choice. The flags then add names in a fixed
            // order; for example, with only Co蓋フラグ and 鉄蓋_T25フラグ equal to 1, the result is "",
            // "Co蓋", "鉄蓋(T-25)".
            List<string> result = new List<string>() { "" };

            // Only a flag value of exactly 1 adds the option.
            if( 桝名称_桝蓋EntityDataModel.Co蓋フラグ.Equals( 1 ) )
            {
                result.Add( "Co蓋" );
            }

            if( 桝名称_桝蓋EntityDataModel.鉄蓋フラグ.Equals( 1 ) )
            {
                result.Add( "鉄蓋" );
            }

            if( 桝名称_桝蓋EntityDataModel.タイル蓋フラグ.Equals( 1 ) )
            {
                result.Add( "タイル蓋" );
            }

            if( 桝名称_桝蓋EntityDataModel.レンガ蓋フラグ.Equals( 1 ) )
            {
                result.Add( "レンガ蓋" );
            }

            if( 桝名称_桝蓋EntityDataModel.鉄蓋_T20フラグ.Equals( 1 ) )
            {
                result.Add( "鉄蓋(T-20)" );
            }

            if( 桝名称_桝蓋EntityDataModel.鉄蓋_T25フラグ.Equals( 1 ) )
            {
                result.Add( "鉄蓋(T-25)" );
            }

            return result;
        }
    }
}
