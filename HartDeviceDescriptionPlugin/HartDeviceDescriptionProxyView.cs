/*
 * A non-visual IPluginView used only to build report sections. The presenter fills it through the
 * same setters as the on-screen GUI; it keeps the four field values and the four labels and throws
 * away all flag and button state. ExportSection then turns what it holds into a ReportSection, and
 * the view never raises any of its events.
 */
using System;
using System.Collections.Generic;
using CommonControls;
using InterfacesLib;

namespace HartDeviceDescriptionPlugin
{
    public class HartDeviceDescriptionProxyView : IPluginView
    {
        /// <summary>
        /// Stay null until the presenter fills them, and the presenter skips that fill when it has
        /// no device.
        /// </summary>
        public string tag;
        public string descriptor;
        public string date;
        public string message;


        public string Tag
        {
            set { tag = value; }
        }

        public string Descriptor
        {
            set { descriptor = value; }
        }

        public string Message
        {
            set { message = value; }
        }

        public string Date
        {
            set { date = value; }
        }

        /// <summary>
        /// Change and invalid flags are accepted and dropped, so exported sections carry no flag
        /// state.
        /// </summary>
        public bool TagChanged
        {
            set { /* Info bez znaczenia */ }
        }

        public bool DescriptorChanged
        {
            set { /* Info bez znaczenia */ }
        }

        public bool MessageChanged
        {
            set { /* Info bez znaczenia */ }
        }

        public bool DateChanged
        {
            set { /* Info bez znaczenia */ }
        }

        public bool TagInvalid
        {
            set { /* Info bez znaczenia */ }
        }

        public bool DescriptorInvalid
        {
            set { /* Info bez znaczenia */ }
        }

        public bool DateInvalid
        {
            set { /* Info bez znaczenia */ }
        }

        public bool MessageInvalid
        {
            set { /* Info bez znaczenia */ }
        }

        /// <summary>
        /// Required by the interface; nothing here invokes them, and the presenter doesn't
        /// subscribe for this type.
        /// </summary>
        public event EventHandler<TextEventArgs> TagChange;

        public event EventHandler<TextEventArgs> DescriptorChange;

        public event EventHandler<TextEventArgs> MessageChange;

        public event EventHandler<TextEventArgs> DateChange;

        private string labelTag;
        private string labelDescriptor;
        private string labelMessage;
        private string labelDate;

        /// <summary>
        /// Explicit implementations, so the labels can only be set through an IPluginView
        /// reference, as the presenter's InitializeView does.
        /// </summary>
        string IPluginView.lblTag
        {
            set { labelTag = value; }
        }

        string IPluginView.lblDescriptor
        {
            set { labelDescriptor = value; }
        }

        string IPluginView.lblMessage
        {
            set { labelMessage = value; }
        }

        string IPluginView.lblDate
        {
            set { labelDate = value; }
        }

        public event EventHandler OnReadBtnClicked;

        public event EventHandler OnWriteBtnClicked;

        public bool BtnWriteEnabled
        {
            set { /* Info bez znaczenia */ }
        }

        public bool BtnReadEnabled
        {
            set { /* Info bez znaczenia */ }
        }

        /// <summary>
        /// Adds tag, descriptor, message and date in that order, each with its label, a fixed
        /// identifier string and the same value twice. If a ReportElement constructor throws, a
        /// message box is shown, the elements already added remain, and a section is still
        /// returned.
        /// </summary>
        public ReportSection ExportSection()
        {
            List<ReportElement> elements = new List<ReportElement>();
            try
            {
                elements.Add(new ReportElement(labelTag, "textBoxTag", tag, tag));
                elements.Add(new ReportElement(labelDescriptor, "textBoxDescriptor", descriptor, descriptor));
                elements.Add(new ReportElement(labelMessage, "textBoxMessage", message, message));
                elements.Add(new ReportElement(labelDate, "maskedTextBox1", date, date));
            }
            catch (Exception)
            {
                CommonsLib.MessageGenerator.DisplayMessage(Properties.Resource.ConfigFailed + Properties.Resource.PluginLabel, Properties.Resource.ConfigFailedLabel,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return new ReportSection(Properties.Resource.PluginLabel, "Description", elements);
        }
    }
}
