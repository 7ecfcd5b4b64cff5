/*
 * Declares the write-only surface that the status presenter fills: localized labels, status texts,
 * output names, bit masks for the analog outputs and the SS-mode mask. It also declares a
 * read-button event the presenter subscribes to. The same contract serves both an on-screen view
 * and a report collector.
 */
using System;

namespace Li24HartStatusPlugin
{
	public interface IPluginView
	{
		string[] AnalogOutputFixedFlagsNames { set; }
		string[] AnalogOutputSaturatedFlagsNames { set; }
		Enum[] SsModsItems { set; }
		string PVStatus { set; }
		string SV1Status { set; }
		string SV2Status { set; }
		string IStatus { set; }
		string CompBlockCh1Status { set; }
		string CompBlockCh2Status { set; }
		string InputBlockCh1Status { set; }
		string InputBlockCh2Status { set; }
		string InputBlockCJCStatus { set; }
		string CJCBlockCh1Status { set; }
		string CJCBlockCh2Status { set; }
		uint AnalogChannelFixed { set; }
		uint AnalogChannelSaturated { set; }
		/// <summary>
		/// Implementations may decode this mask using the type from SetDeviceType. The presenter's
		/// UpdateView calls SetDeviceType first to keep that order.
		/// </summary>
		ushort SsModsMask { set; }
		string LabelSV1Status { set; }
		string LabelSV2Status { set; }
		string LabelIStatus { set; }
		string LabelCompBlockCh1Status { set; }
		string LabelCompBlockCh2Status { set; }
		string LabelInputBlockCh1Status { set; }
		string LabelInputBlockCh2Status { set; }
		string LabelInputBlockCJCStatus { set; }
		string LabelCJCBlockCh1Status { set; }
		string LabelCJCBlockCh2Status { set; }
		string LabelSSMod { set; }
		string LabelPVStatus { set; }
		string ListAnalogChannelFixedTag { set; }
		string ListAnalogChannelSaturatedTag { set; }
		
		event EventHandler OnReadBtnClicked;
		bool BtnReadEnabled { set; }
		void SetDeviceType(Type type);
	}
}
