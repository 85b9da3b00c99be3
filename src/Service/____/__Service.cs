using OfficeOpenXml.Core.ExcelPackage;
using 精算システム_維持補修.Service.ApplicationFile.デバッグ用ログ;
using 精算システム_維持補修.Util.Extension;
using exSQL;
using 精算システム_維持補修.Dao.Common;
using 精算システム_維持補修.Dao.汎用;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Util;
using System.Security.Cryptography;
using System.Windows.Forms;
using 精算システム_維持補修.Service.Print;
using 精算システム_維持補修.Dao.Base;
using 精算システム_維持補修.Service;
using 精算システム_維持補修.BrowserControl.独自選択;
using static OfficeOpenXml.ExcelErrorValue;
using 精算システム_維持補修.ボタンイベント;
using 精算システム_維持補修.Dao.工区;
using 精算システム_維持補修.Service.集計;
using H12設計単価マスタ;
using 精算システム_維持補修.Service.入力画面.工種階層グループ化;

namespace 精算システム_維持補修.Service.保存選択
{
    /// <summary>
    /// Declares no members, so everything it offers is inherited from BaseService.
    /// </summary>
    public class 保存Service : BaseService
    {

    }
}
