/*
 * Contract for a separate window that shows the current and PV values with units. It raises load,
 * close and on-top events and has refresh, close and an inactive-reading flag.
 */
using System;

namespace HartProcessVariablePlugin
{
    public interface ISeparateView
    {
        event EventHandler OnLoad;
        event EventHandler OnClose;
        event EventHandler OnCheckOnTop;

        string CurrentValue { set; }
        string PVValue { set; }
        string CurrentUnit { set; }
        string PVUnit { set; }

        void Refresh();

        bool OnTop { get; set; }

        bool ContinousReadingIsInactive { set; }

        void Close();
    }
}
