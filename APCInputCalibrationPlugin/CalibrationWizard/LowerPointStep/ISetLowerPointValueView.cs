/*
 * Defines the view for the lower trim point step. The presenter fills the unit list, handles value
 * and unit change events, shows the device's current PV and enables the write button only while
 * the typed value parses.
 */
using System;
using CommonControls;

namespace APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep
{
    public interface ISetLowerPointValueView
    {
        /// <summary>
        /// The presenter calls this once, from its constructor, with a LookUpDataSet that holds
        /// every unit description.
        /// </summary>
        void SetDataSource(LookUpDataSet lookUpDataSet);

        event EventHandler OnBtnWriteNewPvValueClicked;
        event EventHandler<TextEventArgs> NewPvValueChange;
        event EventHandler<ObjectEventArgs> NewPvUnitCodeChange;

        bool NewPvValueInvalid { set; }
        bool NewPvValueChanged { set; }
        string NewPvValue { get; }
        string NewPvValueUnitCode { set; }

        string CurrentPvValue { set; }
        string CurrentPvUnitCode { set; }

        /// <summary>
        /// The presenter sets this false when the typed value fails to parse and again after a
        /// write.
        /// </summary>
        bool SetOperationEnabled { set; }

        event EventHandler OnLoad;
    }
}
