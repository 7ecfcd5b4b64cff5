/*
 * A passive view for editing a device's tag, descriptor, message and date: a caller pushes text
 * and flag states in through write-only setters, and subscribes to edits and button clicks through
 * events that are passed straight on to the controls built in InitializeComponent. The class keeps
 * no state of its own. Every value and every handler lives on those controls, so nothing can be
 * read back through these members.
 */
using System;
using System.Windows.Forms;
using CommonControls;
using DevExpress.XtraEditors;
using PluginGuiInterface;

namespace HartDeviceDescriptionPlugin
{
    public partial class PluginGUI : XtraUserControl, IPluginView, IGui, IHelpSupportedGui
    {
        public PluginGUI()
        {
            // InitializeComponent must run first, because the control fields are null until it
            // creates them.
            InitializeComponent();
            // These resource strings replace the literal Tag values that the designer code
            // assigned.
            textBoxTag.Tag = Properties.Resource.textBoxTag;
            textBoxDescriptor.Tag = Properties.Resource.textBoxDescriptor;
            textBoxMessage.Tag = Properties.Resource.textBoxMessage;
            maskedTextBox1.Tag = Properties.Resource.maskedTextBox1;
            btnReadConfiguration.Tag = Properties.Resource.TagReadParameters;
            btnWriteConfiguration.Tag = Properties.Resource.TagWriteParameters;
        }

        #region IPluginView Members

        /// <summary>
        /// These are explicit interface implementations, so they can be reached only through an
        /// IPluginView reference.
        /// </summary>
        string IPluginView.Tag 
        { 
            set { textBoxTag.Text = value; } 
        }
        string IPluginView.Descriptor 
        {
            set { textBoxDescriptor.Text = value; }
        }
        string IPluginView.Message 
        {
            set { textBoxMessage.Text = value; }
        }
        string IPluginView.Date 
        {
            set { maskedTextBox1.Text = value; }
        }

        /// <summary>
        /// Each flag sets IsChanged on its control; the designer code gives those controls Yellow
        /// as IsChangedColor.
        /// </summary>
        bool IPluginView.TagChanged 
        {
            set { textBoxTag.IsChanged = value; }
        }
        bool IPluginView.DescriptorChanged 
        {
            set { textBoxDescriptor.IsChanged = value; }
        }
        bool IPluginView.MessageChanged 
        {
            set { textBoxMessage.IsChanged = value; }
        }
        bool IPluginView.DateChanged 
        {
            set { maskedTextBox1.IsChanged = value; }
        }

        /// <summary>
        /// Each flag sets IsNotValid on its control, paired in the designer code with Red as
        /// IsNotValidColor.
        /// </summary>
        bool IPluginView.TagInvalid 
        {
            set { textBoxTag.IsNotValid = value; }
        }
        bool IPluginView.DescriptorInvalid 
        {
            set { textBoxDescriptor.IsNotValid = value; }
        }
        bool IPluginView.DateInvalid 
        {
            set { maskedTextBox1.IsNotValid = value; }
        }
        bool IPluginView.MessageInvalid 
        {
            set { textBoxMessage.IsNotValid = value; }
        }
        
        /// <summary>
        /// The handler is attached to the text box's own TextChanged event, so removing it needs
        /// the same delegate instance.
        /// </summary>
        event EventHandler<TextEventArgs> IPluginView.TagChange 
        {
            add { textBoxTag.TextChanged += value;  }
            remove { textBoxTag.TextChanged -= value; }
        }
        event EventHandler<TextEventArgs> IPluginView.DescriptorChange 
        {
            add { textBoxDescriptor.TextChanged += value; }
            remove { textBoxDescriptor.TextChanged -= value; }
        }
        event EventHandler<TextEventArgs> IPluginView.MessageChange 
        {
            add { textBoxMessage.TextChanged += value; }
            remove { textBoxMessage.TextChanged -= value; }
        }
        event EventHandler<TextEventArgs> IPluginView.DateChange 
        {
            add { maskedTextBox1.TextChanged += value; }
            remove { maskedTextBox1.TextChanged -= value; }
        }

        #endregion

        #region IGui Members

        public string TabLabel {
            get { return Properties.Resource.PluginLabel; }
        }

        public System.Drawing.Image Icon
        {
            get { return Properties.Resource.accessories_text_editor; }
        }

        #endregion

        #region IHelpSupportedGui Members

        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            // HelpNavigator.Topic makes the help provider open the keyword as a topic path within
            // the help file.
            helpProvider.SetHelpKeyword(this, @"tabs\Descript.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        #endregion
        #region IPluginView Members

        /// <summary>
        /// These are public rather than explicit members, and they overwrite the label captions
        /// applied from resources in InitializeComponent.
        /// </summary>
        public string lblTag        {  set { labelTag.Text = value; }          }
        public string lblDescriptor {  set { labelDescriptor.Text = value; }   }
        public string lblMessage    {  set { labelMessage.Text = value; }      }
        public string lblDate       {  set { labelDate.Text = value; }         }

        /// <summary>
        /// Click handlers are stored on the buttons themselves, just as the text events above are
        /// stored on their text boxes.
        /// </summary>
        public event EventHandler OnReadBtnClicked
        {
            add { btnReadConfiguration.Click += value; }
            remove { btnReadConfiguration.Click -= value; }
        }
        public event EventHandler OnWriteBtnClicked
        {
            add { btnWriteConfiguration.Click += value; }
            remove { btnWriteConfiguration.Click -= value; }
        }
        /// <summary>
        /// These write-only setters let a caller disable a button, for example while a read or
        /// write is in progress.
        /// </summary>
        public bool BtnWriteEnabled     { set { btnWriteConfiguration.Enabled = value; } }
        public bool BtnReadEnabled      { set { btnReadConfiguration.Enabled = value; } }

        #endregion
    }
}
