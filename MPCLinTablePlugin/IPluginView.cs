/*
 * Declares what the presenter needs from its view: toolbar and edit events in, plus the point
 * grid, fixed-end flags, number formats and a plot model.
 */
using OxyPlot;
using TableLinearisationControls;
using CommonsLib;
using System;

namespace MPCLinTablePlugin
{
	public interface IPluginView
	{
		event EventHandler ButtonReadClicked;
		event EventHandler ButtonWriteClicked;
		/// <summary>
		/// Carries one edited cell pair; the handler writes the changed/invalid flags back into the
		/// event args.
		/// </summary>
		event TableEditorEventHandler PointChanged;
		event EventHandler SortClicked;
		event EventHandler AddNewClicked;
		event EventHandler OpenClicked;
		event EventHandler SaveClicked;
		Point[] Points { get; set; }
		int SelectedPointIndex { get; }
		bool FixedFirstPointX { set; }
		bool FixedFirstPointY { set; }
		bool FixedLastPointY { set; }
		bool FixedLastPointX { set; }
		string XValueFormat { set; }
		string YValueFormat { set; }
		void InitModel(PlotModel model);
	}
}
