namespace SilProofTemperatureTestPlugin.Report
{
	partial class ReportView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportView));
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnSaveToPdf = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			resources.ApplyResources(this.webBrowser1, "webBrowser1");
			this.webBrowser1.AllowNavigation = false;
			this.webBrowser1.AllowWebBrowserDrop = false;
			this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScriptErrorsSuppressed = true;
			this.webBrowser1.WebBrowserShortcutsEnabled = false;
			// 
			// btnPrint
			// 
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.UseVisualStyleBackColor = true;
			// 
			// btnSaveToPdf
			// 
			resources.ApplyResources(this.btnSaveToPdf, "btnSaveToPdf");
			this.btnSaveToPdf.Name = "btnSaveToPdf";
			this.btnSaveToPdf.UseVisualStyleBackColor = true;
			// 
			// ReportView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSaveToPdf);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.webBrowser1);
			this.Name = "ReportView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnSaveToPdf;
	}
}
