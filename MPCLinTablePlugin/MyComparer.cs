using System.Collections.Generic;
using CommonsLib;

namespace MPCLinTablePlugin
{
	/// <summary>
	/// Orders table points by X, so a sorted table passes the "X never falls" check.
	/// </summary>
	public class MyComparer : IComparer<Point>
	{
		public int Compare(Point a, Point b)
		{
			return a.X.CompareTo(b.X);
		}
	}
}
