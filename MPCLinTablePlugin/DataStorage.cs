using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CommonsLib;

namespace MPCLinTablePlugin
{
	/// <summary>
	/// Saves the table to a text file and loads it back: one point a line, X and Y in percent
	/// separated by a tab, with a dot as decimal separator.
	/// </summary>
	public class DataStorage
	{
		private const string Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";

		/// <summary>
		/// Asks for a file name and writes the points to it; nothing is written if the user
		/// cancels.
		/// </summary>
		public void ExportPoints(Point[] points)
		{
			var saveFileDialog = new SaveFileDialog { Filter = Filter };
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
				ExportPoints(points, saveFileDialog.FileName);
		}

		public void ExportPoints(Point[] points, string fileName)
		{
			using (var writer = new StreamWriter(fileName))
			{
				foreach (var p in points)
					writer.WriteLine(p.X.ToString(CultureInfo.InvariantCulture) + "\t" + p.Y.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Reads the points of a file written by ExportPoints; empty lines are skipped, a line
		/// that is not two numbers throws a FormatException.
		/// </summary>
		public Point[] ImportPoints(string fileName)
		{
			var points = new List<Point>();
			foreach (var line in File.ReadAllLines(fileName))
			{
				if (line.Trim().Length == 0)
					continue;
				var values = line.Split(new[] { '\t', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
				if (values.Length != 2)
					throw new System.FormatException(line);
				points.Add(new Point(float.Parse(values[0], CultureInfo.InvariantCulture), float.Parse(values[1], CultureInfo.InvariantCulture)));
			}
			return points.ToArray();
		}
	}
}
