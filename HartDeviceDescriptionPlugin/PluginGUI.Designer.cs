namespace HartDeviceDescriptionPlugin
{
    public partial class PluginGUI
    {
        /// <summary> 
        /// Wymagana zmienna projektanta
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGUI));
            DevExpress.XtraEditors.GroupControl groupBoxMessage = new DevExpress.XtraEditors.GroupControl();
            this.labelDate = new DevExpress.XtraEditors.LabelControl();
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.labelDescriptor = new DevExpress.XtraEditors.LabelControl();
            this.labelTag = new DevExpress.XtraEditors.LabelControl();
            this.maskedTextBox1 = new CommonControls.MyMaskedTextBox();
            this.textBoxDescriptor = new CommonControls.TextBox();
            this.textBoxTag = new CommonControls.TextBox();
            this.textBoxMessage = new CommonControls.TextBox();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteConfiguration = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(groupBoxMessage)).BeginInit();
            groupBoxMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescriptor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMessage
            // 
            groupBoxMessage.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupBoxMessage.AppearanceCaption.Options.UseFont = true;
            groupBoxMessage.Controls.Add(this.labelDate);
            groupBoxMessage.Controls.Add(this.labelMessage);
            groupBoxMessage.Controls.Add(this.labelDescriptor);
            groupBoxMessage.Controls.Add(this.labelTag);
            groupBoxMessage.Controls.Add(this.maskedTextBox1);
            groupBoxMessage.Controls.Add(this.textBoxDescriptor);
            groupBoxMessage.Controls.Add(this.textBoxTag);
            groupBoxMessage.Controls.Add(this.textBoxMessage);
            resources.ApplyResources(groupBoxMessage, "groupBoxMessage");
            groupBoxMessage.Name = "groupBoxMessage";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // labelDescriptor
            // 
            resources.ApplyResources(this.labelDescriptor, "labelDescriptor");
            this.labelDescriptor.Name = "labelDescriptor";
            // 
            // labelTag
            // 
            resources.ApplyResources(this.labelTag, "labelTag");
            this.labelTag.Name = "labelTag";
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedTextBox1.IsChangedColor = System.Drawing.Color.Yellow;
            this.maskedTextBox1.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.maskedTextBox1, "maskedTextBox1");
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Tag = "Data";
            // 
            // textBoxDescriptor
            // 
            this.textBoxDescriptor.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxDescriptor.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.textBoxDescriptor, "textBoxDescriptor");
            this.textBoxDescriptor.Name = "textBoxDescriptor";
            this.textBoxDescriptor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxDescriptor.Properties.Appearance.Options.UseFont = true;
            this.textBoxDescriptor.Properties.MaxLength = 16;
            this.textBoxDescriptor.ReadOnly = false;
            this.textBoxDescriptor.Tag = "Opis przetwornika";
            // 
            // textBoxTag
            // 
            this.textBoxTag.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxTag.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.textBoxTag, "textBoxTag");
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxTag.Properties.Appearance.Options.UseFont = true;
            this.textBoxTag.Properties.MaxLength = 8;
            this.textBoxTag.ReadOnly = false;
            this.textBoxTag.Tag = "Etykieta przetwornika";
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxMessage.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxMessage.Properties.Appearance.Options.UseFont = true;
            this.textBoxMessage.Properties.MaxLength = 32;
            this.textBoxMessage.ReadOnly = false;
            this.textBoxMessage.Tag = "Wiadomość";
            // 
            // btnReadConfiguration
            // 
            resources.ApplyResources(this.btnReadConfiguration, "btnReadConfiguration");
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            // 
            // btnWriteConfiguration
            // 
            resources.ApplyResources(this.btnWriteConfiguration, "btnWriteConfiguration");
            this.btnWriteConfiguration.Name = "btnWriteConfiguration";
            // 
            // PluginGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.btnWriteConfiguration);
            this.Controls.Add(groupBoxMessage);
            this.MinimumSize = new System.Drawing.Size(330, 190);
            this.Name = "PluginGUI";
            ((System.ComponentModel.ISupportInitialize)(groupBoxMessage)).EndInit();
            groupBoxMessage.ResumeLayout(false);
            groupBoxMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescriptor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMessage.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CommonControls.MyMaskedTextBox maskedTextBox1;
        private CommonControls.TextBox textBoxDescriptor;
        private CommonControls.TextBox textBoxTag;
        private CommonControls.TextBox textBoxMessage;
        private DevExpress.XtraEditors.LabelControl labelTag;
        private DevExpress.XtraEditors.LabelControl labelDescriptor;
        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.LabelControl labelDate;
        private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
        private DevExpress.XtraEditors.SimpleButton btnWriteConfiguration;
    }
}
