namespace MPCLinTablePlugin
{
	partial class PluginGui
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.userTableEditControl = new TableLinearisationControls.UserTableEditControl();
			this.plotView = new OxyPlot.WindowsForms.PlotView();
			this.userTableEditButtonsControl = new TableLinearisationControls.UserTableEditButtonsControl();
			this.SuspendLayout();
			// 
			// userTableEditControl
			// 
			this.userTableEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.userTableEditControl.LabelX = "X [%]";
			this.userTableEditControl.LabelY = "Y [%]";
			this.userTableEditControl.Location = new System.Drawing.Point(3, 3);
			this.userTableEditControl.Name = "userTableEditControl";
			this.userTableEditControl.Size = new System.Drawing.Size(194, 577);
			this.userTableEditControl.TabIndex = 0;
			// 
			// plotView
			// 
			this.plotView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.plotView.Location = new System.Drawing.Point(203, 10);
			this.plotView.Name = "plotView";
			this.plotView.Size = new System.Drawing.Size(554, 570);
			this.plotView.TabIndex = 1;
			// 
			// userTableEditButtonsControl
			// 
			this.userTableEditButtonsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.userTableEditButtonsControl.InsertButtonVisible = false;
			this.userTableEditButtonsControl.Location = new System.Drawing.Point(770, 3);
			this.userTableEditButtonsControl.Name = "userTableEditButtonsControl";
			this.userTableEditButtonsControl.RemoveButtonVisible = false;
			this.userTableEditButtonsControl.Size = new System.Drawing.Size(134, 577);
			this.userTableEditButtonsControl.TabIndex = 2;
			// 
			// PluginGui
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.userTableEditControl);
			this.Controls.Add(this.plotView);
			this.Controls.Add(this.userTableEditButtonsControl);
			this.MinimumSize = new System.Drawing.Size(700, 480);
			this.Name = "PluginGui";
			this.Size = new System.Drawing.Size(907, 583);
			this.ResumeLayout(false);
		}

		#endregion

		private TableLinearisationControls.UserTableEditControl userTableEditControl;
		private OxyPlot.WindowsForms.PlotView plotView;
		private TableLinearisationControls.UserTableEditButtonsControl userTableEditButtonsControl;
	}
}
