/*
 * Empty serializable base class shared by several screen view models.
 */
using System;

namespace 精算システム_維持補修.Model
{
    /// <summary>
    /// 基底クラス
    /// </summary>
    [Serializable]
    public class BaseViewModel
    {
        public BaseViewModel()
        {
        }
    }
}
