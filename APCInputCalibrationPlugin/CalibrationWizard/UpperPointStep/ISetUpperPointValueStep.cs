/*
 * Defines the view for the upper trim point step, matching ISetLowerPointValueView member for
 * member.
 */
using CommonControls;
using System;

namespace APCInputCalibrationPlugin.CalibrationWizard.UpperPointStep
{
    public interface ISetUpperPointValueStep
    {
        /// <summary>
        /// Supplies the options used to fill the unit combo box.
        /// </summary>
        void SetDataSource(LookUpDataSet lookUpDataSet);


        event EventHandler OnBtnWriteNewPvValueClicked;
        event EventHandler<TextEventArgs> NewPvValueChange;
        event EventHandler<ObjectEventArgs> NewPvUnitCodeChange;


        bool NewPvValueInvalid { set; }
        bool NewPvValueChanged { set; }
        /// <summary>
        /// This is the only readable property. The other properties are set-only outputs that push
        /// state into the view.
        /// </summary>
        string NewPvValue { get; }
        string NewPvValueUnitCode { set; }

        string CurrentPvValue { set; }
        string CurrentPvUnitCode { set; }

        bool SetOperationEnabled { set; }

        event EventHandler OnLoad;
    }
}
