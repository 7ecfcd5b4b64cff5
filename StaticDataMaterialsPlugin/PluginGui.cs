/*
 * Shows seventeen configuration values in read-only text boxes, each paired with a label, and
 * offers one button for reading. Every property here is write-only. The setters copy strings into
 * the text boxes or replace label captions, so callers can set texts but never read them back. The
 * button's Click event and Enabled state are exposed through OnReadBtnClicked and BtnReadEnabled.
 * InitializeComponent must run before any setter, because every setter dereferences a control that
 * it creates.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace StaticDataMaterialsPlugin
{
    public class PluginGui : XtraUserControl, IPluginView, PluginGuiInterface.IGui, PluginGuiInterface.IHelpSupportedGui
    {
        /// <summary>
        /// Released in Dispose, but only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds the first eight label/text-box pairs, from process connection type down to flange
        /// type.
        /// </summary>
        private GroupControl groupControl1;
        /// <summary>
        /// Holds the remaining nine pairs; like groupControl1, its caption is hidden.
        /// </summary>
        private GroupControl groupControl2;
        private LabelControl lblProcessConnectionType;
        private TextEdit tbxProcessConnectionType;
        private TextEdit tbxProcessConnectionMaterial;
        private LabelControl lblProcessConnectionMaterial;
        private TextEdit tbxORingMaterial;
        private LabelControl lblORingMaterial;
        private LabelControl lblSensorFillingFluid;
        private TextEdit tbxSensorFillingFluid;
        private LabelControl lblNominalMeasuringRange;
        private TextEdit tbxNominalMeasuringRange;
        private LabelControl lblStaticPressure;
        private TextEdit tbxStaticPressure;
        private LabelControl lblDiaphragmSealSize;
        private TextEdit tbxDiaphragmSealSize;
        private LabelControl lblFlangeType;
        private TextEdit tbxFlangeType;
        private LabelControl lblDiaphragmMaterial;
        private TextEdit tbxDiaphragmMaterial;
        private TextEdit tbxContactFaceMaterial;
        private LabelControl lblContactFaceMaterial;
        private LabelControl lblFillingFluid;
        private TextEdit tbxFillingFluid;
        private LabelControl lblNominalPressure;
        private TextEdit tbxNominalPressure;
        private LabelControl lblLengthCapillaryH;
        private TextEdit tbxLengthCapillaryH;
        private LabelControl lblLengthCapillaryL;
        private TextEdit tbxLengthCapillaryL;
        private LabelControl lblConfigurationOfSeal;
        private TextEdit tbxConfigurationOfSeal;
        private LabelControl lblSeparatorCode;
        private TextEdit tbxSeparatorCode;
        private LabelControl lblManifoldCode;
        private TextEdit tbxManifoldCode;
        /// <summary>
        /// The only control placed directly on this control rather than inside a group.
        /// </summary>
        private SimpleButton btnReadConfiguration;

        public PluginGui()
        {
            InitializeComponent();
            // Must come after InitializeComponent, since the button field is null until that
            // method creates it.
            btnReadConfiguration.Tag = Resources.Resource.TagReadParameters;
        }

        //
        // Textfelder im View mit Informationen zur Konfiguration befüllen
        //
        public string ProcessConnectionType     { set { tbxProcessConnectionType.Text    = value; } }
        public string ProcessConnectionMaterial { set { tbxProcessConnectionMaterial.Text = value; } }
        public string ORingMaterial             { set { tbxORingMaterial.Text            = value; } }
        public string SensorFillingFluid        { set { tbxSensorFillingFluid.Text       = value; } }
        public string NominalMeasuringRange     { set { tbxNominalMeasuringRange.Text    = value; } }
        public string StaticPressure            { set { tbxStaticPressure.Text           = value; } }
        public string DiaphragmSealSize         { set { tbxDiaphragmSealSize.Text        = value; } }
        public string FlangeType                { set { tbxFlangeType.Text               = value; } }
        public string DiaphragmMaterial         { set { tbxDiaphragmMaterial.Text        = value; } }
        public string ContactFaceMaterial       { set { tbxContactFaceMaterial.Text      = value; } }
        public string FillingFluid              { set { tbxFillingFluid.Text             = value; } }
        public string NominalPressure           { set { tbxNominalPressure.Text          = value; } }
        public string LengthCapillaryH          { set { tbxLengthCapillaryH.Text         = value; } }
        public string LengthCapillaryL          { set { tbxLengthCapillaryL.Text         = value; } }
        public string ConfigurationOfSeal       { set { tbxConfigurationOfSeal.Text      = value; } }
        public string SeparatorCode             { set { tbxSeparatorCode.Text            = value; } }
        public string ManifoldCode              { set { tbxManifoldCode.Text             = value; } }

        //
        // Überschriften der Labels im View befüllen
        //
        public string LblProcessConnectionType     { set { lblProcessConnectionType.Text    = value; } }
        /// <summary>
        /// Each label setter overwrites the caption that ApplyResources loaded during construction,
        /// so the last assignment wins over the localized resource text.
        /// </summary>
        public string LblProcessConnectionMaterial { set { lblProcessConnectionMaterial.Text = value; } }
        public string LblORingMaterial             { set { lblORingMaterial.Text            = value; } }
        public string LblSensorFillingFluid        { set { lblSensorFillingFluid.Text       = value; } }
        public string LblNominalMeasuringRange     { set { lblNominalMeasuringRange.Text    = value; } }
        public string LblStaticPressure            { set { lblStaticPressure.Text           = value; } }
        public string LblDiaphragmSealSize         { set { lblDiaphragmSealSize.Text        = value; } }
        public string LblFlangeType                { set { lblFlangeType.Text               = value; } }
        public string LblDiaphragmMaterial         { set { lblDiaphragmMaterial.Text        = value; } }
        public string LblContactFaceMaterial       { set { lblContactFaceMaterial.Text      = value; } }
        public string LblFillingFluid              { set { lblFillingFluid.Text             = value; } }
        public string LblNominalPressure           { set { lblNominalPressure.Text          = value; } }
        public string LblLengthCapillaryH          { set { lblLengthCapillaryH.Text         = value; } }
        public string LblLengthCapillaryL          { set { lblLengthCapillaryL.Text         = value; } }
        public string LblConfigurationOfSeal       { set { lblConfigurationOfSeal.Text      = value; } }
        public string LblSeparatorCode             { set { lblSeparatorCode.Text            = value; } }
        public string LblManifoldCode              { set { lblManifoldCode.Text             = value; } }

        /// <summary>
        /// Comes from the resource class on every get; the control stores nothing for it.
        /// </summary>
        public string TabLabel
        {
            get
            {
                return Resources.Resource.TabLabel;
            }
        }

        public System.Drawing.Image Icon
        {
            get
            {
                // Also read from resources on each access, so changing the tab icon means changing
                // that resource, not this class.
                return Resources.Resource.text_x_script;
            }
        }


        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            // Pairing this keyword with HelpNavigator.Topic makes the provider treat it as a page
            // path inside its help file when help is requested on this control.
            helpProvider.SetHelpKeyword(this, @"tabs\Materials.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }
        public string LblFlansetype { set { } }

        #region IGui Members

        public event EventHandler OnReadBtnClicked
        {
            // Handlers are attached to the button itself, so the sender they receive is the
            // button, not this control; a handler is only removed if the same delegate is passed
            // in.
            add { this.btnReadConfiguration.Click += value; }
            remove { this.btnReadConfiguration.Click -= value; }
        }

        public bool BtnReadEnabled
        {
            // There is no getter, so callers must track the enabled state themselves.
            set { this.btnReadConfiguration.Enabled = value; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, components is left untouched and only base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control is named and given its layout and text from the resource file under that
        /// name. Only the read-only flags, hidden group captions and the 390x510 minimum size are
        /// set in code. The BeginInit/SuspendLayout calls at the start and the matching
        /// EndInit/ResumeLayout calls at the end batch these changes, so layout is computed once
        /// and not after every assignment.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PluginGui));
            this.groupControl1 = new GroupControl();
            this.tbxFlangeType = new TextEdit();
            this.lblFlangeType = new LabelControl();
            this.tbxDiaphragmSealSize = new TextEdit();
            this.lblDiaphragmSealSize = new LabelControl();
            this.tbxStaticPressure = new TextEdit();
            this.lblStaticPressure = new LabelControl();
            this.tbxNominalMeasuringRange = new TextEdit();
            this.lblNominalMeasuringRange = new LabelControl();
            this.tbxSensorFillingFluid = new TextEdit();
            this.lblSensorFillingFluid = new LabelControl();
            this.tbxORingMaterial = new TextEdit();
            this.lblORingMaterial = new LabelControl();
            this.tbxProcessConnectionMaterial = new TextEdit();
            this.lblProcessConnectionMaterial = new LabelControl();
            this.tbxProcessConnectionType = new TextEdit();
            this.lblProcessConnectionType = new LabelControl();
            this.groupControl2 = new GroupControl();
            this.tbxManifoldCode = new TextEdit();
            this.lblManifoldCode = new LabelControl();
            this.tbxSeparatorCode = new TextEdit();
            this.lblSeparatorCode = new LabelControl();
            this.tbxConfigurationOfSeal = new TextEdit();
            this.lblConfigurationOfSeal = new LabelControl();
            this.tbxLengthCapillaryL = new TextEdit();
            this.lblLengthCapillaryL = new LabelControl();
            this.tbxLengthCapillaryH = new TextEdit();
            this.lblLengthCapillaryH = new LabelControl();
            this.tbxNominalPressure = new TextEdit();
            this.lblNominalPressure = new LabelControl();
            this.tbxFillingFluid = new TextEdit();
            this.lblFillingFluid = new LabelControl();
            this.tbxContactFaceMaterial = new TextEdit();
            this.lblContactFaceMaterial = new LabelControl();
            this.tbxDiaphragmMaterial = new TextEdit();
            this.lblDiaphragmMaterial = new LabelControl();
            this.btnReadConfiguration = new SimpleButton();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.tbxFlangeType.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxDiaphragmSealSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxStaticPressure.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxNominalMeasuringRange.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxSensorFillingFluid.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxORingMaterial.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxProcessConnectionMaterial.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxProcessConnectionType.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.tbxManifoldCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxSeparatorCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxConfigurationOfSeal.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxLengthCapillaryL.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxLengthCapillaryH.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxNominalPressure.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxFillingFluid.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxContactFaceMaterial.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbxDiaphragmMaterial.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.tbxFlangeType);
            this.groupControl1.Controls.Add(this.lblFlangeType);
            this.groupControl1.Controls.Add(this.tbxDiaphragmSealSize);
            this.groupControl1.Controls.Add(this.lblDiaphragmSealSize);
            this.groupControl1.Controls.Add(this.tbxStaticPressure);
            this.groupControl1.Controls.Add(this.lblStaticPressure);
            this.groupControl1.Controls.Add(this.tbxNominalMeasuringRange);
            this.groupControl1.Controls.Add(this.lblNominalMeasuringRange);
            this.groupControl1.Controls.Add(this.tbxSensorFillingFluid);
            this.groupControl1.Controls.Add(this.lblSensorFillingFluid);
            this.groupControl1.Controls.Add(this.tbxORingMaterial);
            this.groupControl1.Controls.Add(this.lblORingMaterial);
            this.groupControl1.Controls.Add(this.tbxProcessConnectionMaterial);
            this.groupControl1.Controls.Add(this.lblProcessConnectionMaterial);
            this.groupControl1.Controls.Add(this.tbxProcessConnectionType);
            this.groupControl1.Controls.Add(this.lblProcessConnectionType);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // tbxFlangeType
            // 
            resources.ApplyResources(this.tbxFlangeType, "tbxFlangeType");
            this.tbxFlangeType.Name = "tbxFlangeType";
            this.tbxFlangeType.Properties.ReadOnly = true;
            // 
            // lblFlangeType
            // 
            resources.ApplyResources(this.lblFlangeType, "lblFlangeType");
            this.lblFlangeType.Name = "lblFlangeType";
            // 
            // tbxDiaphragmSealSize
            // 
            resources.ApplyResources(this.tbxDiaphragmSealSize, "tbxDiaphragmSealSize");
            this.tbxDiaphragmSealSize.Name = "tbxDiaphragmSealSize";
            this.tbxDiaphragmSealSize.Properties.ReadOnly = true;
            // 
            // lblDiaphragmSealSize
            // 
            resources.ApplyResources(this.lblDiaphragmSealSize, "lblDiaphragmSealSize");
            this.lblDiaphragmSealSize.Name = "lblDiaphragmSealSize";
            // 
            // tbxStaticPressure
            // 
            resources.ApplyResources(this.tbxStaticPressure, "tbxStaticPressure");
            this.tbxStaticPressure.Name = "tbxStaticPressure";
            this.tbxStaticPressure.Properties.ReadOnly = true;
            // 
            // lblStaticPressure
            // 
            resources.ApplyResources(this.lblStaticPressure, "lblStaticPressure");
            this.lblStaticPressure.Name = "lblStaticPressure";
            // 
            // tbxNominalMeasuringRange
            // 
            resources.ApplyResources(this.tbxNominalMeasuringRange, "tbxNominalMeasuringRange");
            this.tbxNominalMeasuringRange.Name = "tbxNominalMeasuringRange";
            this.tbxNominalMeasuringRange.Properties.ReadOnly = true;
            // 
            // lblNominalMeasuringRange
            // 
            resources.ApplyResources(this.lblNominalMeasuringRange, "lblNominalMeasuringRange");
            this.lblNominalMeasuringRange.Name = "lblNominalMeasuringRange";
            // 
            // tbxSensorFillingFluid
            // 
            resources.ApplyResources(this.tbxSensorFillingFluid, "tbxSensorFillingFluid");
            this.tbxSensorFillingFluid.Name = "tbxSensorFillingFluid";
            this.tbxSensorFillingFluid.Properties.ReadOnly = true;
            // 
            // lblSensorFillingFluid
            // 
            resources.ApplyResources(this.lblSensorFillingFluid, "lblSensorFillingFluid");
            this.lblSensorFillingFluid.Name = "lblSensorFillingFluid";
            // 
            // tbxORingMaterial
            // 
            resources.ApplyResources(this.tbxORingMaterial, "tbxORingMaterial");
            this.tbxORingMaterial.Name = "tbxORingMaterial";
            this.tbxORingMaterial.Properties.ReadOnly = true;
            // 
            // lblORingMaterial
            // 
            resources.ApplyResources(this.lblORingMaterial, "lblORingMaterial");
            this.lblORingMaterial.Name = "lblORingMaterial";
            // 
            // tbxProcessConnectionMaterial
            // 
            resources.ApplyResources(this.tbxProcessConnectionMaterial, "tbxProcessConnectionMaterial");
            this.tbxProcessConnectionMaterial.Name = "tbxProcessConnectionMaterial";
            this.tbxProcessConnectionMaterial.Properties.ReadOnly = true;
            // 
            // lblProcessConnectionMaterial
            // 
            resources.ApplyResources(this.lblProcessConnectionMaterial, "lblProcessConnectionMaterial");
            this.lblProcessConnectionMaterial.Name = "lblProcessConnectionMaterial";
            // 
            // tbxProcessConnectionType
            // 
            resources.ApplyResources(this.tbxProcessConnectionType, "tbxProcessConnectionType");
            this.tbxProcessConnectionType.Name = "tbxProcessConnectionType";
            this.tbxProcessConnectionType.Properties.ReadOnly = true;
            // 
            // lblProcessConnectionType
            // 
            resources.ApplyResources(this.lblProcessConnectionType, "lblProcessConnectionType");
            this.lblProcessConnectionType.Name = "lblProcessConnectionType";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tbxManifoldCode);
            this.groupControl2.Controls.Add(this.lblManifoldCode);
            this.groupControl2.Controls.Add(this.tbxSeparatorCode);
            this.groupControl2.Controls.Add(this.lblSeparatorCode);
            this.groupControl2.Controls.Add(this.tbxConfigurationOfSeal);
            this.groupControl2.Controls.Add(this.lblConfigurationOfSeal);
            this.groupControl2.Controls.Add(this.tbxLengthCapillaryL);
            this.groupControl2.Controls.Add(this.lblLengthCapillaryL);
            this.groupControl2.Controls.Add(this.tbxLengthCapillaryH);
            this.groupControl2.Controls.Add(this.lblLengthCapillaryH);
            this.groupControl2.Controls.Add(this.tbxNominalPressure);
            this.groupControl2.Controls.Add(this.lblNominalPressure);
            this.groupControl2.Controls.Add(this.tbxFillingFluid);
            this.groupControl2.Controls.Add(this.lblFillingFluid);
            this.groupControl2.Controls.Add(this.tbxContactFaceMaterial);
            this.groupControl2.Controls.Add(this.lblContactFaceMaterial);
            this.groupControl2.Controls.Add(this.tbxDiaphragmMaterial);
            this.groupControl2.Controls.Add(this.lblDiaphragmMaterial);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            // 
            // tbxManifoldCode
            // 
            resources.ApplyResources(this.tbxManifoldCode, "tbxManifoldCode");
            this.tbxManifoldCode.Name = "tbxManifoldCode";
            this.tbxManifoldCode.Properties.ReadOnly = true;
            // 
            // lblManifoldCode
            // 
            resources.ApplyResources(this.lblManifoldCode, "lblManifoldCode");
            this.lblManifoldCode.Name = "lblManifoldCode";
            // 
            // tbxSeparatorCode
            // 
            resources.ApplyResources(this.tbxSeparatorCode, "tbxSeparatorCode");
            this.tbxSeparatorCode.Name = "tbxSeparatorCode";
            this.tbxSeparatorCode.Properties.ReadOnly = true;
            // 
            // lblSeparatorCode
            // 
            resources.ApplyResources(this.lblSeparatorCode, "lblSeparatorCode");
            this.lblSeparatorCode.Name = "lblSeparatorCode";
            // 
            // tbxConfigurationOfSeal
            // 
            resources.ApplyResources(this.tbxConfigurationOfSeal, "tbxConfigurationOfSeal");
            this.tbxConfigurationOfSeal.Name = "tbxConfigurationOfSeal";
            this.tbxConfigurationOfSeal.Properties.ReadOnly = true;
            // 
            // lblConfigurationOfSeal
            // 
            resources.ApplyResources(this.lblConfigurationOfSeal, "lblConfigurationOfSeal");
            this.lblConfigurationOfSeal.Name = "lblConfigurationOfSeal";
            // 
            // tbxLengthCapillaryL
            // 
            resources.ApplyResources(this.tbxLengthCapillaryL, "tbxLengthCapillaryL");
            this.tbxLengthCapillaryL.Name = "tbxLengthCapillaryL";
            this.tbxLengthCapillaryL.Properties.ReadOnly = true;
            // 
            // lblLengthCapillaryL
            // 
            resources.ApplyResources(this.lblLengthCapillaryL, "lblLengthCapillaryL");
            this.lblLengthCapillaryL.Name = "lblLengthCapillaryL";
            // 
            // tbxLengthCapillaryH
            // 
            resources.ApplyResources(this.tbxLengthCapillaryH, "tbxLengthCapillaryH");
            this.tbxLengthCapillaryH.Name = "tbxLengthCapillaryH";
            this.tbxLengthCapillaryH.Properties.ReadOnly = true;
            // 
            // lblLengthCapillaryH
            // 
            resources.ApplyResources(this.lblLengthCapillaryH, "lblLengthCapillaryH");
            this.lblLengthCapillaryH.Name = "lblLengthCapillaryH";
            // 
            // tbxNominalPressure
            // 
            resources.ApplyResources(this.tbxNominalPressure, "tbxNominalPressure");
            this.tbxNominalPressure.Name = "tbxNominalPressure";
            this.tbxNominalPressure.Properties.ReadOnly = true;
            // 
            // lblNominalPressure
            // 
            resources.ApplyResources(this.lblNominalPressure, "lblNominalPressure");
            this.lblNominalPressure.Name = "lblNominalPressure";
            // 
            // tbxFillingFluid
            // 
            resources.ApplyResources(this.tbxFillingFluid, "tbxFillingFluid");
            this.tbxFillingFluid.Name = "tbxFillingFluid";
            this.tbxFillingFluid.Properties.ReadOnly = true;
            // 
            // lblFillingFluid
            // 
            resources.ApplyResources(this.lblFillingFluid, "lblFillingFluid");
            this.lblFillingFluid.Name = "lblFillingFluid";
            // 
            // tbxContactFaceMaterial
            // 
            resources.ApplyResources(this.tbxContactFaceMaterial, "tbxContactFaceMaterial");
            this.tbxContactFaceMaterial.Name = "tbxContactFaceMaterial";
            this.tbxContactFaceMaterial.Properties.ReadOnly = true;
            // 
            // lblContactFaceMaterial
            // 
            resources.ApplyResources(this.lblContactFaceMaterial, "lblContactFaceMaterial");
            this.lblContactFaceMaterial.Name = "lblContactFaceMaterial";
            // 
            // tbxDiaphragmMaterial
            // 
            resources.ApplyResources(this.tbxDiaphragmMaterial, "tbxDiaphragmMaterial");
            this.tbxDiaphragmMaterial.Name = "tbxDiaphragmMaterial";
            this.tbxDiaphragmMaterial.Properties.ReadOnly = true;
            // 
            // lblDiaphragmMaterial
            // 
            resources.ApplyResources(this.lblDiaphragmMaterial, "lblDiaphragmMaterial");
            this.lblDiaphragmMaterial.Name = "lblDiaphragmMaterial";
            // 
            // btnReadConfiguration
            // 
            resources.ApplyResources(this.btnReadConfiguration, "btnReadConfiguration");
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            // 
            // PluginGui
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.MinimumSize = new Size(390, 510);
            this.Name = "PluginGui";
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.tbxFlangeType.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxDiaphragmSealSize.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxStaticPressure.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxNominalMeasuringRange.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxSensorFillingFluid.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxORingMaterial.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxProcessConnectionMaterial.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxProcessConnectionType.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((ISupportInitialize)(this.tbxManifoldCode.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxSeparatorCode.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxConfigurationOfSeal.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxLengthCapillaryL.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxLengthCapillaryH.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxNominalPressure.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxFillingFluid.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxContactFaceMaterial.Properties)).EndInit();
            ((ISupportInitialize)(this.tbxDiaphragmMaterial.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
