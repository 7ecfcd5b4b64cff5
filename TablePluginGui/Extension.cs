namespace TablePluginGui
{
    using System.Collections.Generic;
    using System.Linq;

    using CommonsLib;

    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;

    using Axis = OxyPlot.Axes.Axis;

    /// <summary>
    /// The extension.
    /// </summary>
    public static class Extension
    {
        #region Public Methods and Operators

        /// <summary>
        /// The add points.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <param name="points">
        /// The points.
        /// </param>
        public static void AddPoints(this PlotModel model, Point[] points)
        {
            // Each point's X and Y are converted to double because the plot's DataPoint holds
            // doubles only.
            var o = points.Select(p => new DataPoint(System.Convert.ToDouble(p.X), System.Convert.ToDouble(p.Y))).ToArray();
            // Assumes the model came from CreatePlotModel, so the first series is a LineSeries;
            // any other type makes this cast throw.
            var ls = (LineSeries)model.Series[0];
            // Axis ranges are set before the series is replaced; with no new points the previous
            // points keep the current range, and if both are empty the axes are left untouched.
            SetAxesMinMax(model, o.Any() ? o : ls.Points.ToArray());
            ls.Points.Clear();
            ls.Points.AddRange(o);
            // Passing true makes the plot update its data before redrawing, so the new points
            // show.
            model.InvalidatePlot(true);
        }

        /// <summary>
        /// Creates a new <see cref="OxyPlot.PlotModel"/> for the x-y graph 
        /// </summary>
        /// <returns>New PlotModel</returns>
        public static PlotModel CreatePlotModel()
        {
            var model = new PlotModel();

            // Axis order matters: SetAxesMinMax treats index 0 as X (bottom) and index 1 as Y
            // (left).
            model.Axes.Add(CreateAxis(AxisPosition.Bottom));
            model.Axes.Add(CreateAxis(AxisPosition.Left));

            model.Series.Add(new LineSeries());

            return model;
        }

        #endregion

        #region Methods

        private static Axis CreateAxis(AxisPosition position)
        {
            var axis = new LinearAxis();
            axis.Position = position;
            // Zoom is disabled so the fixed ranges set from the data stay in force.
            axis.IsZoomEnabled = false;
            axis.MajorGridlineStyle = LineStyle.Dash;
            axis.MinorGridlineStyle = LineStyle.Dash;
            return axis;
        }

        /// <summary>
        /// Sets the min and max values of x and y axis 3 units before and after the data points
        /// It is mainly used for better illustration on plot (otherwise the first and last points of graph will stick on the wall).
        /// </summary>
        /// <param name="plotModel">
        /// The plot Model.
        /// </param>
        /// <param name="points">
        /// The points.
        /// </param>
        private static void SetAxesMinMax(this PlotModel plotModel, ICollection<DataPoint> points)
        {
            // Skips models that do not have exactly two axes, including a null model, and empty
            // point sets.
            if (plotModel?.Axes.Count != 2 || !points.Any())
            {
                return;
            }

            // Each range is widened by 3 units on both sides; X values from 0 to 10 give an axis
            // from -3 to 13.
            plotModel.Axes[0].Minimum = points.Min(p => p.X) - 3;
            plotModel.Axes[0].Maximum = points.Max(p => p.X) + 3;
            plotModel.Axes[1].Minimum = points.Min(p => p.Y) - 3;
            plotModel.Axes[1].Maximum = points.Max(p => p.Y) + 3;
        }

        #endregion
    }
}
