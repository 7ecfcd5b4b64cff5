/*
 * Shows a fixed dialog with a product type, units and a lower and upper range for display only,
 * plus an editable operator name. The constructor fills the controls, and the caller reads them
 * back as strings through the properties once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Report
{
    public class DeviceTypeForm : Form
    {
        private IContainer components;
        private TextBox lowerRangeText;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button1;
        private Label label4;
        private TextBox operatorText;
        private TextBox upperRangeText;
        private Label lblunits;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox deviceTypeTextBox;

        public DeviceTypeForm(string productType, string units, float lowerRangeValue, float upperRangeValue, string userName)
        {
            // Must run first, since the controls filled below are created there.
            InitializeComponent();
            lblunits.Text = units;
            deviceTypeTextBox.Text = productType;
            // Invariant culture always uses a dot as decimal separator, so 0.5 never shows as 0,5
            // on another locale.
            lowerRangeText.Text = lowerRangeValue.ToString(CultureInfo.InvariantCulture);
            upperRangeText.Text = upperRangeValue.ToString(CultureInfo.InvariantCulture);
            operatorText.Text = userName;
        }

        /// <summary>
        /// Returns the text as edited, which may be empty; read it once the dialog has closed.
        /// </summary>
        public String OperatorName { get { return operatorText.Text; } }

        public String DeviceType { get { return deviceTypeTextBox.Text; } }

        public String LowerRange { get { return lowerRangeText.Text; } }

        /// <summary>
        /// Holds the range as the constructor formatted it with the invariant culture, so parse it
        /// back with that culture.
        /// </summary>
        public String UpperRange { get { return upperRangeText.Text; } }

        public String Unit { get { return lblunits.Text; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies text and layout from the form's resources, then places each control by column
        /// and row, with both range boxes in row 2. The OK button is also AcceptButton, so Enter
        /// closes a ShowDialog call with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceTypeForm));
            lowerRangeText = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            button1 = new Button();
            label4 = new Label();
            operatorText = new TextBox();
            upperRangeText = new TextBox();
            lblunits = new Label();
            label5 = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            deviceTypeTextBox = new TextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lowerRangeText
            // 
            resources.ApplyResources(lowerRangeText, "lowerRangeText");
            lowerRangeText.Name = "lowerRangeText";
            lowerRangeText.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            tableLayoutPanel1.SetColumnSpan(label3, 5);
            label3.Name = "label3";
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            tableLayoutPanel1.SetColumnSpan(button1, 2);
            button1.DialogResult = DialogResult.OK;
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // operatorText
            // 
            resources.ApplyResources(operatorText, "operatorText");
            tableLayoutPanel1.SetColumnSpan(operatorText, 4);
            operatorText.Name = "operatorText";
            // 
            // upperRangeText
            // 
            resources.ApplyResources(upperRangeText, "upperRangeText");
            upperRangeText.Name = "upperRangeText";
            upperRangeText.ReadOnly = true;
            // 
            // lblunits
            // 
            resources.ApplyResources(lblunits, "lblunits");
            lblunits.Name = "lblunits";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label3, 0, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 1);
            tableLayoutPanel1.Controls.Add(lblunits, 4, 2);
            tableLayoutPanel1.Controls.Add(label5, 2, 2);
            tableLayoutPanel1.Controls.Add(upperRangeText, 3, 2);
            tableLayoutPanel1.Controls.Add(label2, 0, 2);
            tableLayoutPanel1.Controls.Add(label4, 0, 3);
            tableLayoutPanel1.Controls.Add(lowerRangeText, 1, 2);
            tableLayoutPanel1.Controls.Add(operatorText, 1, 3);
            tableLayoutPanel1.Controls.Add(button1, 3, 4);
            tableLayoutPanel1.Controls.Add(deviceTypeTextBox, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // deviceTypeTextBox
            // 
            resources.ApplyResources(deviceTypeTextBox, "deviceTypeTextBox");
            tableLayoutPanel1.SetColumnSpan(deviceTypeTextBox, 4);
            deviceTypeTextBox.Name = "deviceTypeTextBox";
            deviceTypeTextBox.ReadOnly = true;
            // 
            // DeviceTypeForm
            // 
            AcceptButton = button1;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeviceTypeForm";
            ShowInTaskbar = false;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
