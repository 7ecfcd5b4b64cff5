/*
 * Holds the six chart line series of an OxyPlot model, one per VariableTypes value, and manages
 * their points, visibility, colors and units. The constructor wraps the plot's series list in a
 * SeriesHelper, shares it with a formatter and an AxisManager, and hooks the formatter to the
 * plot's Updating event. Other methods index series by VariableTypes, so they rely on CreateSerie
 * having added them in enum order. RefreshPlot compares incoming unit keys with each series'
 * TrackerKey. On a change it rebuilds every series from the units stored in _lastUnit, reapplies
 * visibility and colors from VisibleQueue, and warns the user.
 */
using System;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.Drawing;
using HartProcessVariablePlugin.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Extensions;

namespace HartProcessVariablePlugin.ChartOxyPlot
{
    /// <summary>
    /// The order of these values is the index into LineSeries and _lastUnit, so it must match the
    /// order in which CreateSerie adds series.
    /// </summary>
    public enum VariableTypes
    {
        Current,
        PoR,
        PV,
        SV,
        TV,
        FV
    }
    public class SeriesManager
    {
        /// <summary>
        /// Chosen series and their colors; SetVisible and SetColors read its SelectionQueue.
        /// </summary>
        public readonly SelectColorValues VisibleQueue;
        public readonly SeriesHelper LineSeries;

        private readonly PluginGui _view;
        private readonly PlotModel _myPlot;
        private readonly AxisManager _axisManager;
        private readonly PlotViewFormatter _pointFormatter;
        /// <summary>
        /// Unit keys last passed to CheckSeries, one slot per VariableTypes value; only the PV to
        /// FV slots are written, and ResetSeries reads them back.
        /// </summary>
        private readonly string[] _lastUnit;

        public SeriesManager(PluginGui view, PlotModel myPlot)
        {
            VisibleQueue = new SelectColorValues();
            _view = view;
            _myPlot = myPlot;
            LineSeries = new SeriesHelper(_myPlot.Series);
            _pointFormatter = new PlotViewFormatter(LineSeries);
            _axisManager = new AxisManager(_myPlot, LineSeries, _pointFormatter);

            // Sized from the enum so each VariableTypes value has a slot: six here.
            _lastUnit = new string[Enum.GetNames(typeof(VariableTypes)).Length];

            _myPlot.Updating += _pointFormatter.OnUpdatingEvent;
        }

        public void AddPointNaN(DateTime time)
        {
            // The gap point is placed one millisecond after the given time.
            time = time.AddMilliseconds(1);
            LineSeries.AddNaNPoints(time);
        }
        public void AddPoint(VariableTypes index, DateTime time, double val, string unit)
        {
            var point = new DataPoint(DateTimeAxis.ToDouble(time), val);
            LineSeries.AddPoint(index, point);
        }

        public void RefreshPlot(string pvKey, string svKey, string tvKey, string fvKey)
        {
            // Units are checked only when all four keys are present; the plot is redrawn either
            // way, and true also updates its data.
            if (!String.IsNullOrEmpty(pvKey) && !String.IsNullOrEmpty(svKey) && !String.IsNullOrEmpty(tvKey) && !String.IsNullOrEmpty(fvKey))
            {
                //spr czy nie zmienila sie jednostka, jesli sie zmienila to reset serii
                CheckSeries(pvKey, svKey, tvKey, fvKey);
            }

            _myPlot.InvalidatePlot(true);
        }
        public void CreateSerie(string unitPV, string unitSV, string unitTV, string unitFV)
        {
            // Handlers are detached from the old series before Clear, so series that are removed
            // do not stay subscribed.
            LineSeries.ForEach(s => s.MouseDown -= SelectLine);
            LineSeries.Clear();

            // Add order matches VariableTypes (Current, PoR, PV, SV, TV, FV); Current and PoR
            // always get the fixed units "mA" and "%".
            LineSeries.Add(CreateSerie("mA", Resources.Resource.Current));
            LineSeries.Add(CreateSerie("%", Resources.Resource.PercentOfRange));
            LineSeries.Add(CreateSerie(unitPV, "PV"));
            LineSeries.Add(CreateSerie(unitSV, "SV"));
            LineSeries.Add(CreateSerie(unitTV, "TV"));
            LineSeries.Add(CreateSerie(unitFV, "FV"));

            LineSeries.ForEach(s => s.MouseDown += SelectLine);

            _axisManager.CreateAxes(VisibleQueue);
            SetVisible();
        }
        private LineSeries CreateSerie(string key, string title)
        {
            // TrackerKey keeps the unit key, which UnitsCompliance compares later; null becomes
            // empty. YAxisKey ties the series to the axis named by its title. In the tracker
            // format, {0} is the series title, {2} the X value, {3} the Y axis title and {4} the Y
            // value.
            var line = new LineSeries
            {
                YAxisKey = title,
                TrackerKey = key ?? string.Empty,
                Title = title,
                TrackerFormatString = "{0}\nDate: {2}\n[{3}]: {4}",
                IsVisible = false,
                XAxisKey = "DateTime",
                LineStyle = LineStyle.Solid
            };

            return line;
        }

        public void SetVisible()
        {
            // All series are hidden first, so only those in the selection queue end up visible.
            LineSeries.ForEach(s => s.IsVisible = false);
            foreach (var it in VisibleQueue.SelectionQueue)
            {
                LineSeries[it.SelectedType].IsVisible = true;
            }
            _axisManager.CreateAxes(VisibleQueue);
            SetColors();
        }
        public void SortSeries()
        {
            // Sorts each series' points by ascending X, for points added out of time order.
            LineSeries.ForEach(s => s.Points.Sort((point1, point2) => point1.X.CompareTo(point2.X)));
        }

        internal void ResetSeries()
        {
            // Rebuilding clears all points; the new series take the units saved by CheckSeries.
            CreateSerie(_lastUnit[(int)VariableTypes.PV],
                _lastUnit[(int)VariableTypes.SV],
                _lastUnit[(int)VariableTypes.TV],
                _lastUnit[(int)VariableTypes.FV]);
        }
        private void CheckSeries(string pvKey, string svKey, string tvKey, string fvKey)
        {
            // Units are stored before the comparison, so ResetSeries builds the series with the
            // new keys.
            _lastUnit[(int)VariableTypes.PV] = pvKey;
            _lastUnit[(int)VariableTypes.SV] = svKey;
            _lastUnit[(int)VariableTypes.TV] = tvKey;
            _lastUnit[(int)VariableTypes.FV] = fvKey;

            // A change in any one of the four units resets every series, including Current and
            // PoR.
            if (UnitsCompliance(VariableTypes.PV, pvKey) || 
                UnitsCompliance(VariableTypes.SV, svKey) ||
                UnitsCompliance(VariableTypes.TV, tvKey) || 
                UnitsCompliance(VariableTypes.FV, fvKey))
            {
                ResetSeries();

                SetVisible();

                ChangeUnitMessage();
            }
        }
        private bool UnitsCompliance(VariableTypes index, string key)
        {
            // Returns true when the units differ. For example, a PV series with TrackerKey "kPa"
            // and a new key "bar" gives true.
            return !LineSeries[index].TrackerKey.Equals(key);
        }
        private void SetColors()
        {
            if (VisibleQueue != null)
            {
                foreach (var ct in VisibleQueue.SelectionQueue)
                {
                    LineSeries[ct.SelectedType].Color = ct.Color;
                }
            }
        }
        private void SelectLine(object sender, OxyMouseDownEventArgs e)
        {
            // The clicked series' YAxisKey, which is its title, tells AxisManager which Y axis to
            // swap in.
            if (sender == null)
            {
                return;
            }
            var ser = sender as LineSeries;
            _axisManager.SwapYaxis(ser.YAxisKey);
        }
        private void ChangeUnitMessage()
        {
            // The warning is shown only while at least one series is selected.
            if (VisibleQueue.SelectionQueue.Count > 0)
            {
                CommandToGui(() =>
                {
                    MessageBox.Show(_view,
                   Resources.Resource.DetectedChangeUnitsOnTheChart,
                   Resources.Resource.Error,
                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }, _view);
            }
        }
        /// <summary>
        /// Casts the given object to UserControl and runs the action through its Sync extension.
        /// </summary>
        private void CommandToGui(Action action, object pluginGui)
        {
            (pluginGui as UserControl).Sync(_ => action());
        }
    }
}
