using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonWizard
{
    /// <summary>
    /// The wizard window. Next and Previous are passed to the presenter; Cancel, Esc and closing
    /// the window cancel the wizard (DialogResult.Cancel), Finish closes it with DialogResult.OK.
    /// Members may be called from any thread.
    /// </summary>
    public partial class WizardView : DevExpress.XtraEditors.XtraForm, IWizardView
    {
        private bool _finished;

        public WizardView()
        {
            InitializeComponent();
            btnNext.Click += (sender, e) => Raise(NextClicked);
            btnPrevious.Click += (sender, e) => Raise(PreviousClicked);
        }

        public event EventHandler NextClicked;

        public event EventHandler PreviousClicked;

        public event EventHandler Cancelled;

        public string Title
        {
            set { OnUiThread(() => Text = value); }
        }

        public bool ButtonNextEnabled
        {
            set { OnUiThread(() => btnNext.Enabled = value); }
        }

        public bool ButtonPreviousEnabled
        {
            set { OnUiThread(() => btnPrevious.Enabled = value); }
        }

        public string ButtonNextText
        {
            set { OnUiThread(() => btnNext.Text = value); }
        }

        public bool ButtonsEnabled
        {
            set { OnUiThread(() => pnlButtons.Enabled = value); }
        }

        /// <summary>
        /// Shows <paramref name="gui"/> in the step area in place of the previous step's control
        /// (which is kept, a step may come back to it); the window grows to fit it.
        /// </summary>
        public void SetGui(Control gui)
        {
            OnUiThread(() =>
            {
                pnlStep.SuspendLayout();
                pnlStep.Controls.Clear();
                if (gui != null)
                {
                    Size need = gui.Size;
                    Size have = pnlStep.ClientSize;
                    if (need.Width > have.Width || need.Height > have.Height)
                        ClientSize = new Size(ClientSize.Width + Math.Max(0, need.Width - have.Width),
                                              ClientSize.Height + Math.Max(0, need.Height - have.Height));
                    gui.Dock = DockStyle.Fill;
                    pnlStep.Controls.Add(gui);
                }
                pnlStep.ResumeLayout();
            });
        }

        public void SetStepDescription(string description)
        {
            OnUiThread(() =>
            {
                lblStepDescription.Text = description;
                // A description longer than the header holds makes the header (and the window with
                // it, so the step keeps its room) taller.
                int grow = TextRenderer.MeasureText(description, lblStepDescription.Font, new Size(lblStepDescription.Width, 0),
                                                    TextFormatFlags.WordBreak).Height - lblStepDescription.Height;
                if (grow > 0)
                {
                    pnlHeader.Height += grow;
                    ClientSize = new Size(ClientSize.Width, ClientSize.Height + grow);
                }
            });
        }

        public void Finish()
        {
            OnUiThread(() =>
            {
                _finished = true;
                DialogResult = DialogResult.OK;
                Close();
            });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || _finished)
                return;
            DialogResult = DialogResult.Cancel;
            _finished = true;
            Raise(Cancelled);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void OnUiThread(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
