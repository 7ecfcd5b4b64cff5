/*
 * Rebuilds what each line series draws on every plot update from the full point lists kept in
 * SeriesHelper. The budget is one point per 4 pixels of the default X axis width. Lists within it
 * are copied whole; larger ones are cut to the visible X range when zoomed, then averaged down by
 * Split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;

namespace HartProcessVariablePlugin.ChartOxyPlot
{
    public class PlotViewFormatter
    {
        private readonly SeriesHelper _helper;

        public PlotViewFormatter(SeriesHelper helper)
        {
            _helper = helper;
        }

        public bool IsZoomedChart { get; set; }

        public void OnUpdatingEvent(object sender, EventArgs e)
        {
            try
            {
                var myPlot = sender as PlotModel;

                var widthInPixels = myPlot.DefaultXAxis?.ScreenMax.X - myPlot.DefaultXAxis?.ScreenMin.X;
                double pixelPerPoint = 4;

                // For example, an axis 1200 pixels wide gives a budget of 300 points.
                int axisSize = Convert.ToInt32(widthInPixels / pixelPerPoint);

                for (var i = 0; i < _helper.All.Length; i++)
                {                    
                    // Drawn points are cleared each pass so they never pile up across updates.
                    _helper[i].Points.Clear();
                    if (_helper.GetPoints(i).Count > axisSize)
                    {
                        DataPoint[] points;
                        if (IsZoomedChart)
                        {
                            double min = myPlot.DefaultXAxis.ActualMinimum;
                            double max = myPlot.DefaultXAxis.ActualMaximum;
                            points = _helper.GetPoints(i).Where(p => p.X >= min && p.X <= max).ToArray();
                        }
                        else
                        {
                            points= _helper.GetPoints(i).ToArray();
                        }
                        // A zoomed range that already fits the budget is used as it is.
                        var d = points.Length > axisSize ? Split(points, axisSize) : points;
                        _helper[i].Points.AddRange(d); //restructure arrays
                    }
                    else
                    {
                        _helper[i].Points.AddRange(_helper.GetPoints(i));
                    }                    
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Averages consecutive runs of array.Count / size points into one point each. For 1000
        /// points and size 300, runs are 3 long and the loop runs 334 times, the last run holding
        /// only the final point, so 334 points come back.
        /// </summary>
        private static IEnumerable<DataPoint> Split(ICollection<DataPoint> array, int size)
        {
            var s = array.Count / size;
            if (s <= 0) yield break;
            for (var i = 0; i < (float) array.Count / s; i++)
            {
                var positions = array.Skip(i * s).Take(s).ToArray();
                if (positions.Length != 0)
                {
                    double x = positions.Average(p => p.X);
                    double y = positions.Average(p => p.Y);
                    yield return new DataPoint(x, y);
                }
            }
        }

    }

}
