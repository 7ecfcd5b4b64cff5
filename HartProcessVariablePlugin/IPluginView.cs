/*
 * Contract for the main plugin view. It is also a progress callback and a window owner, and it
 * exposes refresh, OdczytCiagly and separate window events.
 */
using System;
using System.Windows.Forms;
using CommonControls;
using Progress;

namespace HartProcessVariablePlugin
{
    public interface IPluginView : IProgressCallback, IWin32Window
    {
        /// <summary>
        /// Values and units can only be set, while the four names can also be read back.
        /// </summary>
        string Current { set; }
        string PV { set; }
        string SV { set; }
        string TV { set; }
        string FV { set; }
        string PoR { set; }

        string PVUnits { set; }
        string SVUnits { set; }
        string TVUnits { set; }
        string FVUnits { set; }

        string PVName { get; set; }
        string SVName { get; set; }
        string TVName { get; set; }
        string FVName { get; set; }

        event EventHandler RefreshClicked;
        event EventHandler OdczytCiaglyChecked;
        event EventHandler<ObjectEventArgs> SeparateWindowChecked;

        bool OdczytCiaglyEnabled { set; }
        bool OdczytCiagly { get; set; }
        bool SeparateWindow { set; }
        bool BtnRefreshEnabled { set; }
    }
}
