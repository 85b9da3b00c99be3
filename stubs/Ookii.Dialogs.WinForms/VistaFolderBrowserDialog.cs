// Stand-in for Ookii.Dialogs.WinForms.VistaFolderBrowserDialog: the members 入力画面Service.データを開く
// uses, handing on to WinForms' FolderBrowserDialog.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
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
                // Mono's dialog finds SelectedPath only below a folder its tree already shows (the home
                // folder), so once it is up its tree is opened from My Computer down to SelectedPath.
                EventHandler open = null;
                open = (s, e) =>
                {
                    Application.Idle -= open;
                    var path = Path.GetFullPath(SelectedPath.Replace('\\', '/')).TrimEnd('/') + "/";
                    var tree = Application.OpenForms.Cast<Form>().Last().Controls.OfType<TreeView>().First();
                    for (var node = tree.Nodes[0]; node != null; node = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag is string t && (t == "MyComputer://" || path.StartsWith(t.TrimEnd('/') + "/"))))
                    {
                        tree.SelectedNode = tree.TopNode = node;
                        node.Expand();
                    }
                };
                Application.Idle += open;
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
