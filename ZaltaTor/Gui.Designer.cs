using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZaltaTor.Properties;

namespace ZaltaTor
{
    public partial class Gui
    {
        private IContainer components = null;
        private Panel deviceParametersPanel;
        private Panel alarmsPanel;
        private Button getDeviceButton;
        private Button setDeviceButton;
        private Panel paramsPanel;

        /// <summary>
        /// Components are disposed only on an explicit Dispose, never from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            deviceParametersPanel = new System.Windows.Forms.Panel();
            alarmsPanel = new System.Windows.Forms.Panel();
            getDeviceButton = new System.Windows.Forms.Button();
            setDeviceButton = new System.Windows.Forms.Button();
            paramsPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // deviceParametersPanel
            // 
            deviceParametersPanel.Location = new System.Drawing.Point(317, 3);
            deviceParametersPanel.Name = "deviceParametersPanel";
            deviceParametersPanel.Size = new System.Drawing.Size(510, 433);
            deviceParametersPanel.TabIndex = 29;
            // 
            // alarmsPanel
            // 
            alarmsPanel.Location = new System.Drawing.Point(3, 3);
            alarmsPanel.Name = "alarmsPanel";
            alarmsPanel.Size = new System.Drawing.Size(308, 553);
            alarmsPanel.TabIndex = 30;
            // 
            // getDeviceButton
            // 
            getDeviceButton.Location = new System.Drawing.Point(619, 442);
            getDeviceButton.Name = "getDeviceButton";
            getDeviceButton.Size = new System.Drawing.Size(100, 30);
            getDeviceButton.TabIndex = 32;
            getDeviceButton.Text = Resources.Read;
            getDeviceButton.UseVisualStyleBackColor = true;
            // 
            // setDeviceButton
            // 
            setDeviceButton.Location = new System.Drawing.Point(727, 442);
            setDeviceButton.Name = "setDeviceButton";
            setDeviceButton.Size = new System.Drawing.Size(100, 30);
            setDeviceButton.TabIndex = 31;
            setDeviceButton.Text = Resources.Write;
            setDeviceButton.UseVisualStyleBackColor = true;
            // 
            // paramsPanel
            // 
            paramsPanel.Location = new System.Drawing.Point(317, 442);
            paramsPanel.Name = "paramsPanel";
            paramsPanel.Size = new System.Drawing.Size(296, 114);
            paramsPanel.TabIndex = 33;
            // 
            // Gui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(paramsPanel);
            this.Controls.Add(getDeviceButton);
            this.Controls.Add(setDeviceButton);
            this.Controls.Add(alarmsPanel);
            this.Controls.Add(deviceParametersPanel);
            this.Name = "Gui";
            this.Size = new System.Drawing.Size(832, 559);
            this.ResumeLayout(false);
        }
    }
}
