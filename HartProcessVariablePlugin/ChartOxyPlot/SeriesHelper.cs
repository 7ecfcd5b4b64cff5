/*
 * Pairs the plot's series collection with a parallel list of full-resolution point lists, so drawn
 * series can be thinned while every sample is kept. Add and Clear change both together, keeping
 * series i aligned with stored list i. Both are indexed by the integer value of VariableTypes, so
 * series must be added in that enum's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace HartProcessVariablePlugin.ChartOxyPlot
{
    public class SeriesHelper
    {
        private readonly ElementCollection<Series> _serie;
        private readonly List<List<DataPoint>> _pointsInMemory;

        public SeriesHelper(ElementCollection<Series> series)
        {
            _serie = series;
            _pointsInMemory = new List<List<DataPoint>>();
        }

        public LineSeries this[VariableTypes index] => GetSerie((int) index);
        public LineSeries this[int index] => GetSerie(index);

        /// <summary>
        /// Enum values come in ascending numeric order and are cut to the number of series present;
        /// a series that is not a LineSeries shows up as null.
        /// </summary>
        public LineSeries[] All => Enum.GetValues(typeof(VariableTypes)).OfType<VariableTypes>()
            .Take(_serie.Count).Select(v => GetSerie((int)v)).ToArray();

        public void ForEach(Action<LineSeries> action)
        {
            foreach (var series in All)
            {
                action(series);
            }
        }

        public void AddPoint(VariableTypes index, DataPoint point)
        {
            _pointsInMemory[(int) index].Add(point);
        }

        public void AddNaNPoints(DateTime time)
        {
            foreach (var point in _pointsInMemory)
            {
                // LineSeries does not draw a NaN Y value, so each line shows a gap at that time.
                point.Add(new DataPoint(DateTimeAxis.ToDouble(time), double.NaN));
            }
        }

        public IList<DataPoint> GetPoints(int index)
        {
            // Returns the stored list itself, so callers see later additions.
            return _pointsInMemory[index];
        }

        public IList<DataPoint> GetPoints(VariableTypes index)
        {
            return _pointsInMemory[(int)index];
        }

        public IEnumerable<IList<DataPoint>> GetAllPoints()
        {
            return _pointsInMemory;
        }

        public void Add(LineSeries serie)
        {
            _serie.Add(serie);
            _pointsInMemory.Add(new List<DataPoint>());
        }

        public void Clear()
        {
            _serie.Clear();
            _pointsInMemory.Clear();
        }

        private LineSeries GetSerie(int index)
        {
            return _serie[index] as LineSeries;
        }
    }
}
