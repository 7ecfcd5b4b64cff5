/*
 * Mediates between the table editor view, the device and the host. The grid shows values in
 * percent, while the device table, the write commands and the saved proxy use fractions, converted
 * by the divide or multiply by 100 helpers. Reads and writes go to the host as batches of HART
 * commands, seven for a 21-point table, and the host's end-of-read/write events reload the grid
 * from the device. An internal tableChanged flag, set on each edit and cleared on each reload, is
 * combined with a value comparison to decide whether unsaved changes exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandTransactionLib;
using InterfacesLib;
using CommonsLib;
using MPCLinTableCommandsLib;
using System.Windows.Forms;
using TableLinearisationControls;
using TankStructs;
using HartUniversalCommandsLib;
using OxyPlot.Series;
using SerializeHelper;

namespace MPCLinTablePlugin
{
	class Presenter : ISubscriber<TankCoefficients>
	{
		private const int decimalPoints = 2;

		private IPluginView view;
		private LinTableDeviceExtension device;
		private IPluginHost host;
		private MpcLinTableDeviceSerializeProxy _deviceSerializeProxy;
		public EventHandler OnDataChanged;
		private bool tableChanged;
		private float minY = 4;
		private float maxY = 20;

		public Presenter(IPluginView v)
		{
			view = v;
			view.AddNewClicked += new EventHandler(view_AddNewClicked);
			view.PointChanged += new TableEditorEventHandler(view_PointChanged);
			view.SortClicked += new EventHandler(view_SortClicked);
			view.ButtonReadClicked += new EventHandler(view_ToolStripButtonReadClicked);
			view.ButtonWriteClicked += new EventHandler(view_ToolStripButtonWriteClicked);
			view.OpenClicked += view_OpenClicked;
			view.SaveClicked += view_SaveClicked;
			
			view.InitModel(CreateModel());

			view.XValueFormat = "0.00";
			view.YValueFormat = "0.00";
			// Starts with an empty 21-point grid, the size the three-points-per-command write
			// layout expects.
			view.Points = new Point[21];
			view.FixedFirstPointX = true;
			view.FixedLastPointX = true;
			_deviceSerializeProxy = new MpcLinTableDeviceSerializeProxy();
		}

		public bool IsDataChanged
		{
			get
			{
				var normalizedTable = NormalizeTable(view.Points);
				// Both conditions are needed: an edit that restores the device values to two
				// decimals counts as unchanged, and a freshly loaded table counts as unchanged
				// until edited.
				return AreTableDifferent(normalizedTable, Device.Table, normalizedTable.Length) && tableChanged;
			}
		}

		public bool IsDataValid
		{
			get
			{
				return ValidTable(view.Points);
			}
		}

		void view_SaveClicked(object sender, EventArgs e)
		{
			var ds = new DataStorage();
			ds.ExportPoints(view.Points);
		}

		void view_OpenClicked(object sender, EventArgs e)
		{
			var openFileDialog = new OpenFileDialog {Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*"};
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				var ds = new DataStorage();
				view.Points = ds.ImportPoints(openFileDialog.FileName);
			}
		}

		private void view_ToolStripButtonWriteClicked(object sender, EventArgs e)
		{
			var table = view.Points;
			if (!ValidTable(table))
			{
				MessageGenerator.DisplayMessage(Resources.Resource.InvalidTableMessage, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			minY = table[0].Y;
			maxY = table[table.Length - 1].Y;
			var normalizedTable = NormalizeTable(table);
			var commands = GetWriteTableCommands(normalizedTable);
			if (commands.Length != 0) 
				host.DoCommands(commands, UpdateView);
		}

		private Point[] NormalizeTable(Point[] table)
		{
			return table.Select(p => new Point(ConvertPercentTo01(p.X), ConvertPercentTo01(p.Y))).ToArray();
		}

		private bool ValidTable(Point[] table)
		{
			// Only X must be non-decreasing; equal X values pass, and empty or one-point tables
			// are valid.
			for (int i = 1; i < table.Length; i++)
			{
				if (table[i].X < table[i-1].X)
					return false;
			}
			return true;
		}

		private bool AreTableDifferent(Point[] tableA, Point[] tableB, int size)
		{
			// Only the first size entries are compared; the method stops at the first pair that
			// differs.
			if (tableA.Length < size || tableB.Length < size)
				throw new ArgumentException();

			for (int i = 0; i < size; i++)
			{
				if (!(tableA[i].Equals(tableB[i], decimalPoints)))
					return true;
			}
			return false;
		}

		public ICommand[] GetWriteTableCommands()
		{
			var table = view.Points;
			minY = table[0].Y;
			maxY = table[table.Length - 1].Y;
			var normalizedTable = NormalizeTable(table);
			return GetWriteTableCommands(normalizedTable);
		}

		private ICommand[] GetWriteTableCommands(Point[] table)
		{
			List<ICommand> commands = new List<ICommand>();
			int j = 0, k = 0;
			// Each command carries three consecutive points and a block index: 21 points give j =
			// 0, 3, ..., 18 and blocks k = 0 to 6.
			while (j < table.Length)
			{
				commands.Add(new HartLongCommandTransaction(host.Modem, device, new Command135(device, k, table[j].X, table[j].Y,
				                                                                               table[j + 1].X, table[j + 1].Y, table[j + 2].X,
				                                                                               table[j + 2].Y)));
				j += 3;
				k++;
			}

			return commands.ToArray();
		}

		private void view_ToolStripButtonReadClicked(object sender, EventArgs e)
		{
			ICommand[] commands = GetReadTableCommands();
			if (commands.Length != 0)
				host.DoCommands(commands, UpdateView);
		}

		private void UpdateView()
		{
			UpdateView(device);
		}

		private void UpdateView(IMpcLinTableDevice device)
		{
			var normalizedTable = GetNormalizedTable(device);
			// Forces the last X to 100 percent whatever the device returned; the table must have
			// at least 21 points.
			normalizedTable[20].X = 100;
			view.Points = normalizedTable;
			// A reload discards the edited state, so IsDataChanged is false until the next cell
			// edit.
			tableChanged = false;
		}

		private Point[] GetNormalizedTable(IMpcLinTableDevice device)
		{
			return device.Table.Select(p => new Point(Convert01ToPercent(p.X), Convert01ToPercent(p.Y))).ToArray();
		}

		public Point[] GetDeviceLinTable()
		{
			return GetNormalizedTable(device);
		}

		public ICommand[] GetReadTableCommands()
		{
			// One read command per three-point block, matching the write layout: 21 points give 7
			// reads.
			var commands = new ICommand[device.Table.Length / 3];
			for (int i = 0; i < commands.Length; i++)
			{
				commands[i] = new HartLongCommandTransaction(host.Modem, device, new Command136(device, i));
			}
			return commands;
		}

		private void view_SortClicked(object sender, EventArgs e)
		{
			var points = view.Points;
			Array.Sort(points, new MyComparer());
			view.Points = points;
		}

		private int Compare(string x, string y)
		{
			return Double.Parse(x).CompareTo(Double.Parse(y));
		}

		private void view_PointChanged(TableEditorEventArgs e)
		{
			if (device != null)
			{
				// Edits are compared with the device value in percent at a tolerance of 0.1^2 =
				// 0.01.
				var eps = Math.Pow(0.1, decimalPoints);
				tableChanged = true;
				// Edits beyond the device table's length set tableChanged but are neither checked
				// nor announced.
				if (e.Index < device.Table.Length)
				{
					var point = device.Table[e.Index];

					try
					{
						if (string.IsNullOrEmpty(e.XValue))
							e.IsXNotValid = true;
						else
						{
							var xValue = Convert01ToPercent(point.X);
							var vValue = float.Parse(e.XValue);
							e.IsXChanged = Math.Abs(xValue - vValue) > eps;
						}
					}
					catch (FormatException)
					{
						e.IsXNotValid = true;
					}

					try
					{
						if (string.IsNullOrEmpty(e.YValue))
							e.IsYNotValid = true;
						else
						{
							var yValue = Convert01ToPercent(point.Y);
							var vValue = float.Parse(e.YValue);
							e.IsYChanged = Math.Abs(yValue - vValue) > eps;
						}
					}
					catch (FormatException)
					{
						e.IsYNotValid = true;
					}
					
					if (OnDataChanged != null)
						OnDataChanged(this, new EventArgs());
				}
			}
			else
			{
				// Without a device there is nothing to compare against, so every edit is marked as
				// changed.
				e.IsXChanged = true;
				e.IsYChanged = true;
			}
		}

		private void view_AddNewClicked(object sender, EventArgs e)
		{
			var table = new Point[21];
			for (int i = 0; i < table.Length; i++)
			{
				// Integer steps of 5 from 0 to 100, giving a straight-line default table with X
				// equal to Y.
				int val = (i * 100 / 20);
				table[i].X = val;
				table[i].Y = val;
			}
			view.Points = table;
		}

		internal LinTableDeviceExtension Device
		{
			get { return device; }
			set { device = value; }
		}

		public IPluginHost Host
		{
			set
			{
				// The old host's handlers are removed first, so replacing the host never leaves
				// two reloads per read or write.
				if (host != null)
				{
					host.OnEndRead -= UpdateViewAfterReadOrWrite;
					host.OnEndWrite -= UpdateViewAfterReadOrWrite;
				}
				host = value;
				if (host!= null)
				{
					host.OnEndRead += UpdateViewAfterReadOrWrite;
					host.OnEndWrite += UpdateViewAfterReadOrWrite;
					(host as IEventAggregator).Subscribe(this);
				}
			}
		}

		private void UpdateViewAfterReadOrWrite(object sender)
		{
			UpdateView();
		}

		private float Convert01ToPercent(float x)
		{
			return x * 100F;
		}

		private float ConvertPercentTo01(float x)
		{
			return x / 100F;
		}

		public SerializeProxyDevice GetProxyDevice()
		{
			// The proxy holds fractions; SetProxyDevice converts them back to percent through
			// UpdateView.
			_deviceSerializeProxy.table = NormalizeTable(view.Points);
			return _deviceSerializeProxy;
		}

		public void SetProxyDevice(SerializeProxyDevice device)
		{
			UpdateView(device as IMpcLinTableDevice);
		}

		private OxyPlot.PlotModel CreateModel()
		{
			var model = new OxyPlot.PlotModel();
			model.Axes.Add(CreateAxis(OxyPlot.Axes.AxisPosition.Bottom));
			model.Axes.Add(CreateAxis(OxyPlot.Axes.AxisPosition.Left));
			model.Series.Add(new LineSeries());
			return model;
		}

		private OxyPlot.Axes.Axis CreateAxis(OxyPlot.Axes.AxisPosition position)
		{
			var axis = new OxyPlot.Axes.LinearAxis();
			axis.Position = position;
			axis.IsZoomEnabled = false;
			axis.MajorGridlineStyle = OxyPlot.LineStyle.Solid;
			axis.MinorGridlineStyle = OxyPlot.LineStyle.Solid;
			return axis;
		}

		public void OnEventHandler(TankCoefficients e)
		{
			// Points from the aggregator replace the grid as given, with no scaling and no reset
			// of tableChanged.
			view.Points = e.Points;
		}
	}
}
