using System.Windows.Forms;

namespace Raport2
{
    /// <summary>
    /// The program's message box: shows the standard Windows Forms message box.
    /// </summary>
    public static class MessageBox
    {
        public static DialogResult Show(string text)
        {
            return System.Windows.Forms.MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
