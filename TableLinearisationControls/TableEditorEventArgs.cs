using System;

namespace TableLinearisationControls
{
    /// <summary>
    /// A point of the table was edited. The handler reads the point's texts and writes back whether
    /// each value is changed (against the device) or not valid; the table marks the cells so.
    /// </summary>
    public class TableEditorEventArgs : EventArgs
    {
        public TableEditorEventArgs(int index, string xValue, string yValue)
        {
            Index = index;
            XValue = xValue;
            YValue = yValue;
        }

        /// <summary>The index of the point in the table (0 = first).</summary>
        public int Index { get; private set; }

        /// <summary>The X value as the user typed it.</summary>
        public string XValue { get; private set; }

        /// <summary>The Y value as the user typed it.</summary>
        public string YValue { get; private set; }

        public bool IsXChanged { get; set; }

        public bool IsYChanged { get; set; }

        public bool IsXNotValid { get; set; }

        public bool IsYNotValid { get; set; }
    }

    public delegate void TableEditorEventHandler(TableEditorEventArgs e);
}
