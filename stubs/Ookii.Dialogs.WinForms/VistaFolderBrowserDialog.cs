// Stand-in for Ookii.Dialogs.WinForms.VistaFolderBrowserDialog: the members 入力画面Service.データを開く
// uses, handing on to WinForms' FolderBrowserDialog.
using System.ComponentModel;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaFolderBrowserDialog : Component
    {
        public bool ShowNewFolderButton { get; set; } = true;
        public string Description { get; set; } = string.Empty;
        public string SelectedPath { get; set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { ShowNewFolderButton = ShowNewFolderButton, Description = Description, SelectedPath = SelectedPath })
            {
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
