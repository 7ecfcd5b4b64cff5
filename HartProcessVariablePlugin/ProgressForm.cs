namespace HartProcessVariablePlugin
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using HartProcessVariablePlugin.LogFile;

	/// <summary>
	/// Class for form displaying progress of exporting or importing process
	/// </summary>
	public class ProgressForm : Form
	{
		private Timer timer;
		private ImportFromFile importFromFile;
		private ExportToFile  exportToFile;
        private int stepOfProgress;
		private IContainer components;
		private ProgressBar progressBar1;
		private Button btnCancel;
		private Label label1;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgressForm" /> class
		/// </summary>
		/// <param name="exportToFile">Поле с типом ExportToFile</param>
		public ProgressForm(ExportToFile  exportToFile)
		{
			this.exportToFile = exportToFile;
			this.Load += new EventHandler(this.ProgressFormExport_Load);
			// The timer is created in the constructor, not in Load, because ProgressFormClosing
			// stops it and the form may close before any Tick handler is attached.
			this.TimerInit();
			this.InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgressForm" /> class
		/// </summary>
		/// <param name="importFromFile">Поле с типом ImportFromFile</param>
		public ProgressForm(ImportFromFile importFromFile)
		{
			this.importFromFile = importFromFile;
			this.TimerInit();
			this.Load += new EventHandler(this.ProgressFormImport_Load);
			this.InitializeComponent();
		}

		/// <summary>
		/// Определяет действия выполняемый при нажатии на кнопку отмены. Завершает действия происходящие в объекте ProgressBar
		/// </summary>
		/// <param name="sender">Ссылка на объект вызывающий метод</param>
		/// <param name="e">Данные события</param>
		private void BtnCancelClick(object sender, EventArgs e)
		{
            // A null importFromFile means the export constructor built this form. Each constructor
            // sets only one of the two operation fields, so this test picks the message to show.
            if ((this.importFromFile == null ? MessageBox.Show(Resources.Resource.DoYouWantToStopSavingData, Resources.Resource.BreakSaving, MessageBoxButtons.YesNo, MessageBoxIcon.Question) :
                                               MessageBox.Show(Resources.Resource.DoYouWantStopReadingTheData, Resources.Resource.BreakReading, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) 
                == DialogResult.Yes)
			{
				// The same null test picks which operation to break before the window closes.
				if (this.importFromFile == null)
				{
					this.exportToFile.TaskBreak();
				}
				else
				{
					this.importFromFile.TaskBreak();
				}

				this.Close();
			}
		}

		/// <summary>
		/// Запуск таймера, если процесс окончен объект ProgressBar закрывается.
		/// </summary>
		/// <param name="sender">Ссылка на объект вызывающий метод</param>
		/// <param name="e">Данные события</param>
		private void ProgressFormExport_Load(object sender, EventArgs e)
		{
			try
			{
				// The bar's scale is the total number of points to save.
				this.progressBar1.Maximum = this.exportToFile.PointsCounts;
				// A false ProgressStatus means the operation is no longer running, so there is
				// nothing to show.
				if (!this.exportToFile.ProgressStatus)
				{
					this.Close();
					return;
				}

				this.timer.Tick += new EventHandler(this.TimerEventProcessorExport);
				this.timer.Start();
			}
			catch (IOException IOExc)
			{
				MessageBox.Show(IOExc.Message,HartProcessVariablePlugin.Resources.Resource.Error,MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// Запуск таймера, если процесс окончен объект ProgressBar закрывается.
		/// </summary>
		/// <param name="sender">Ссылка на объект вызывающий метод</param>
		/// <param name="e">Данные события</param>
		private void ProgressFormImport_Load(object sender, EventArgs e)
		{
			try
			{
				if (!this.importFromFile.ProgressStatus)
				{
					this.Close();
					return;
				}

				this.timer.Tick += new EventHandler(this.TimerEventProcessorImport);
				this.timer.Start();
			}
			catch (IOException IOExc)
			{
				MessageBox.Show(IOExc.Message, HartProcessVariablePlugin.Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// Для отображения определённых данных в label и завершения действий в форме(закрытие окна)
		/// </summary>
		/// <param name="myObject">Обьект</param>
		/// <param name="myEventArgs">Промежутки в которые выполняются действия</param>
		private void TimerEventProcessorExport(object myObject, EventArgs myEventArgs)
		{
			this.label1.Text = string.Format(HartProcessVariablePlugin.Resources.Resource.SavedFromValues,this.exportToFile.SavedValueCount, this.exportToFile.PointsCounts);
			this.ProgressBarUpdating();
			// Closing raises FormClosing, which stops the timer, so no further tick reads the
			// finished export.
			if (!this.exportToFile.ProgressStatus)
			{
				this.Close();
			}
		}

		/// <summary>
        /// Для отображения определённых данных в label и завершения действий в форме(закрытие окна)
        /// </summary>
        /// <param name="myObject">Обьект</param>
        /// <param name="myEventArgs">Промежутки в которые выполняются действия</param>
        private void TimerEventProcessorImport(object myObject, EventArgs myEventArgs)
        {
            // Zero loaded values is shown as the preparatory stage rather than as a count of
            // nothing.
            if (importFromFile.LoadedValueCount == 0)
            {
                label1.Text = Resources.Resource.PreparatoryProcessInProgress;
            }
            else
            {
                label1.Text = string.Format(Resources.Resource.LoadedValues, importFromFile.LoadedValueCount);
            }
            
            this.ProgressBarUpdating();
            if (!this.importFromFile.ProgressStatus)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Остановка таймера при закрытии формы
		/// </summary>
		/// <param name="sender">Ссылка на объект вызывающий метод</param>
		/// <param name="e">Данные события</param>
		private void ProgressFormClosing(object sender, FormClosingEventArgs e)
		{
			// Without this stop, ticks would keep reading the export or import object after the
			// window is gone.
			this.timer.Stop();
		}

		/// <summary>
		/// Инициализация таймера
		/// </summary>
		private void TimerInit()
		{
			this.timer = new Timer();
			// Interval is in milliseconds. The Windows Forms timer ticks on the UI thread, so the
			// handlers can update the label and bar directly.
			this.timer.Interval = 10;
		}

        /// <summary>
        /// Controls the operation of this.ProgressBar
        /// </summary>
        private void ProgressBarUpdating()
        {
            // Value steps up by one on each tick and drops back to 0 once it reaches Maximum, so
            // the bar keeps cycling instead of tracking the real count.
            if (this.progressBar1.Value < this.progressBar1.Maximum
                || this.stepOfProgress > 10)
            {
                this.progressBar1.Value = Math.Min(this.progressBar1.Value + 1, this.progressBar1.Maximum);
                this.stepOfProgress = 0;
                return;
            }

            this.stepOfProgress++;
            this.progressBar1.Value = 0;
        }

		/// <summary>
		/// Освобождает ресурсы, занятые компонентами - объявленными в дизайнере форм.
		/// </summary>
		/// <param name="disposing">Значение, показывающее нужно ли освобождать управляемые ресурсы</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Инициализирует элементы управления формы
		/// Обязательный метод для поддержки конструктора
		/// Содержимое этого метода не следует менять используя редактор с графическим интерфейсом
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
