/*
 * Builds the chart's axes and lets a click pick the leading Y axis. CreateAxes rebuilds one left
 * LinearAxis per entry of the selection queue, in queue order, then a bottom DateTimeAxis, then
 * widens the left margin to fit them. A left click is mirrored into an offset across the axis area
 * and hit-tested against the left axes. The clicked axis is then swapped into position 0 by its
 * Key, which is its series title. Time-axis changes set PlotViewFormatter.IsZoomedChart, which the
 * formatter reads when it redraws.
 */
using System;
using System.Drawing;
using System.Linq;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Axis = OxyPlot.Axes.Axis;

namespace HartProcessVariablePlugin.ChartOxyPlot
{
    internal class AxisManager
    {
        private readonly PlotModel _myPlot;
        private readonly SeriesHelper _serie;
        private readonly PlotViewFormatter _plotViewFormatter;
        private readonly int _distanceBetweenAxis; 

        public AxisManager(PlotModel myPlot, SeriesHelper lineSeries, PlotViewFormatter plotViewFormatter)
        {            
            _distanceBetweenAxis= 75;
            _myPlot = myPlot;
            _serie = lineSeries;
            _plotViewFormatter = plotViewFormatter;
            _myPlot.MouseDown += MouseDown;
        }

        /// <summary>
        /// Exchanges position 0 with the first axis whose Key equals key; if no key matches, the
        /// order is left unchanged.
        /// </summary>
        public void SwapYaxis(string key)
        {
            var firstAxis = _myPlot.Axes[0];
            for (var i = 0; i < _myPlot.Axes.Count; i++)
            {
                if (_myPlot.Axes[i].Key.Equals(key))
                {
                    _myPlot.Axes[0] = _myPlot.Axes[i];
                    _myPlot.Axes[i] = firstAxis;
                    break;
                }
            }
        }
        private void MouseDown(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                var xPosition = Convert.ToInt32(CursorDistanceFromPlotView(e.Position.X));
                var cursorPosition = new Point(xPosition, Convert.ToInt32(e.Position.Y));

                // The time axis sits at the bottom, so only the Y axes made by CreateYAxis are
                // tested.
                var leftAxes = _myPlot.Axes.Where(p => p.Position == AxisPosition.Left).ToList();
                var rect = leftAxes.Select(axi =>
                {
                    int x = Convert.ToInt32(axi.AxisDistance);
                    int y = Convert.ToInt32(axi.ScreenMax.X);
                    int width = 83;
                    int height = Convert.ToInt32(axi.ScreenMin.X - axi.ScreenMax.X)+21;
                    var loc = new Point(x, y);
                    var size = new Size(width, height);
                    return new Rectangle(loc, size);
                }).ToList();

                var index = rect.FindIndex(p => p.Contains(cursorPosition));

                if (index != -1)
                {
                    var cursorX = cursorPosition.X;
                    // The rectangle test only gates the click; the axis chosen is the first whose
                    // 64-pixel band from AxisDistance holds the mapped X. For example, the second
                    // axis at 63.75 rounds to a band of 64 to 128, so a mapped X of 28 picks the
                    // first axis instead.
                    var hitAxisIndex = leftAxes.FindIndex(p =>
                    {
                        int minX = Convert.ToInt32(p.AxisDistance);
                        int maxX = Convert.ToInt32(p.AxisDistance + 64);
                        return cursorX >= minX && cursorX <= maxX;
                    });

                    if (hitAxisIndex >= 0)
                    {
                        SwapYaxis(leftAxes[hitAxisIndex].Key);
                    }
                }
            }
        }

        /// <summary>
        /// The left margin grows with every axis, the time axis included: three axes give 1 + 3 ×
        /// 75 × 0.7 = 158.5, while top, right and bottom stay 40, 10 and 60.
        /// </summary>
        private OxyThickness NewMargin => new OxyThickness(1 + _myPlot.Axes.Count * _distanceBetweenAxis * 0.7, 40, 10, 60);

        public void CreateAxes(SelectColorValues queue)
        {
            // Y axes go in before the time axis so the first gets count 0 and sits at distance 0;
            // NewMargin is read only after all axes are in.
            _myPlot.Axes.Clear();
            foreach (var queueItem in queue.SelectionQueue)
            {
                var serie = _serie[queueItem.SelectedType];
                _myPlot.Axes.Add(CreateYAxis(serie.TrackerKey, serie.MinY, serie.MaxY, queueItem.Color, serie.Title));
            }
            _myPlot.Axes.Add(TimeAxis());
            _myPlot.PlotMargins = NewMargin;
        }

        private DateTimeAxis TimeAxis()
        {
            var timeAxis = new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                Key ="DateTime"
            };
            timeAxis.AxisChanged += OnChangeAxisEvent;
            return timeAxis;
        }

        /// <summary>
        /// Each new axis is placed by the current axis count, so CreateAxes must add axes one at a
        /// time; for example, the third axis sits at 2 × 75 × 0.85 = 127.5.
        /// </summary>
        private LinearAxis CreateYAxis(string unit, double min, double max, OxyColor color,string title)       
        {
            var yAxis = new LinearAxis
            {
                Key = title,
                Title = title,
                Unit = unit,
                TitleFont = "Calibri",
                AxisDistance = _myPlot.Axes.Count * _distanceBetweenAxis * 0.85,
                Position = AxisPosition.Left,
                TitlePosition = 0.5,
                AxisTitleDistance = -(_myPlot.Axes.Count * _distanceBetweenAxis),
                TitleFontWeight = 700,
                TitleFontSize = 14,
                MinimumRange = 1E-009,
                MaximumRange = 1000000000000d,
                AxislineStyle = LineStyle.Automatic,
                TickStyle = TickStyle.Outside,
                AxisTickToLabelDistance = 10,
                Angle = 270,
                StringFormat = "0.000",
                AxislineColor = color,
                TitleColor=color,
                TextColor = color,
                TicklineColor = color                
            };
            return yAxis;
        }

        private double CursorDistanceFromPlotView(double xPosition)
        {
            // Mirrors the click X against 64 pixels per Y axis; with two Y axes plus the time
            // axis, a click at 100 gives (3 - 1) × 64 - 100 = 28.
            return (_myPlot.Axes.Count - 1) * (_distanceBetweenAxis- 11) - xPosition;
        }

        private void OnChangeAxisEvent(object sender, AxisChangedEventArgs e)
        {
            // Any change except a reset marks the chart zoomed; a reset clears the flag so the
            // formatter uses all stored points again.
            _plotViewFormatter.IsZoomedChart = e.ChangeType != AxisChangeTypes.Reset;
        }
    }
}
