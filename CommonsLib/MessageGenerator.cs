/*
 * Static helpers, with no shared state, that show message boxes and record exceptions. An error
 * box takes its caption from the exception's type name; logging writes a sortable local time, the
 * source and the full exception text to the trace and appends the same line to a log file in the
 * temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CommonsLib
{
    /// <summary>
    /// The one place where the program shows messages to the user and logs failures.
    /// </summary>
    public static class MessageGenerator
    {
        public static DialogResult DisplayMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult DisplayMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A null owner falls back to the ownerless overload, so callers without a window may
            // pass null.
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult DisplayErrorMessage(Exception exception)
        {
            return MessageBox.Show(exception.Message, exception.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Writes the exception with its source to the trace and to %TEMP%\Raport2.log.</summary>
        public static void LogExceptionMessage(Exception exception, string source)
        {
            string line = string.Format("{0:s} [{1}] {2}", DateTime.Now, source, exception);
            Trace.WriteLine(line);
            // Only an IOException from the append is swallowed; the trace line is already written
            // by then.
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "Raport2.log"), line + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
