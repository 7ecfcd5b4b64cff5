using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonControls;
using DevExpress.XtraEditors;

namespace APC2kAlwDevicePlugin
{
    public partial class FiltrationEditBoxControl : XtraUserControl, IFiltrationControl
    {
        /// <summary>
        /// Holds the last value set or successfully parsed from the text box; listeners of
        /// FiltrationChange still receive the raw text.
        /// </summary>
        private byte filtration;
        private string quicklyLabel = "";
        private string preciselyLabel = "";

        public FiltrationEditBoxControl()
        {
            InitializeComponent();
        }

        #region IFiltrationControl Members

        public byte Filtration
        {
            get { return filtration; }
            // Setting the value writes the text box, which raises EditValueChanged and so
            // FiltrationChange as well.
            set { filtration = value; filtrationTextBox.Text = value.ToString(); }
        }

        public event EventHandler<ObjectEventArgs> FiltrationChange;

        public bool IsChanged
        {
            set { filtrationTextBox.IsChanged = value; }
        }

        public bool IsNotValid
        {
            set { filtrationTextBox.IsNotValid = value; }
        }

        #endregion

        public FiltrationControlType ControlType
        {
            get { return FiltrationControlType.TextBox; }
            // The type is fixed to TextBox; anything set here is ignored.
            set { }
        }

        /// <summary>
        /// Варианты комбо бокса
        /// </summary>
        [Localizable(false), Category("Customize")]
        public string[] Values { get; set; }

        /// <summary>
        /// Для идентификации конкретного контрола
        /// </summary>
        public object Tag
        {
            set { filtrationTextBox.Tag = value; }
            get { return filtrationTextBox.Tag; }
        }
        
        /// <summary>
        /// Тектовая метка "Быстро" (не используется)
        /// </summary>
        [Localizable(true), Category("Customize")]
        public string QuicklyLabel
        {
            get { return quicklyLabel; }
            set { quicklyLabel = value; }
        }

        /// <summary>
        /// Тектовая метка "Точно" (не используется)
        /// </summary>
        [Localizable(true), Category("Customize")]
        public string PreciselyLabel
        {
            get { return preciselyLabel; }
            set { preciselyLabel = value; }
        }

        /// <summary>
        /// Минумальное значение для контрола
        /// </summary>
        [Localizable(false), Category("Customize")]
        public int Min { get; set; }

        #region Обработчики событий

        /// <summary>
        /// Долетело изменение значения от TextBox'а 
        /// </summary>
        private void filtrationTextBox_EditValueChanged(object sender, EventArgs e)
        {
            byte parsed;
            if (byte.TryParse(filtrationTextBox.Text, out parsed))
                filtration = parsed;
            if (FiltrationChange != null)
            {
                // The raw text is passed on unparsed, so listeners must validate empty or
                // non-numeric input.
                FiltrationChange(sender, new ObjectEventArgs(filtrationTextBox.Text));
            }
        }

        /// <summary>
        /// Коррекция положения по вертикали (по необходимости)
        /// </summary>
        private void FiltrationEditBoxControl_Resize(object sender, EventArgs e)
        {
            // Centres the box vertically; in the designer size, (62 - 20) / 2 = 21.
            int offset = (ClientRectangle.Height - filtrationTextBox.Height) / 2;
            filtrationTextBox.Location =
                new System.Drawing.Point(filtrationTextBox.Location.X, offset);
        }
        #endregion
    }
}
