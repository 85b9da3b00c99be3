/*
 * Tag object that, per its own doc comment, is used as a ComboBox value in the input list. It
 * records a key, a calculation type, a level (大, 中 or 小項目), a title and a row count. It also holds
 * either a 桝取本 sub-item or a 陥没調査ID, depending on which of its three constructors filled it.
 */
using System;

namespace 精算システム_維持補修.Model.ViewModel.入力画面.Tag
{
    /// <summary>
    /// 入力ListViewModelのComboBoxの値に使用
    /// </summary>
    /// <remarks>
    ///   Level項目の値を、ENUMにて定義
    /// </remarks>
    public class 入力ListViewTag
    {
        public string Key { get; set; }

        public Const.CommonConst.計算タイプ Type { get; set; }

        /// <summary> 大、中、小項目 </summary>
        public           LevelEnum Level      { get; set; }
        public enum LevelEnum
        {
            大項目   = 0,
            中項目   = 1,
            小項目   = 2,
        }
        /// <summary> 大、中、小項目の列数 </summary>
        public int    LevelRowNum { get; set; }
        public string Title       { get; set; }

        public 桝取本_中項目Enum 桝取本_中項目 { get; set; }

        public enum 桝取本_中項目Enum
        {
            桝   = 0,
            取付管 = 1,
            本管   = 2,
        }
        /// <summary>
        /// When omitted, 桝取本_中項目 defaults to 桝 and LevelRowNum to 0, and 陥没調査ID stays null. A fifth
        /// argument that is an int picks this overload, while a string picks the next one.
        /// </summary>
        public 入力ListViewTag(string key, Const.CommonConst.計算タイプ type, LevelEnum level, string title, int levelRowNum = 0, 桝取本_中項目Enum enum桝取本_中項目 = 桝取本_中項目Enum.桝)
        {
            Key           = key;
            Type          = type;
            Level         = level;
            Title         = title;
            LevelRowNum   = levelRowNum;
            桝取本_中項目 = enum桝取本_中項目;
        }
        /// <summary>
        /// Sets 陥没調査ID and leaves 桝取本_中項目 at its enum default 桝 (0).
        /// </summary>
        public 入力ListViewTag(string key, Const.CommonConst.計算タイプ type, LevelEnum level, string title, string id陥没調査, int levelRowNum = 0)
        {
            Key           = key;
            Type          = type;
            Level         = level;
            Title         = title;
            LevelRowNum   = levelRowNum;
            陥没調査ID    = id陥没調査;
        }

        /// <summary>
        /// Sets only Key. Type and Level keep their enums' zero value, so Level is 大項目; Title and
        /// 陥没調査ID stay null and LevelRowNum stays 0.
        /// </summary>
        public 入力ListViewTag(string key)
        {
            Key = key;
        }

        public string 陥没調査ID { get; set; }
    }
}
