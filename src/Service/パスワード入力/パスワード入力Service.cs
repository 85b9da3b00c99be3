/*
 * Checks an entered password against AppConfig.ソフト起動パスワード_半角, returning false for null or empty
 * input. Only the entered text is lowered with ToLowerInvariant; the config value is compared as
 * stored.
 */
using System;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Model.ViewModel.単価の選択.Tag;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.パスワード入力
{
    public class パスワード入力Service:BaseService
    {
        public bool Authentication(Model.ViewModel.パスワード入力.パスワード入力ViewModel ViewModel)
        {
            if (string.IsNullOrEmpty(ViewModel.Password))
            {
                return false;
            }

            // パスワード一致
            if (ViewModel.Password.ToLowerInvariant().Equals(AppConfig.ソフト起動パスワード_半角))
            {
                return true;
            }

            return false;
        }
    }
}
