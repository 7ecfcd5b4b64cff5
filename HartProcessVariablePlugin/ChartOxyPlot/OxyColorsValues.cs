/*
 * Gives each selected variable type a fixed chart color and keeps the user's selections in order.
 * SelectionQueue holds one SelectionValue per AddSelection call. After every add or remove,
 * SetColor walks the whole queue and sets each entry's color from its type alone, so a type always
 * gets the same color whatever its position. AxisManager.CreateAxes reads the queue in order to
 * build one Y axis per entry.
 */
using System.Linq;
using OxyPlot;

namespace HartProcessVariablePlugin.ChartOxyPlot
{
    public class OxyColorsValues
    {
        public readonly OxyColor ColorBlack = OxyColor.Parse("#FF000000");
        public readonly OxyColor ColorDarkViolet = OxyColor.Parse("#FF9400D3");
        public readonly OxyColor ColorGreen = OxyColor.Parse("#FF008000");
        public readonly OxyColor ColorRed = OxyColor.Parse("#FFFF0000");
        public readonly OxyColor ColorBlue = OxyColor.Parse("#FF0000FF");
        public readonly OxyColor ColorBrown = OxyColor.Parse("#FFA52A2A");
        public readonly OxyColor BackGroundColor = OxyColor.Parse("255,235,236,239");
    }

    public class SelectionValue
    {
        public VariableTypes SelectedType { get; set; }
        public OxyColor Color { get; set; }
    }

    public class SelectColorValues
    {
        public readonly System.Collections.Generic.List<SelectionValue> SelectionQueue;

        public SelectColorValues()
        {
            SelectionQueue = new System.Collections.Generic.List<SelectionValue>();
        }

        public void AddSelection(VariableTypes type)
        {
            // Adding a type that is already queued appends a second entry for it.
            var temp = new SelectionValue {SelectedType = type};
            SelectionQueue.Add(temp);
            SetColor();
        }

        public void RemoveSelection(VariableTypes type)
        {
            // First throws InvalidOperationException if the type is not queued; with duplicates
            // only the earliest entry is removed.
            var el = SelectionQueue.First(p => p.SelectedType == type);
            SelectionQueue.Remove(el);
            SetColor();
        }

        private void SetColor()
        {
            var colorValues = new OxyColorsValues();

            for (var i=0;i<SelectionQueue.Count;i++)
            {
                // Types without a case here keep whatever Color they already had.
                switch (SelectionQueue[i].SelectedType)
                {
                    case VariableTypes.Current:
                        SelectionQueue[i].Color = colorValues.ColorBlack;
                        break;
                    case VariableTypes.PoR:
                        SelectionQueue[i].Color = colorValues.ColorDarkViolet;
                        break;
                    case VariableTypes.PV:
                        SelectionQueue[i].Color = colorValues.ColorGreen;
                        break;
                    case VariableTypes.SV:
                        SelectionQueue[i].Color = colorValues.ColorRed;
                        break;
                    case VariableTypes.TV:
                        SelectionQueue[i].Color = colorValues.ColorBlue;
                        break;
                    case VariableTypes.FV:
                        SelectionQueue[i].Color = colorValues.ColorBrown;
                        break;
                }
            }
        }
    }
}
