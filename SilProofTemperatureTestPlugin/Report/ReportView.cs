/*
 * Shows an HTML report in an embedded browser and keeps the same string in a field, so printing
 * and PDF export work from that string rather than from the browser. SetHtml stores it, then
 * displays it; until SetHtml is called, both buttons act on an empty string. Printing writes the
 * string to a temporary file and hands it to the shell, while export passes it to the converter.
 */
using System;
using System.Windows.Forms;
using Html2PdfConverter;
using System.IO;

namespace SilProofTemperatureTestPlugin.Report
{
	public partial class ReportView : Form, IReportView
	{
		// The report as handed in: Mono's WebBrowser has no engine, so its DocumentText stays empty.
		private string html = string.Empty;

		public ReportView()
		{
			InitializeComponent();

			btnPrint.Click += BtnPrintOnClick;

			btnSaveToPdf.Click += BtnSaveToPdfOnClick;
		}

		private void BtnSaveToPdfOnClick(object sender, EventArgs eventArgs)
		{
			var saveFileDialog = new SaveFileDialog()
			{
				CheckPathExists = true,
				DefaultExt = "pdf",
				OverwritePrompt = true,
				AddExtension = true,
				Filter = "Portable Document Format(*.pdf)|*.*",
			};

			// Only Cancel stops here; any other result goes on to use FileName.
			if (saveFileDialog.ShowDialog() == DialogResult.Cancel) { return; }

			var converter = new Converter()
			{
				//Parametr CustomWkHtmlPageArgs wyświetla w nagłówku strony numer aktualny i numer wszystkich stron.
				CustomWkHtmlPageArgs = "--header-right \"Strona [page] z [toPage]\""
			};
			converter.GeneratePdf(html, null, saveFileDialog.FileName);
		}

		private static string PrepareFile(string html)
		{
			// The .html extension lets the shell choose the program that opens the file.
			var tmpFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
			File.WriteAllText(tmpFilePath, html);
			return tmpFilePath;
		}

		private void BtnPrintOnClick(object sender, EventArgs eventArgs)
		{
			try
			{
				var filePath = PrepareFile(html);

				var process = new System.Diagnostics.Process
				{
					StartInfo =
					{
						FileName = filePath,
						UseShellExecute = true,
						CreateNoWindow = false,
						WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
					}
				};

				// Errors from writing the file or starting it are caught below and shown in an
				// error box.
				process.Start();
			}
			catch (Exception exception)
			{
				MessageBoxShow(exception.Message, "Nie udało się otworzyć raportu");
			}
		}

		public void SetHtml(string html)
		{
			this.html = html;
			DisplayHtml(html);
		}

		public DialogResult MessageBoxShow(string message, string title)
		{
			return MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void DisplayHtml(string html)
		{
			webBrowser1.Navigate("about:blank");
			var doc = webBrowser1.Document;
			// If Document is null, nothing is written and only the refresh runs.
			if (doc != null)
				doc.OpenNew(false);
			if (doc != null)
				doc.Write(html);
			webBrowser1.Refresh();
		}
	}
}
