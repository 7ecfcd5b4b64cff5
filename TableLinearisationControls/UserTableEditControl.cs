using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TableLinearisationControls
{
    /// <summary>
    /// The table of points (X, Y) of a linearisation or output table. Values are shown in the
    /// X/Y value formats of the current culture. After the user has edited a value, ValueChanged
    /// is raised; the cells of the point are then marked as its handler found them: not valid in
    /// red, changed in yellow.
    /// </summary>
    public partial class UserTableEditControl : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly Color ChangedColor = Color.Yellow;
        private static readonly Color NotValidColor = Color.Red;

        private string _xValueFloatFormat;
        private string _yValueFloatFormat;
        private CommonsLib.Point[] _points = new CommonsLib.Point[0];

        public UserTableEditControl()
        {
            InitializeComponent();
        }

        /// <summary>Raised after the user has changed a value of a point.</summary>
        public event TableEditorEventHandler ValueChanged;

        [DefaultValue("X")]
        public string LabelX
        {
            get { return colX.HeaderText; }
            set { colX.HeaderText = value; }
        }

        [DefaultValue("Y")]
        public string LabelY
        {
            get { return colY.HeaderText; }
            set { colY.HeaderText = value; }
        }

        /// <summary>The format of the X values (null: the general format).</summary>
        public string XValueFloatFormat
        {
            get { return _xValueFloatFormat; }
            set { _xValueFloatFormat = value; FillRows(); }
        }

        /// <summary>The format of the Y values (null: the general format).</summary>
        public string YValueFloatFormat
        {
            get { return _yValueFloatFormat; }
            set { _yValueFloatFormat = value; FillRows(); }
        }

        /// <summary>
        /// The points as shown (edited values included; a value that is not a number counts as 0).
        /// Setting them shows them unmarked.
        /// </summary>
        public CommonsLib.Point[] Points
        {
            get
            {
                var points = new CommonsLib.Point[grid.Rows.Count];
                for (int i = 0; i < points.Length; i++)
                    points[i] = new CommonsLib.Point(ParseCell(i, colX.Index), ParseCell(i, colY.Index));
                return points;
            }
            set
            {
                _points = value ?? new CommonsLib.Point[0];
                FillRows();
            }
        }

        /// <summary>The index of the point that has the focus (-1: none).</summary>
        public int FocusedPointIndex
        {
            get { return grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex; }
        }

        private void FillRows()
        {
            grid.Rows.Clear();
            for (int i = 0; i < _points.Length; i++)
                grid.Rows.Add((i + 1).ToString(CultureInfo.CurrentCulture),
                              _points[i].X.ToString(_xValueFloatFormat, CultureInfo.CurrentCulture),
                              _points[i].Y.ToString(_yValueFloatFormat, CultureInfo.CurrentCulture));
        }

        private float ParseCell(int row, int column)
        {
            float value;
            float.TryParse(CellText(row, column), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
            return value;
        }

        private string CellText(int row, int column)
        {
            object value = grid.Rows[row].Cells[column].Value;
            return value == null ? string.Empty : value.ToString().Trim();
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            var args = new TableEditorEventArgs(row, CellText(row, colX.Index), CellText(row, colY.Index));
            var handler = ValueChanged;
            if (handler != null)
                handler(args);
            Mark(grid.Rows[row].Cells[colX.Index], args.IsXNotValid, args.IsXChanged);
            Mark(grid.Rows[row].Cells[colY.Index], args.IsYNotValid, args.IsYChanged);
        }

        private static void Mark(DataGridViewCell cell, bool notValid, bool changed)
        {
            cell.Style.BackColor = notValid ? NotValidColor : changed ? ChangedColor : Color.Empty;
        }
    }
}
