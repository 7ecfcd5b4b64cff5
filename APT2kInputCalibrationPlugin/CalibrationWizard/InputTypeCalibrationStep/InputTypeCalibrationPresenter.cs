/*
 * First wizard step: the user picks which channel to calibrate, and the zero step starts for it.
 * Next reads the radio buttons, gives the shared WizardLogic to a CalibrateZeroPresenter for Sv1
 * or Sv2, and retitles the wizard.
 */
using System;
using System.Windows.Forms;
using CommonWizard;
using APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep;
using APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.InputTypeCalibrationStep {
    public class InputTypeCalibrationPresenter : IStep, IDisposable {
        private readonly InputTypeCalibration gui;
        private readonly WizardLogic logic;
        private readonly Progress.IProgressCallback nullProgressView;
        private IWizard wizard;

        public InputTypeCalibrationPresenter(WizardLogic logic) {
            this.logic = logic;
            gui = new InputTypeCalibration();
            this.nullProgressView = new NullProgressView(gui);
        }

        #region IDisposable Members

        public void Dispose() {
        }

        #endregion IDisposable Members

        #region IStep Members

        public IWizard Wizard {
            set {
                wizard = value;
                // Previous does nothing here, so its button is disabled.
                wizard.ButtonPreviousEnabled = false;
                wizard.ButtonNextText = Properties.Resources.NextButtonText;
            }
        }

        public Control Gui {
            get {
                return gui;
            }
        }

        public void Next() {
            // Only a checked SV1 button selects Sv1; any other state, including none checked, goes
            // to Sv2.
            if (gui.radioButtonSV1.Checked) {
                wizard.SetStep(new CalibrateZeroPresenter(logic, InputType.Sv1));
                wizard.WizardTitle = "Kalibracja SV1";
            } else {
                wizard.SetStep(new CalibrateZeroPresenter(logic, InputType.Sv2));
                wizard.WizardTitle = "Kalibracja SV2";
            }
        }

        public void Previous() {
        }

        public void Cancel() {
            // Cancel only ends the progress callback bound to the view.
            this.nullProgressView.End();
        }

        public string StepDescription {
            get {
                return "Wybierz kanał kalibracji";
            }
        }

        #endregion IStep Members
    }
}
