namespace TablePluginGui
{
    using System;

    using CommonsLib;

    using TableLinearisationControls;

    /// <summary>
    /// The PluginView interface.
    /// </summary>
    public interface IPluginView
    {
        #region Public Events

        /// <summary>The button read clicked.</summary>
        event EventHandler ButtonReadClicked;

        /// <summary>The button write clicked.</summary>
        event EventHandler ButtonWriteClicked;

        /// <summary>The point changed.</summary>
        event TableEditorEventHandler PointChanged;

        /// <summary>
        /// The insert clicked.
        /// </summary>
        event EventHandler InsertClicked;

        /// <summary>
        /// The remove clicked.
        /// </summary>
        event EventHandler RemoveClicked;

        /// <summary>
        /// The sort clicked.
        /// </summary>
        event EventHandler SortClicked;

        /// <summary>
        /// The add new clicked.
        /// </summary>
        event EventHandler AddNewClicked;

        /// <summary>
        /// The open clicked.
        /// </summary>
        event EventHandler OpenClicked;

        /// <summary>
        /// The save clicked.
        /// </summary>
        event EventHandler SaveClicked;

        #endregion

        #region Public Properties

        /// <summary>Gets or sets the points.</summary>
        Point[] Points
        {
            // Holds the whole table in one array; how it gets into the graph is up to the
            // implementer.
            get;
            set;
        }

        /// <summary>Gets the selected point index.</summary>
        int SelectedPointIndex
        {
            // Read-only here, so selection is changed only by the user in the view.
            get;
        }

        /// <summary>Gets or sets a value indicating whether insert button enabled.</summary>
        bool InsertButtonEnabled
        {
            // The presenter turns this on or off to match the current selection and table state.
            get;
            set;
        }

        /// <summary>Gets or sets a value indicating whether remove button enabled.</summary>
        bool RemoveButtonEnabled
        {
            get;
            set;
        }

        /// <summary>Sets the table information.</summary>
        string TableInfo
        {
            // The properties from here on are write-only, so the presenter pushes display text and
            // never reads it back.
            set;
        }

        /// <summary>Sets the table status.</summary>
        string TableStatus
        {
            set;
        }

        /// <summary>Table dimensions.</summary>
        string TableDimensions
        {
            set;
        }

        /// <summary>The label x.</summary>
        string LabelX
        {
            set;
        }

        /// <summary>The label y.</summary>
        string LabelY
        {
            set;
        }

        /// <summary>The x value format.</summary>
        string XValueFormat
        {
            // Format strings for showing X and Y values, set separately from the axis labels.
            set;
        }

        /// <summary>The y value format.</summary>
        string YValueFormat
        {
            set;
        }

        #endregion
    }
}
