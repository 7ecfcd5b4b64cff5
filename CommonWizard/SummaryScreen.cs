using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonWizard
{
    /// <summary>
    /// The last screen of a test wizard: a summary text over a two-column table of results. A cell
    /// whose text starts with "!" holds a value out of tolerance: it is shown in red, without the
    /// mark.
    /// </summary>
    public partial class SummaryScreen : DevExpress.XtraEditors.XtraUserControl
    {
        private const string FailMark = "!";

        public SummaryScreen()
        {
            InitializeComponent();
        }

        public string Summary
        {
            get { return lblSummary.Text; }
            set { lblSummary.Text = value; }
        }

        public List<KeyValuePair<string, string>> Table
        {
            set
            {
                lvTable.BeginUpdate();
                lvTable.Items.Clear();
                if (value != null)
                {
                    foreach (var row in value)
                    {
                        var item = new ListViewItem { UseItemStyleForSubItems = false };
                        SetCell(item.SubItems[0], row.Key);
                        SetCell(item.SubItems.Add(string.Empty), row.Value);
                        lvTable.Items.Add(item);
                    }
                }
                lvTable.EndUpdate();
            }
        }

        private static void SetCell(ListViewItem.ListViewSubItem cell, string text)
        {
            text = text ?? string.Empty;
            bool failed = text.StartsWith(FailMark);
            cell.Text = failed ? text.Substring(FailMark.Length) : text;
            cell.ForeColor = failed ? Color.Red : SystemColors.WindowText;
        }

        private void lvTable_Resize(object sender, System.EventArgs e)
        {
            int width = lvTable.ClientSize.Width / 2;
            colKey.Width = width;
            colValue.Width = lvTable.ClientSize.Width - width;
        }
    }
}
