using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Extensions;
using CommonControls;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    public partial class StepNo2 : DevExpress.XtraEditors.XtraUserControl, IStepNo2View
    {
        public StepNo2()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // The reading loop starts before the step is shown; with the handles made here, on the
            // window's thread, its values always go through that thread.
            CreateControl();
        }

        public event EventHandler OnBtnSendClicked
        {
            add { btnSend.Click += value; }
            remove { btnSend.Click -= value; }
        }

        event EventHandler<TextEventArgs> IStepNo2View.CurrentValueChange
        {
            add { txtMeasuredCurrent.TextChanged += value; }
            remove { txtMeasuredCurrent.TextChanged -= value; }
        }

        public bool CurrentValueInvalid { set { txtMeasuredCurrent.IsNotValid = value; } }
        /// <summary>
        /// Polling callbacks can arrive off the UI thread, so the text is marshalled to the
        /// control's thread when needed.
        /// </summary>
        public string CurrentValue
        {
            set 
            {
                if (txtCurrentValue.InvokeRequired)
                {
                    txtCurrentValue.Invoke(new SetText(SetTxt), new object[] { value });    
                }
                else
                {
                    txtCurrentValue.Text = value;    
                }                
            }
        }

        /// <summary>
        /// A null value clears the picture. Set from the polling thread too, so it is marshalled
        /// like the text.
        /// </summary>
        public Image FixedModeImage { set { imgBox.Sync(c => c.Image = value); } }

        private delegate void SetText(string txt);

        private void SetTxt(string txt)
        {
            this.txtCurrentValue.Text = txt;
        }
    }
}
