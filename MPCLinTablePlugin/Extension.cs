/*
 * Redraws a two-axis line plot from a point array by replacing the first series' points and
 * fitting both axes to the data.
 */
using System.Linq;
using CommonsLib;
using OxyPlot;
using OxyPlot.Series;

namespace MPCLinTablePlugin
{
	public static class Extension
	{
		public static void PlotSetPoints(this PlotModel model, Point[] points)
		{
			var dataPoints = points.Select(p => new DataPoint(p.X, p.Y)).ToArray();
			var lines = (LineSeries) model.Series[0];

			// Each axis gets 3 units of margin: X values 0 to 100 give an axis from -3 to 103; an
			// empty array makes Min throw before anything changes.
			model.Axes[0].Minimum = dataPoints.Min(p => p.X) - 3;
			model.Axes[0].Maximum = dataPoints.Max(p => p.X) + 3;
			model.Axes[1].Minimum = dataPoints.Min(p => p.Y) - 3;
			model.Axes[1].Maximum= dataPoints.Max(p => p.Y) + 3;

			lines.Points.Clear();
			lines.Points.AddRange(dataPoints);
			model.InvalidatePlot(true);
		}
	}
}
