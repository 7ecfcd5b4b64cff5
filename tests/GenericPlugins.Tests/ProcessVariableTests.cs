/*
 * Covers the process-variable tab: a single refresh, continuous reading that feeds the OxyPlot
 * chart and a separate window, and a CSV log exported and imported again. Continuous reading goes
 * on in the background, so the tests pump the WinForms message loop with Ui.PumpUntil instead of
 * waiting on a call. Chart data is reached through the private _seriesManager field by reflection,
 * and each modal file dialog is answered by Ui.WithDialog while the action that opens it runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HartProcessVariablePlugin;
using HartProcessVariablePlugin.ChartOxyPlot;
using HartProcessVariablePlugin.LogFile;
using OxyPlot;
using PluginTests;
using Xunit;

namespace GenericPlugins.Tests
{
    /// <summary>
    /// 041: process variables, continuous reading with the chart and the separate window, CSV log.
    /// </summary>
    public class ProcessVariableTests
    {
        [Fact]
        public void RefreshShowsTheVariablesCurrentAndPercentOfRange()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnRefresh", mustBeEnabled: true);

            // Parsed with the current culture, as the fields are formatted; text that fails to
            // parse fails the test.
            float current = float.Parse(Ui.Text(gui, "txtCurrent"), CultureInfo.CurrentCulture);
            // The loop current has to lie between 3.8 and 20.5 mA.
            Assert.InRange(current, 3.8f, 20.5f);
            float percent = float.Parse(Ui.Text(gui, "porTextBox"), CultureInfo.CurrentCulture);
            // Percent of range follows the 4 to 20 mA span: 12 mA gives (12 - 4) / 16 * 100 = 50;
            // precision 0 compares whole units only.
            Assert.Equal((current - 4f) / 16f * 100f, percent, 0);
            // No value is compared here; each of the four variables only has to parse as a number.
            foreach (var field in new[] { "txtPV", "txtSV", "txtTV", "txtFV" })
                float.Parse(Ui.Text(gui, field), CultureInfo.CurrentCulture);
            Assert.Equal("°C", Ui.Text(gui, "lblPV"));
            Assert.Equal("mA", Ui.Text(gui, "lblFV"));
        }

        [Fact]
        public void ContinuousReadingFeedsTheChartAndTheSeparateWindowUntilSwitchedOff()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (PluginGui)plugin.Gui;
            var series = Series(gui.oxyPlotControl1);

            // Setting Checked starts reading through the box's change handler, which the API
            // property then confirms.
            Ui.Find<CheckBox>(gui, "checkEditContinuousReading").Checked = true;
            Assert.True(((IHartProcessVariablePluginAPI)plugin).ContinousReading);
            Ui.Find<CheckBox>(gui, "checkSeparateView").Checked = true;
            // Ticking the box opens a SeparateView form; Single fails if none or more than one is
            // open.
            var window = Application.OpenForms.OfType<SeparateView>().Single();
            // Waits until four PV points are charted and the window shows text; failOnTimeout
            // makes a stall fail after 10 s.
            Ui.PumpUntil(() => series.GetPoints(VariableTypes.PV).Count >= 4 && window.Controls[0].Text.Length > 0, 10000, failOnTimeout: true);

            Ui.Find<CheckBox>(gui, "checkEditContinuousReading").Checked = false;
            Assert.False(((IHartProcessVariablePluginAPI)plugin).ContinousReading);
            // Waiting for the separate-view box to become disabled lets reading wind down before
            // the points are counted.
            Ui.PumpUntil(() => !Ui.Find<CheckBox>(gui, "checkSeparateView").Enabled, 10000, failOnTimeout: true);
            int points = series.GetPoints(VariableTypes.PV).Count;
            Thread.Sleep(300);
            Application.DoEvents();
            // Within 300 ms at most two more points may arrive; more would mean reading had not
            // stopped.
            Assert.InRange(series.GetPoints(VariableTypes.PV).Count, points, points + 2);
            // The series' TrackerKey holds the PV unit shown on the tab.
            Assert.Equal("°C", series[VariableTypes.PV].TrackerKey);
            window.Close();
        }

        [Fact]
        public void ExportedCsvLogIsImportedBack()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (PluginGui)plugin.Gui;
            var series = Series(gui.oxyPlotControl1);
            Ui.Find<CheckBox>(gui, "checkEditContinuousReading").Checked = true;
            // Three points are enough to give the log records to compare.
            Ui.PumpUntil(() => series.GetPoints(VariableTypes.PV).Count >= 3, 10000, failOnTimeout: true);
            Ui.Find<CheckBox>(gui, "checkEditContinuousReading").Checked = false;
            Thread.Sleep(200);
            Application.DoEvents();
            // The Y values are taken before exporting, as the reference for the import.
            var saved = series.GetPoints(VariableTypes.PV).Select(p => p.Y).ToArray();
            // A GUID name in the temp folder keeps runs from colliding.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

            // As the chart's menu does: the file dialog, then the progress window while the log is written.
            FileDialog(() => gui.oxyPlotControl1.Export(null, EventArgs.Empty), file);
            // The log holds one header line plus one line per charted PV point.
            Assert.Equal(saved.Length + 1, File.ReadAllLines(file).Length);

            // A fresh tab reads the log back.
            var other = (PluginGui)bus.Join(new DevicePlugin()).Gui;
            FileDialog(() => other.oxyPlotControl1.Import(null, EventArgs.Empty), file);

            // NaN points are dropped on both sides because NaN never equals anything, itself
            // included.
            var loaded = Series(other.oxyPlotControl1).GetPoints(VariableTypes.PV).Where(p => !double.IsNaN(p.Y)).Select(p => p.Y).ToArray();
            // The Close comparer allows a difference below 1e-3, as values pass through text in
            // the CSV.
            Assert.Equal(saved.Where(y => !double.IsNaN(y)), loaded, new Close());
            Assert.Equal("°C", Series(other.oxyPlotControl1)[VariableTypes.PV].TrackerKey);
            File.Delete(file);
        }

        [Fact]
        public void ImportOfAFileWithoutRecordsFails()
        {
            var bus = new SimulatedBus();
            var gui = (PluginGui)bus.Join(new DevicePlugin()).Gui;
            // Chart internals are read so an ImportFromFile can be built directly, without the
            // chart's menu.
            Private(gui.oxyPlotControl1, "_seriesManager", out SeriesManager manager);
            Private(gui.oxyPlotControl1, "_model", out PlotModel model);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Only the header line is written, UTF-16 encoded, so the file has no records to
            // import.
            File.WriteAllText(file, "Time,Current,PoR,PV,PV_Unit,SV,SV_Unit,TV,TV_Unit,FV,FV_Unit\r\n", System.Text.Encoding.Unicode);
            var import = new ImportFromFile(manager, gui) { ProgressStatus = true };
            // The private dialog's FileName is set beforehand so ImportPoints has the file to
            // read.
            Private(import, "_openFileDialog", out OpenFileDialog open);
            open.FileName = file;

            object status = null;
            // ImportPoints is private and is invoked by reflection; the form it shows is closed so
            // the call can return.
            Ui.WithDialog<Form>(() => status = typeof(ImportFromFile)
                .GetMethod("ImportPoints", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(import, new object[] { model }),
                box => box.Close());

            // For a file without records the returned status reads Error.
            Assert.Equal("Error", status.ToString());
            File.Delete(file);
        }

        /// <summary>
        /// Returns the line-series helper behind a chart, taken from its private _seriesManager
        /// field.
        /// </summary>
        private static SeriesHelper Series(OxyPlotControl chart)
        {
            Private(chart, "_seriesManager", out SeriesManager manager);
            return manager.LineSeries;
        }

        /// <summary>
        /// Types the file name into the file dialog that <paramref name="open"/> shows and confirms it.
        /// </summary>
        private static void FileDialog(Action open, string file) =>
            Ui.WithDialog(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", open, d => Ui.AnswerFileDialog(d, file));

        /// <summary>
        /// Reads a private instance field by name; GetField gives null for an unknown name, so a
        /// renamed field ends in a NullReferenceException here.
        /// </summary>
        private static void Private<T>(object owner, string field, out T value)
        {
            value = (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private class Close : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-3;
            /// <summary>
            /// Every value hashes to 0 so values within tolerance never fall into different
            /// buckets; only Equals decides.
            /// </summary>
            public int GetHashCode(double obj) => 0;
        }
    }
}
