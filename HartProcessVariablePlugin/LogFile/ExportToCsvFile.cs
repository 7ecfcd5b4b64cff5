/*
 * Writes the stored chart samples to a CSV file the user picks, one row per sample index, with the
 * time, six variable values and the units of PV, SV, TV and FV. The writing runs on a background
 * task while a modal ProgressForm, given this instance, is open. ProgressStatus is the shared
 * flag: set to start the run, cleared by TaskBreak to stop it before the next row, and cleared
 * again when the run ends. SavedValueCount counts the rows written out of PointsCounts.
 */
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Text;
using System.IO;
using CsvHelper;
using DataPoint = OxyPlot.DataPoint;
using DateTimeAxis = OxyPlot.Axes.DateTimeAxis;

namespace HartProcessVariablePlugin.LogFile
{
    class CsvRowValue
    {
        public System.DateTime Time { get; set; }
        public double Current { get; set; }
        public double PoR { get; set; }
        public double PV { get; set; }
        public string PV_Unit { get; set; }
        public double SV { get; set; }
        public string SV_Unit { get; set; }
        public double TV { get; set; }
        public string TV_Unit { get; set; }
        public double FV { get; set; }
        public string FV_Unit { get; set; }
    }

    public class ExportToFile
    {
        private readonly SaveFileDialog _saveFileDialog;
        private readonly FileInfoMsg _fileInfo;

        private readonly ChartOxyPlot.SeriesHelper _series;

        private readonly PluginGui _view;

        public bool ProgressStatus { get; private set; }
        public int PointsCounts { get; private set; }
        public int SavedValueCount { get; private set; }

        public ExportToFile(ChartOxyPlot.SeriesHelper seriesHelper, PluginGui view)
        {
            _saveFileDialog = new SaveFileDialog();
            _fileInfo = new FileInfoMsg();
            _saveFileDialog.Filter = _fileInfo.filter;
            _series = seriesHelper;
            _view = view;
            // The row count is fixed here, once; samples stored after construction are not
            // exported by this instance.
            PointsCounts = CountPointToSave;
        }

        /// <summary>
        /// The shortest of the six lists sets the count, so every row has a value for each type;
        /// lists of 120 and 118 give 118 rows. The getter also stores the result in PointsCounts.
        /// </summary>
        private int CountPointToSave
        {
            get
            {
                PointsCounts =System.Math.Min(_series.GetPoints(ChartOxyPlot.VariableTypes.Current).Count, _series.GetPoints(ChartOxyPlot.VariableTypes.PoR).Count);
                PointsCounts = System.Math.Min(PointsCounts, _series.GetPoints(ChartOxyPlot.VariableTypes.PV).Count);
                PointsCounts = System.Math.Min(PointsCounts, _series.GetPoints(ChartOxyPlot.VariableTypes.SV).Count);
                PointsCounts = System.Math.Min(PointsCounts, _series.GetPoints(ChartOxyPlot.VariableTypes.TV).Count);
                PointsCounts = System.Math.Min(PointsCounts, _series.GetPoints(ChartOxyPlot.VariableTypes.FV).Count);
                return PointsCounts;
            }
        }

        public void ExportToFileStart()
        {
            if (_saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Set before the task starts so the write loop does not stop at its first check.
                ProgressStatus = true;
                var task = Task.Factory.StartNew(ExportTask);
                var progress = new ProgressForm(this);
                // ShowDialog blocks this thread until the progress form closes, then WaitAll waits
                // for the task; cancelling the file dialog skips the export.
                progress.ShowDialog();
                Task.WaitAll(task);
            }
        }

        public void TaskBreak()
        {
            ProgressStatus = false;
        }

        private void ExportTask()
        {
            try
            {
                SavedValueCount = 0;
                // The file is overwritten, not appended to, and written as UTF-16.
                using (var streamWriter = new StreamWriter(_saveFileDialog.FileName, false, Encoding.Unicode))
                {
                    PointsToFile(streamWriter);
                    streamWriter.Close();
                    // The flag can be false here only if TaskBreak ran during the write; the file
                    // keeps the rows already written.
                    if (!ProgressStatus)
                    {
                        _fileInfo.SuccessfulMessage(Resources.Resource.ExportingDataFromFileWasInterrupted,
                            Resources.Resource.Export, _view);
                    }
                    ProgressStatus = false;
                }
            }
            catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException)
            {
                // Only I/O and access errors are reported here; other exceptions end the task and
                // are rethrown from Task.WaitAll as an AggregateException.
                string exceptionMessage = $"{Resources.Resource.ErrorSavingTheFile}\n\n{ex.Message}";
                _fileInfo.ErrorMessage(exceptionMessage, _view);
                ProgressStatus = false;
            }
        }

        private void PointsToFile(StreamWriter streamWriter)
        {
            using (var writer = new CsvWriter(streamWriter))
            {
                writer.WriteHeader(typeof(CsvRowValue));
                writer.NextRecord();
                for (int i=0;i<PointsCounts;i++)
                {
                    if (!ProgressStatus)
                    {
                        return;
                    }

                    // Time comes from the Current list's X at the same index, the other lists
                    // supply only Y, and each unit column repeats that series' TrackerKey.
                    var valueRow = new CsvRowValue
                    {
                        Time = DateTimeAxis.ToDateTime(_series.GetPoints(ChartOxyPlot.VariableTypes.Current)[i].X),
                        Current = _series.GetPoints(ChartOxyPlot.VariableTypes.Current)[i].Y,
                        PoR = _series.GetPoints(ChartOxyPlot.VariableTypes.PoR)[i].Y,
                        PV = _series.GetPoints(ChartOxyPlot.VariableTypes.PV)[i].Y,
                        PV_Unit = _series[ChartOxyPlot.VariableTypes.PV].TrackerKey,
                        SV = _series.GetPoints(ChartOxyPlot.VariableTypes.SV)[i].Y,
                        SV_Unit = _series[ChartOxyPlot.VariableTypes.SV].TrackerKey,
                        TV = _series.GetPoints(ChartOxyPlot.VariableTypes.TV)[i].Y,
                        TV_Unit = _series[ChartOxyPlot.VariableTypes.TV].TrackerKey,
                        FV = _series.GetPoints(ChartOxyPlot.VariableTypes.FV)[i].Y,
                        FV_Unit = _series[ChartOxyPlot.VariableTypes.FV].TrackerKey
                    };
                    writer.WriteRecord(valueRow);
                    writer.NextRecord();
                    SavedValueCount++;                     
                }                 
            }
        }
    }
}
