using System;
using System.Windows.Forms;
using System.Windows.Forms.Extensions;
using OxyPlot;
using OxyPlot.WindowsForms;
using HartProcessVariablePlugin.LogFile;

namespace HartProcessVariablePlugin.ChartOxyPlot
{
    /// <summary>
    /// The chart of the process variables tab: a plot of the six series (current, percent of range,
    /// PV..FV) over time, fed by continuous reading and by CSV logs, and exported to CSV logs.
    /// </summary>
    public class OxyPlotControl : UserControl
    {
        private readonly PluginGui _view;
        private readonly PlotView _plotView;
        private readonly PlotModel _model;
        private readonly SeriesManager _seriesManager;

        public OxyPlotControl(PluginGui view)
        {
            _view = view;
            _model = new PlotModel { PlotAreaBackground = new OxyColorsValues().BackGroundColor };
            _plotView = new PlotView { Dock = DockStyle.Fill, Model = _model };
            Controls.Add(_plotView);

            _seriesManager = new SeriesManager(view, _model);
            // The units are not known before the first reading or import.
            _seriesManager.CreateSerie(null, null, null, null);
        }

        /// <summary>
        /// Adds one reading to every series. A change of the PV..FV units starts the series anew.
        /// </summary>
        public void AddValues(DateTime time, double current, double percentOfRange,
                              double pv, string pvUnit, double sv, string svUnit,
                              double tv, string tvUnit, double fv, string fvUnit)
        {
            lock (_model)
            {
                if (_seriesManager.LineSeries[VariableTypes.PV].TrackerKey.Length == 0)
                {
                    _seriesManager.CreateSerie(pvUnit, svUnit, tvUnit, fvUnit);
                }
                _seriesManager.RefreshPlot(pvUnit, svUnit, tvUnit, fvUnit);

                _seriesManager.AddPoint(VariableTypes.Current, time, current, "mA");
                _seriesManager.AddPoint(VariableTypes.PoR, time, percentOfRange, "%");
                _seriesManager.AddPoint(VariableTypes.PV, time, pv, pvUnit);
                _seriesManager.AddPoint(VariableTypes.SV, time, sv, svUnit);
                _seriesManager.AddPoint(VariableTypes.TV, time, tv, tvUnit);
                _seriesManager.AddPoint(VariableTypes.FV, time, fv, fvUnit);
            }
            Redraw();
        }

        /// <summary>
        /// Shows or hides the series of one variable.
        /// </summary>
        public void CheckVision(VariableTypes type, bool visible)
        {
            lock (_model)
            {
                if (visible)
                    _seriesManager.VisibleQueue.AddSelection(type);
                else
                    _seriesManager.VisibleQueue.RemoveSelection(type);
                _seriesManager.SetVisible();
            }
            Redraw();
        }

        /// <summary>
        /// Loads a CSV log into the chart.
        /// </summary>
        public void Import(object sender, EventArgs e)
        {
            var import = new ImportFromFile(_seriesManager, _view);
            if (import.ImportFromFiles(_model) == ImportStatus.Success)
            {
                lock (_model)
                {
                    _seriesManager.SortSeries();
                }
                Redraw();
            }
        }

        /// <summary>
        /// Saves the points of the chart to a CSV log.
        /// </summary>
        public void Export(object sender, EventArgs e)
        {
            new ExportToFile(_seriesManager.LineSeries, _view).ExportToFileStart();
        }

        /// <summary>
        /// Drops every point of the chart.
        /// </summary>
        public void ClearCommand(object sender, EventArgs e)
        {
            lock (_model)
            {
                _seriesManager.ResetSeries();
            }
            Redraw();
        }

        /// <summary>
        /// The points of the series (for the log export and tests).
        /// </summary>
        internal SeriesHelper Series
        {
            get { return _seriesManager.LineSeries; }
        }

        private void Redraw()
        {
            if (IsHandleCreated)
                this.Sync(c => _model.InvalidatePlot(true));
            else
                _model.InvalidatePlot(true);
        }
    }
}
