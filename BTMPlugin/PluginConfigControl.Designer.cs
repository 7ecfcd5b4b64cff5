using System.ComponentModel;
using System.Windows.Forms;
using BtmConfigLib;
using PluginGuiInterface;

namespace BTMPlugin
{
    public partial class PluginConfigControl : UserControl, IGui
    {
        private string _lastPortName;
        public PluginConfigControl()
        {
            InitializeComponent();
            MonitorPortNameChanges();
        }
        private void MonitorPortNameChanges()
        {
            comboBox1.SelectedIndexChanged += comboBox1OnSelectedIndexChanged;
        }

        private void UnmonitorPortNameChanges()
        {
            comboBox1.SelectedIndexChanged -= comboBox1OnSelectedIndexChanged;
        }

        private void comboBox1OnSelectedIndexChanged(object sender, System.EventArgs eventArgs)
        {
            if (comboBox1.SelectedItem != null)
            {
                _lastPortName = comboBox1.SelectedItem.ToString();
            }
        }

        public string SerialPortName
        {
            get
            {
                if (comboBox1.SelectedItem != null)
                {
                    return comboBox1.SelectedItem.ToString();
                }
                else
                {
                    return string.Empty; 
                }          
            }

            set
            {
                comboBox1.SelectedItem = value;
            }
        }

        public string[] SerialPortsList
        {
            set
            {
                comboBox1.Items.Clear();
                comboBox1.Items.AddRange(value);
                TryToSelectLastPort();
            }
        }

        private void TryToSelectLastPort()
        {
            comboBox1.SelectedItem = _lastPortName;
        }

        public event System.EventHandler ComPortComboOpen
        {
            add
            {
                comboBox1.DropDown += value;
            }
            remove
            {
                comboBox1.DropDown -= value;
            }
        }

        public event System.EventHandler ComPortChanged
        {
            add
            {
                comboBox1.SelectedIndexChanged += value;
            }
            remove
            {
                comboBox1.SelectedIndexChanged -= value;
            }
        }

        public event System.EventHandler Accept
        {
            add
            {
                this.btnOK.Click += value;
            }
            remove
            {
                this.btnOK.Click -= value;
            }
        }

        public event System.EventHandler Cancel
        {
            add
            {
                this.btnCancel.Click += value;
            }
            remove
            {
                this.btnCancel.Click -= value;
            }
        }

        public string TabLabel => "Modem Config";

        public System.Drawing.Image Icon => null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            UnmonitorPortNameChanges();
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginConfigControl));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.Panel = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btmConfigPanel = new BtmConfigLib.BtmConfigPanel();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnCancel.Name = "btnCancel";
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.btmConfigPanel);
            this.Panel.Controls.Add(this.comboBox1);
            this.Panel.Controls.Add(this.label1);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Sorted = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btmConfigPanel
            // 
            resources.ApplyResources(this.btmConfigPanel, "btmConfigPanel");
            this.btmConfigPanel.Name = "btmConfigPanel";
            this.btmConfigPanel.OutputGain = -1;
            this.btmConfigPanel.Sensitivity = -1;
            this.btmConfigPanel.TimeToPowerOff = "";
            // 
            // PluginConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "PluginConfigControl";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        private Button btnOK;
        private Button btnCancel;
        public Panel Panel;
        private ComboBox comboBox1;
        private Label label1;
        internal BtmConfigPanel btmConfigPanel;
    }
}
