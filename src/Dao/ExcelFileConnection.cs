/*
 * Prepares an Excel workbook for writing: the template from AppConfig.BaseExcelDirPath is copied
 * into the current 工事名 folder under AppConfig.DataDirPath, overwriting any earlier copy, and the
 * copy is opened as an EPPlus package.
 */
using System;
using System.IO;
using OfficeOpenXml;

namespace 精算システム_維持補修.Dao
{
  public class ExcelFileConnection : IDisposable
  {
    public string _OutPutFileName { get; set; }
    private string _BaseFileName { get; set; }
    public ExcelPackage Excel { get; set; }

    public ExcelFileConnection(string baseFileName, string outPutFileName = "")
    {
      // An empty or whitespace output name reuses the template's file name.
      if (string.IsNullOrWhiteSpace(outPutFileName))
      {
        outPutFileName = baseFileName;
      }

      this._BaseFileName = $@"{AppConfig.BaseExcelDirPath}{baseFileName}";
      this._OutPutFileName = $@"{AppConfig.DataDirPath}{AppConfig.工事名}\{outPutFileName}";

      if (File.Exists(this._BaseFileName))
      {
        File.Copy(this._BaseFileName, this._OutPutFileName, true);
      }
      else
      {
        throw new Exception($"テンプレートファイルが存在しません。 ファイル名：{baseFileName}");
      }

      this.Excel = new ExcelPackage(new FileInfo(this._OutPutFileName));
    }

    public void Dispose()
    {
      this.Excel.Dispose();
    }
  }
}
