namespace TablePluginGui
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using CommandTransactionLib;

    using CommonsLib;

    using HartUniversalCommandsLib;

    using InterfacesLib;

    using Li24HartCommandsLib;

    using TableLinearisationControls;

    /// <summary>
    /// Links the table view to one user table of an LI-24 device (the input/linearisation table or
    /// the output table). A plug-in names its table, the command that reaches it, and its project
    /// proxy in a derived class; the editing, checking and reading/writing of the points are here.
    /// </summary>
    public abstract class Presenter
    {
        /// <summary>Sub-commands of the table commands (148, 149).</summary>
        protected const byte ReadInfoSubCommand = 0;
        protected const byte ReadEntrySubCommand = 1;
        protected const byte DeleteEntrySubCommand = 2;
        protected const byte WriteEntrySubCommand = 3;

        private const float Epsilon = 0.0005f;

        private readonly IPluginView view;
        private Li24HartDevice device;
        private IPluginHost host;
        private bool tableChanged;

        public event EventHandler OnDataChanged;

        protected Presenter(IPluginView view)
        {
            this.view = view;
            view.ButtonReadClicked += view_ButtonReadClicked;
            view.ButtonWriteClicked += view_ButtonWriteClicked;
            view.PointChanged += view_PointChanged;
            view.InsertClicked += view_InsertClicked;
            view.RemoveClicked += view_RemoveClicked;
            view.SortClicked += view_SortClicked;
            view.AddNewClicked += view_AddNewClicked;
            view.OpenClicked += view_OpenClicked;
            view.SaveClicked += view_SaveClicked;
            view.XValueFormat = "0.000";
            view.YValueFormat = "0.000";
        }

        public Li24HartDevice Device
        {
            get { return device; }
            set { device = value; }
        }

        public IPluginHost Host
        {
            set { host = value; }
        }

        /// <summary>The points of this presenter's table in a device (or a proxy of one).</summary>
        protected abstract Point[] GetTable(ILi24HartDevice tableDevice);

        protected abstract UserTableInfo GetTableInfo(ILi24HartDevice tableDevice);

        protected abstract UserTableStatusFlags GetTableStatus(ILi24HartDevice tableDevice);

        /// <summary>The table command (148 or 149) for one entry.</summary>
        protected abstract HartCommand CreateCommand(byte subCommand, byte entry, float x, float y);

        /// <summary>The points the user sees and edits.</summary>
        protected Point[] ViewPoints
        {
            get { return view.Points; }
        }

        /// <summary>
        /// The table counts as changed only after an edit, and only while it differs from what the
        /// device holds.
        /// </summary>
        public bool IsDataChanged
        {
            get { return tableChanged && (device == null || AreTablesDifferent(view.Points, DeviceTable(device))); }
        }

        public bool IsDataValid
        {
            get { return CheckTable(view.Points, device == null ? (UserTableInfo?)null : GetTableInfo(device)) == UserTableInfoStatusFlags.OK; }
        }

        /// <summary>
        /// Finds the faults a table would have in the device: fewer points than the device's
        /// minimum (or more than its maximum), X not strictly rising.
        /// </summary>
        public static UserTableInfoStatusFlags CheckTable(Point[] table, UserTableInfo? info)
        {
            var flags = UserTableInfoStatusFlags.OK;
            if (table == null || table.Length == 0)
                return UserTableInfoStatusFlags.EmptyTable;
            int min = info.HasValue ? Math.Max(2, (int)info.Value.Min) : 2;
            if (table.Length < min)
                flags |= UserTableInfoStatusFlags.TooFewPoints;
            if (info.HasValue && info.Value.Max > 0 && table.Length > info.Value.Max)
                flags |= UserTableInfoStatusFlags.BadRelations;
            for (int i = 1; i < table.Length; i++)
            {
                if (table[i].X <= table[i - 1].X)
                {
                    flags |= UserTableInfoStatusFlags.NotMonotonous;
                    break;
                }
            }
            return flags;
        }

        /// <summary>One read of an entry for each point the device reports (table info read before).</summary>
        public ICollection<ICommand> GetCommandsForReadTable()
        {
            var commands = new List<ICommand>();
            int records = GetTableInfo(device).NoOfRecords;
            for (int entry = 0; entry < records; entry++)
                commands.Add(Transaction(ReadEntrySubCommand, (byte)entry, 0f, 0f));
            return commands;
        }

        /// <summary>
        /// Writes every point of the view in order; entries the device holds beyond the new table
        /// are deleted from the last one down. The table info is read back at the end.
        /// </summary>
        public ICollection<ICommand> GetCommandsForWriteTable()
        {
            var table = view.Points;
            var commands = new List<ICommand>();
            for (int entry = 0; entry < table.Length; entry++)
                commands.Add(Transaction(WriteEntrySubCommand, (byte)entry, table[entry].X, table[entry].Y));
            for (int entry = GetTableInfo(device).NoOfRecords - 1; entry >= table.Length; entry--)
                commands.Add(Transaction(DeleteEntrySubCommand, (byte)entry, 0f, 0f));
            commands.Add(Transaction(ReadInfoSubCommand, 0, 0f, 0f));
            return commands;
        }

        public void UpdateView()
        {
            UpdateView(device);
        }

        /// <summary>Shows the table of a device or of a proxy read from a project file.</summary>
        protected void UpdateView(ILi24HartDevice tableDevice)
        {
            var info = GetTableInfo(tableDevice);
            view.Points = DeviceTable(tableDevice);
            view.TableDimensions = info.NoOfRecords + " (" + info.Min + ".." + info.Max + ")";
            view.TableInfo = info.Status.ToString();
            view.TableStatus = GetTableStatus(tableDevice).ToString();
            tableChanged = false;
            UpdateButtons();
        }

        private Point[] DeviceTable(ILi24HartDevice tableDevice)
        {
            var table = GetTable(tableDevice) ?? new Point[0];
            int records = Math.Min(GetTableInfo(tableDevice).NoOfRecords, table.Length);
            return table.Take(records).ToArray();
        }

        private ICommand Transaction(byte subCommand, byte entry, float x, float y)
        {
            return new HartLongCommandTransaction(host.Modem, device, CreateCommand(subCommand, entry, x, y));
        }

        private static bool AreTablesDifferent(Point[] a, Point[] b)
        {
            if (a.Length != b.Length)
                return true;
            for (int i = 0; i < a.Length; i++)
            {
                if (Math.Abs(a[i].X - b[i].X) > Epsilon || Math.Abs(a[i].Y - b[i].Y) > Epsilon)
                    return true;
            }
            return false;
        }

        private void UpdateButtons()
        {
            int count = view.Points.Length;
            int max = device == null ? 255 : GetTableInfo(device).Max;
            view.InsertButtonEnabled = count < max;
            view.RemoveButtonEnabled = count > 0;
        }

        private void TableEdited(Point[] table)
        {
            view.Points = table;
            tableChanged = true;
            UpdateButtons();
            OnDataChanged?.Invoke(this, EventArgs.Empty);
        }

        private void view_ButtonReadClicked(object sender, EventArgs e)
        {
            // The info first (it tells how many entries there are), then the entries.
            host.DoCommands(new[] { Transaction(ReadInfoSubCommand, 0, 0f, 0f) },
                () => host.DoCommands(GetCommandsForReadTable(), UpdateView));
        }

        private void view_ButtonWriteClicked(object sender, EventArgs e)
        {
            var faults = CheckTable(view.Points, GetTableInfo(device));
            if (faults != UserTableInfoStatusFlags.OK)
            {
                MessageBox.Show(faults.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            host.DoCommands(GetCommandsForWriteTable(), UpdateView);
        }

        private void view_PointChanged(TableEditorEventArgs e)
        {
            var reference = device == null ? new Point[0] : DeviceTable(device);
            float x, y;
            e.IsXNotValid = !float.TryParse(e.XValue, NumberStyles.Float, CultureInfo.CurrentCulture, out x);
            e.IsYNotValid = !float.TryParse(e.YValue, NumberStyles.Float, CultureInfo.CurrentCulture, out y);
            bool known = e.Index < reference.Length;
            e.IsXChanged = !known || (!e.IsXNotValid && Math.Abs(reference[e.Index].X - x) > Epsilon);
            e.IsYChanged = !known || (!e.IsYNotValid && Math.Abs(reference[e.Index].Y - y) > Epsilon);
            tableChanged = true;
            OnDataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A new point before the selected one, halfway to its predecessor.</summary>
        private void view_InsertClicked(object sender, EventArgs e)
        {
            var table = view.Points.ToList();
            int index = Math.Max(0, Math.Min(view.SelectedPointIndex, table.Count));
            Point point;
            if (table.Count == 0)
                point = new Point(0f, 0f);
            else if (index == 0)
                point = table[0];
            else if (index == table.Count)
                point = table[index - 1];
            else
                point = new Point((table[index - 1].X + table[index].X) / 2, (table[index - 1].Y + table[index].Y) / 2);
            table.Insert(index, point);
            TableEdited(table.ToArray());
        }

        private void view_RemoveClicked(object sender, EventArgs e)
        {
            var table = view.Points.ToList();
            int index = view.SelectedPointIndex;
            if (index < 0 || index >= table.Count)
                return;
            table.RemoveAt(index);
            TableEdited(table.ToArray());
        }

        private void view_SortClicked(object sender, EventArgs e)
        {
            TableEdited(view.Points.OrderBy(p => p.X).ToArray());
        }

        /// <summary>A new straight-line table of the device's minimum number of points.</summary>
        private void view_AddNewClicked(object sender, EventArgs e)
        {
            int count = device == null ? 2 : Math.Max(2, (int)GetTableInfo(device).Min);
            var table = new Point[count];
            for (int i = 0; i < count; i++)
                table[i] = new Point(i * 100f / (count - 1), i * 100f / (count - 1));
            TableEdited(table);
        }

        /// <summary>Tables are saved as text, one "X;Y" point a line.</summary>
        private void view_SaveClicked(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                File.WriteAllLines(dialog.FileName, view.Points.Select(p =>
                    p.X.ToString(CultureInfo.InvariantCulture) + ";" + p.Y.ToString(CultureInfo.InvariantCulture)));
            }
        }

        private void view_OpenClicked(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    TableEdited(File.ReadAllLines(dialog.FileName)
                        .Where(line => line.Trim().Length > 0)
                        .Select(line => line.Split(';'))
                        .Select(xy => new Point(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)))
                        .ToArray());
                }
                catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is IOException)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
