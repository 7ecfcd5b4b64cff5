/*
 * Loads a Unicode CSV log into the chart through a SeriesManager while a modal progress form is
 * shown. ImportFromFiles asks for a file, starts ImportPoints on a background task and waits for
 * it after the form closes. ProgressStatus and LoadedValueCount are shared with that form, and
 * TaskBreak clears ProgressStatus so the row loop stops at its next row. Each row adds six points,
 * repeated timestamps are spread apart, and CSV or data errors end as an IOException that is shown
 * as an error message with Error returned.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Linq;

using System.Threading.Tasks;
using System.Collections.Generic;

using HartProcessVariablePlugin.Resources;
using OxyPlot;

using HartProcessVariablePlugin.LogFile;
using HartProcessVariablePlugin.ChartOxyPlot;

using CsvHelper;
using CsvHelper.TypeConversion;

namespace HartProcessVariablePlugin
{
    public class ImportFromFile
    {
        #region pola prywatne
        private readonly OpenFileDialog _openFileDialog;
        private readonly SeriesManager _seriesManager;

        private readonly PluginGui _view;

        private readonly FileInfoMsg _fileInfo;
        #endregion

        #region properties

        /// <summary>
        /// Reset to 0 at the start of each import and increased by one per row added to the chart.
        /// </summary>
        public int LoadedValueCount { get; set; }

        /// <summary>
        /// True while an import runs. It is set false when the import finishes or fails, or by
        /// TaskBreak.
        /// </summary>
        public bool ProgressStatus { get; set; }

        #endregion

        #region konstruktor
        public ImportFromFile(SeriesManager seriesManager, PluginGui view)
        {
            _seriesManager = seriesManager;
            _view = view;
            _openFileDialog = new OpenFileDialog();

            _fileInfo = new FileInfoMsg();
            _openFileDialog.Filter = _fileInfo.filter;            
        }
        #endregion

        /// <summary>
        /// Returns Error when the dialog is cancelled. The lambda writes tmpStatus, and WaitAll
        /// after the form closes ensures its final value is read.
        /// </summary>
        internal ImportStatus ImportFromFiles(PlotModel myPlot)
        {
            if (_openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportStatus tmpStatus = ImportStatus.Error;

                LoadedValueCount = 0;
                ProgressStatus = true;

                Task importPoints = new Task(() => { tmpStatus = ImportPoints(myPlot); });

                importPoints.Start();

                ProgressForm progressForm = new ProgressForm(this);
                // ShowDialog blocks this thread until the form closes, while the import task runs
                // alongside.
                progressForm.ShowDialog();

                Task.WaitAll(importPoints);

                return tmpStatus;
            }
            return ImportStatus.Error;
        }

        internal void TaskBreak()
        {
            ProgressStatus = false;
        }

        private ImportStatus ImportPoints(PlotModel myPlot)
        {
            try            
            {
                using (var reader = new StreamReader(_openFileDialog.FileName, Encoding.Unicode))
                {
                    using (var csv = new CsvReader(reader))
                    {
                        // Holds the plot's monitor for the whole import, so other code locking the
                        // same PlotModel waits until it finishes.
                        lock (myPlot)
                        {                            
                            var allRecords = new List<CsvRowValue>();
                            try
                            {
                                Int32 miliseconds = 00;
                                // Reading the header first lets GetRecords map columns by name.
                                csv.Read();
                                csv.ReadHeader();
                                // AddRange reads the whole file, so conversion errors are thrown
                                // here before any point is added.
                                allRecords.AddRange(csv.GetRecords<CsvRowValue>());

                                if (allRecords.Any())
                                {
                                    CsvRowValue recordLast = allRecords[0];
                                    CsvRowValue recordMiliseconds = allRecords[0];

                                    // Series are created from the first row's units only when
                                    // series exist and the PV series has an empty TrackerKey.
                                    if (myPlot.Series.Count > 0 && myPlot.Series[(int)VariableTypes.PV].TrackerKey.Equals(""))
                                    {
                                        _seriesManager.CreateSerie(recordLast.PV_Unit, recordLast.SV_Unit, recordLast.TV_Unit, recordLast.FV_Unit);
                                    }

                                    DateTime? timeLast = null;
                                    foreach (var record in allRecords)
                                    {
                                        if (!ProgressStatus) break;
                                        recordMiliseconds = record;
                                        var timeOriginal = record.Time;
                                        // timeOriginal holds the file time before any shift, so
                                        // repeats compare file times. For example, 10:00:00 three
                                        // times and then 10:00:01 get offsets of 0, +100 ms, +200
                                        // ms and 0.
                                        if (timeOriginal == timeLast)
                                        {
                                            miliseconds += 100;
                                            recordMiliseconds.Time = record.Time.AddMilliseconds(miliseconds);
                                        }
                                        else
                                        {
                                            miliseconds = 0;
                                        }
                                        AddRecordToChart(recordMiliseconds);
                                        timeLast = timeOriginal;
                                        LoadedValueCount++;
                                    }

                                    // Runs even after TaskBreak stops the loop early. It adds a
                                    // NaN point at the last record's time and then refreshes the
                                    // plot with the first row's units.
                                    _seriesManager.AddPointNaN(allRecords[(allRecords.Count - 1)].Time);

                                    _seriesManager.RefreshPlot(allRecords[0].PV_Unit, allRecords[0].SV_Unit, allRecords[0].TV_Unit, allRecords[0].FV_Unit);

                                    ProgressStatus = false; 
                                }
                                else
                                {
                                    ProgressStatus = false;
                                    // ReaderException is a CsvHelperException, so the catch below
                                    // turns this empty-file case into a plain IOException.
                                    throw new ReaderException(csv.Context, Resource.FileIsEmpty);
                                }
                            }
                            catch (TypeConverterException)
                            {
                                ProgressStatus = false;
                                throw new IOException();
                            }
                            catch (CsvHelperException)
                            {
                                ProgressStatus = false;
                                throw new IOException();
                            }
                        }
                    }
                }
                return ImportStatus.Success;
            }
            catch (IOException exception)
            {
                _fileInfo.ErrorMessage(Resource.ErrorLoadingFromFile + string.Format("\n\n{0}", exception.Message), _view);
                return ImportStatus.Error;
            }            
        }

        /// <summary>
        /// Adds the six points in a fixed order, with Current in mA, PoR in % and the other four in
        /// the row's own units. A failure partway through keeps the points already added and
        /// rethrows as an IOException.
        /// </summary>
        private void AddRecordToChart(CsvRowValue record)
        {
            try
            {
                _seriesManager.AddPoint(VariableTypes.Current, record.Time, record.Current, "mA");
                _seriesManager.AddPoint(VariableTypes.PoR, record.Time, record.PoR, "%");
                _seriesManager.AddPoint(VariableTypes.PV, record.Time, record.PV, record.PV_Unit);
                _seriesManager.AddPoint(VariableTypes.SV, record.Time, record.SV, record.SV_Unit);
                _seriesManager.AddPoint(VariableTypes.TV, record.Time, record.TV, record.TV_Unit);
                _seriesManager.AddPoint(VariableTypes.FV, record.Time, record.FV, record.FV_Unit);
            }
            catch (Exception)
            {
                throw new IOException(Resource.InvalidDataFormatInFile);
            }

        }
    }
}
