/*
 * Holds the save dialog's CSV-or-all-files filter and shows modal message boxes: errors with a
 * hand icon under the Error caption, other messages with an asterisk and the given caption.
 */
using System.Windows.Forms;

namespace HartProcessVariablePlugin.LogFile
{
    class FileInfoMsg
    {
        public readonly string filter ="csv files (*.csv)|*.csv|All files (*.*)|*.*";
        public void ErrorMessage(string error, PluginGui view)
        {
            MessageBox.Show(error, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public void SuccessfulMessage(string message, string header, PluginGui view)
        {
            MessageBox.Show(message, header, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }     
    }
}
