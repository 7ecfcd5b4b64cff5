/*
 * Interface for a form with four text fields (tag, descriptor, message, date) and read and write
 * buttons. Whoever drives it pushes values, flags, captions and button states in, and hears back
 * only through the text-change and click events.
 */
using System;
using CommonControls;

namespace HartDeviceDescriptionPlugin
{
    /// <summary>
    /// The view of the device description tab, shown by PluginGUI and, for reports, by
    /// HartDeviceDescriptionProxyView.
    /// </summary>
    public interface IPluginView
    {
        string Tag { set; }
        string Descriptor { set; }
        string Message { set; }
        string Date { set; }

        /// <summary>
        /// Changed and invalid are separate flags, so one field can be marked as both at once.
        /// </summary>
        bool TagChanged { set; }
        bool DescriptorChanged { set; }
        bool MessageChanged { set; }
        bool DateChanged { set; }

        bool TagInvalid { set; }
        bool DescriptorInvalid { set; }
        bool DateInvalid { set; }
        bool MessageInvalid { set; }

        event EventHandler<TextEventArgs> TagChange;
        event EventHandler<TextEventArgs> DescriptorChange;
        event EventHandler<TextEventArgs> MessageChange;
        event EventHandler<TextEventArgs> DateChange;

        string lblTag { set; }
        string lblDescriptor { set; }
        string lblMessage { set; }
        string lblDate { set; }

        /// <summary>
        /// These clicks carry no data, and no member here can be read, so the values to write must
        /// come from the earlier change events.
        /// </summary>
        event EventHandler OnReadBtnClicked;
        event EventHandler OnWriteBtnClicked;
        bool BtnWriteEnabled { set; }
        bool BtnReadEnabled { set; }
    }
}
