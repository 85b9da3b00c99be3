/*
 * Declares an empty service class deriving from BaseService, so it carries only what BaseService
 * supplies.
 */
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Util;
using System.Security.Cryptography;
using System.Windows.Forms;
using 精算システム_維持補修.Service;
using static OfficeOpenXml.ExcelErrorValue;
using 精算システム_維持補修.Service.集計;

namespace 精算システム_維持補修.Service.保存選択
{
    public class 保存Service : BaseService
    {

    }
}
