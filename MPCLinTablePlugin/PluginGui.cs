/*
 * Implements the linearisation table view: its button and point events are passed straight through
 * to the inner edit controls, so subscribers attach to those controls directly. Setting Points
 * fills the grid, reapplies read-only marks to the first and last rows and redraws the chart, and
 * each later grid edit redraws the chart too. The fixed-point flags and both formats are
 * write-only, and every one of their setters reapplies the marks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MPCLinTablePlugin.Resources;
using OxyPlot;
using PluginGuiInterface;
using TableLinearisationControls;

namespace MPCLinTablePlugin
{
	/// <summary>
	/// The linearisation table tab: the point grid, the chart of the points and the button column
	/// (read, write, sort, new, open, save). Fixed coordinates of the first and last point are shown
	/// read-only.
	/// </summary>
	public partial class PluginGui : XtraUserControl, IPluginView, IGui
	{
		/// <summary>
		/// Null until InitModel is called; while it is null UpdatePlot draws nothing.
		/// </summary>
		private PlotModel model;
		/// <summary>
		/// These flags hold what the setters were last given; they start false, so every cell is
		/// editable until a setter says otherwise.
		/// </summary>
		private bool fixedFirstPointX;
		private bool fixedFirstPointY;
		private bool fixedLastPointX;
		private bool fixedLastPointY;

		public PluginGui()
		{
			InitializeComponent();
			// This handler redraws the chart on every edit; PointChanged subscribers attach to the
			// same event alongside it.
			userTableEditControl.ValueChanged += userTableEditControl_ValueChanged;
		}

		private void userTableEditControl_ValueChanged(TableEditorEventArgs e)
		{
			UpdatePlot(userTableEditControl.Points);
		}

		#region IPluginView

		public event EventHandler ButtonReadClicked
		{
			add { userTableEditButtonsControl.ButtonReadFromDeviceClicked += value; }
			remove { userTableEditButtonsControl.ButtonReadFromDeviceClicked -= value; }
		}

		public event EventHandler ButtonWriteClicked
		{
			add { userTableEditButtonsControl.ButtonWriteToDeviceClicked += value; }
			remove { userTableEditButtonsControl.ButtonWriteToDeviceClicked -= value; }
		}

		public event TableEditorEventHandler PointChanged
		{
			add { userTableEditControl.ValueChanged += value; }
			remove { userTableEditControl.ValueChanged -= value; }
		}

		public event EventHandler SortClicked
		{
			add { userTableEditButtonsControl.ButtonSortClicked += value; }
			remove { userTableEditButtonsControl.ButtonSortClicked -= value; }
		}

		public event EventHandler AddNewClicked
		{
			add { userTableEditButtonsControl.ButtonNewClicked += value; }
			remove { userTableEditButtonsControl.ButtonNewClicked -= value; }
		}

		public event EventHandler OpenClicked
		{
			add { userTableEditButtonsControl.ButtonOpenClicked += value; }
			remove { userTableEditButtonsControl.ButtonOpenClicked -= value; }
		}

		public event EventHandler SaveClicked
		{
			add { userTableEditButtonsControl.ButtonSaveClicked += value; }
			remove { userTableEditButtonsControl.ButtonSaveClicked -= value; }
		}

		/// <summary>
		/// Setting the points refreshes the grid and the chart.
		/// </summary>
		public CommonsLib.Point[] Points
		{
			get { return userTableEditControl.Points; }
			set
			{
				// The grid is filled first so ApplyFixedCells sees the new rows; the chart then
				// draws the same array that was assigned.
				userTableEditControl.Points = value;
				ApplyFixedCells();
				UpdatePlot(value);
			}
		}

		public int SelectedPointIndex
		{
			get { return userTableEditControl.FocusedPointIndex; }
		}

		public bool FixedFirstPointX
		{
			set { fixedFirstPointX = value; ApplyFixedCells(); }
		}

		public bool FixedFirstPointY
		{
			set { fixedFirstPointY = value; ApplyFixedCells(); }
		}

		public bool FixedLastPointX
		{
			set { fixedLastPointX = value; ApplyFixedCells(); }
		}

		public bool FixedLastPointY
		{
			set { fixedLastPointY = value; ApplyFixedCells(); }
		}

		public string XValueFormat
		{
			set { userTableEditControl.XValueFloatFormat = value; ApplyFixedCells(); }
		}

		public string YValueFormat
		{
			set { userTableEditControl.YValueFloatFormat = value; ApplyFixedCells(); }
		}

		public void InitModel(PlotModel model)
		{
			this.model = model;
			// The same model is kept for UpdatePlot and handed to the plot view for display.
			plotView.Model = model;
		}

		#endregion

		#region IGui

		public string TabLabel
		{
			get { return Resource.TabLabel; }
		}

		public Image Icon
		{
			get { return null; }
		}

		#endregion

		private void UpdatePlot(CommonsLib.Point[] points)
		{
			// A null or empty array leaves the previous chart as it was rather than clearing it.
			if (model != null && points != null && points.Length > 0)
				model.PlotSetPoints(points);
		}

		/// <summary>
		/// The grid is refilled whenever points or formats are set, so the read-only marks are put
		/// back each time. Column 0 is the point number, 1 is X and 2 is Y.
		/// </summary>
		private void ApplyFixedCells()
		{
			// The grid is taken as the first DataGridView among the edit control's direct
			// children; without one, or with no rows, nothing is marked.
			var grid = userTableEditControl.Controls.OfType<DataGridView>().FirstOrDefault();
			if (grid == null || grid.Rows.Count == 0)
				return;
			var first = grid.Rows[0];
			// With a single row, first and last are the same row, so the last-point flags, applied
			// afterwards, decide both cells.
			var last = grid.Rows[grid.Rows.Count - 1];
			first.Cells[1].ReadOnly = fixedFirstPointX;
			first.Cells[2].ReadOnly = fixedFirstPointY;
			last.Cells[1].ReadOnly = fixedLastPointX;
			last.Cells[2].ReadOnly = fixedLastPointY;
		}
	}
}
