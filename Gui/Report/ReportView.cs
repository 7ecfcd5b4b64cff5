/*
 * Turns report sections into indented name/value lines in the text box and prints those lines page
 * by page. Setting ReportSections rebuilds the whole text. The print button copies the text box
 * lines into _printLines before the preview dialog runs the print document, and _printedLines
 * carries over between page calls so each page resumes where the last stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ApplicationCore.Report;
using DevExpress.XtraEditors;
using InterfacesLib;

namespace Gui.Report
{
    /// <summary>
    /// Shows the report, one section per plugin with its name/value lines, and prints it.
    /// </summary>
    internal partial class ReportView : XtraForm, IReportView
    {
        private string[] _printLines = new string[0];
        private int _printedLines;

        public ReportView()
        {
            InitializeComponent();
        }

        public List<ReportSection> ReportSections
        {
            set
            {
                var text = new StringBuilder();
                foreach (ReportSection section in value)
                {
                    // A plug-in that hands back no section (a default one) leaves no blank lines.
                    if (string.IsNullOrEmpty(section.SectionName) && (section.Values == null || section.Values.Count == 0))
                        continue;
                    text.AppendLine(section.SectionName);
                    // A section with a name but null Values still gets its heading and a blank
                    // line.
                    foreach (ReportElement element in section.Values ?? new List<ReportElement>())
                    {
                        text.AppendLine("    " + element.Name + ": " + element.Value);
                    }
                    text.AppendLine();
                }
                txtReport.Text = text.ToString();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            _printLines = txtReport.Lines;
            _printedLines = 0;
            printPreviewDialog.ShowDialog(this);
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each new run of the document, such as the preview and then a print from it, starts
            // again at the first line.
            _printedLines = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            float lineHeight = txtReport.Font.GetHeight(e.Graphics);
            // A line is drawn only if it fits wholly above the bottom margin: a 700-unit margin
            // area with 16-unit lines holds 43 lines (43 × 16 = 688), and the 44th goes to the
            // next page.
            while (_printedLines < _printLines.Length && y + lineHeight <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(_printLines[_printedLines], txtReport.Font, Brushes.Black, e.MarginBounds.Left, y);
                y += lineHeight;
                _printedLines++;
            }
            e.HasMorePages = _printedLines < _printLines.Length;
        }
    }
}
