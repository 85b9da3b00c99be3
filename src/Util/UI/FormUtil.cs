/*
 * Maximizes a form that is wider or taller than the primary screen's full bounds, and turns on
 * AutoScroll so any content outside the visible area can still be reached.
 */
using System.Windows.Forms;

namespace 精算システム_維持補修.Util.UI
{
    public static class FormUtil
    {
        public static void AdjustFormSize(this Form form)
        {
            var primaryScreen = System.Windows.Forms.Screen.PrimaryScreen;
            var maxWidth = primaryScreen.Bounds.Width;
            var maxHeight = primaryScreen.Bounds.Height;
            if (form.Width > maxWidth || form.Height > maxHeight)
            {
                form.WindowState = FormWindowState.Maximized;
            }
            form.AutoScroll = true;
        }
    }
}
