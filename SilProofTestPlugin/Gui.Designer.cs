using System.Windows.Forms;

namespace SilProofTestPlugin
{
    internal partial class Gui
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{	
			linkInstrukcja.LinkClicked -= LinkInstrukcjaOnLinkClicked;
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (Gui));
			this.pictAlarmTest = new System.Windows.Forms.PictureBox();
			this.pictTemperatureMeasurementTest = new System.Windows.Forms.PictureBox();
			this.pictPressureMeasurementTest = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.linkPressureMeasurementTest = new System.Windows.Forms.LinkLabel();
			this.linkTemperatureMeasurementTest = new System.Windows.Forms.LinkLabel();
			this.linkAlarmTest = new System.Windows.Forms.LinkLabel();
			this.linkCurrentLoopAnalogOutputTest = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictCurrentLoopAnalogOutputTest = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.butMain = new System.Windows.Forms.Button();
			this.linkInstrukcja = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictAlarmTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTemperatureMeasurementTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictPressureMeasurementTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictCurrentLoopAnalogOutputTest)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictAlarmTest
			// 
			resources.ApplyResources(this.pictAlarmTest, "pictAlarmTest");
			this.pictAlarmTest.Name = "pictAlarmTest";
			this.pictAlarmTest.TabStop = false;
			// 
			// pictTemperatureMeasurementTest
			// 
			resources.ApplyResources(this.pictTemperatureMeasurementTest, "pictTemperatureMeasurementTest");
			this.pictTemperatureMeasurementTest.Name = "pictTemperatureMeasurementTest";
			this.pictTemperatureMeasurementTest.TabStop = false;
			// 
			// pictPressureMeasurementTest
			// 
			resources.ApplyResources(this.pictPressureMeasurementTest, "pictPressureMeasurementTest");
			this.pictPressureMeasurementTest.Name = "pictPressureMeasurementTest";
			this.pictPressureMeasurementTest.TabStop = false;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = global::SilProofTestPlugin.Properties.Resources.step;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Image = global::SilProofTestPlugin.Properties.Resources.step;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Image = global::SilProofTestPlugin.Properties.Resources.step;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Image = global::SilProofTestPlugin.Properties.Resources.step;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// linkPressureMeasurementTest
			// 
			resources.ApplyResources(this.linkPressureMeasurementTest, "linkPressureMeasurementTest");
			this.linkPressureMeasurementTest.Name = "linkPressureMeasurementTest";
			this.linkPressureMeasurementTest.TabStop = true;
			// 
			// linkTemperatureMeasurementTest
			// 
			resources.ApplyResources(this.linkTemperatureMeasurementTest, "linkTemperatureMeasurementTest");
			this.linkTemperatureMeasurementTest.Name = "linkTemperatureMeasurementTest";
			this.linkTemperatureMeasurementTest.TabStop = true;
			// 
			// linkAlarmTest
			// 
			resources.ApplyResources(this.linkAlarmTest, "linkAlarmTest");
			this.linkAlarmTest.Name = "linkAlarmTest";
			this.linkAlarmTest.TabStop = true;
			// 
			// linkCurrentLoopAnalogOutputTest
			// 
			resources.ApplyResources(this.linkCurrentLoopAnalogOutputTest, "linkCurrentLoopAnalogOutputTest");
			this.linkCurrentLoopAnalogOutputTest.Name = "linkCurrentLoopAnalogOutputTest";
			this.linkCurrentLoopAnalogOutputTest.TabStop = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label4.Name = "label4";
			// 
			// pictCurrentLoopAnalogOutputTest
			// 
			resources.ApplyResources(this.pictCurrentLoopAnalogOutputTest, "pictCurrentLoopAnalogOutputTest");
			this.pictCurrentLoopAnalogOutputTest.Name = "pictCurrentLoopAnalogOutputTest";
			this.pictCurrentLoopAnalogOutputTest.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pictAlarmTest, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.pictTemperatureMeasurementTest, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.pictPressureMeasurementTest, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox4, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.linkPressureMeasurementTest, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.linkTemperatureMeasurementTest, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.linkAlarmTest, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.linkCurrentLoopAnalogOutputTest, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label4, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.pictCurrentLoopAnalogOutputTest, 3, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// butMain
			// 
			resources.ApplyResources(this.butMain, "butMain");
			this.butMain.BackColor = System.Drawing.Color.Gainsboro;
			this.butMain.Name = "butMain";
			this.butMain.UseVisualStyleBackColor = false;
			// 
			// linkInstrukcja
			// 
			resources.ApplyResources(this.linkInstrukcja, "linkInstrukcja");
			this.linkInstrukcja.Name = "linkInstrukcja";
			this.linkInstrukcja.TabStop = true;
			// 
			// Gui
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.linkInstrukcja);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.butMain);
			this.Name = "Gui";
			((System.ComponentModel.ISupportInitialize)(this.pictAlarmTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTemperatureMeasurementTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictPressureMeasurementTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictCurrentLoopAnalogOutputTest)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private PictureBox pictAlarmTest;
		private PictureBox pictTemperatureMeasurementTest;
		private PictureBox pictPressureMeasurementTest;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		private LinkLabel linkPressureMeasurementTest;
		private LinkLabel linkTemperatureMeasurementTest;
		private LinkLabel linkAlarmTest;
		private LinkLabel linkCurrentLoopAnalogOutputTest;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private PictureBox pictCurrentLoopAnalogOutputTest;
		private TableLayoutPanel tableLayoutPanel1;
		private Button butMain;
	    private LinkLabel linkInstrukcja;
	}
}
