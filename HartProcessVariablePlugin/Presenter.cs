using System;
using System.Globalization;
using CommandExeLib;
using CommonControls;
using HartUniversalCommandsLib;
using HartProcessVariablePlugin.ChartOxyPlot;

namespace HartProcessVariablePlugin
{
    /// <summary>
    /// Shows the process variables of the device (commands 2 and 3) on the tab, on the chart while
    /// continuous reading runs, and in the separate window; passes the tab's refresh, continuous
    /// reading and separate window requests on to the plug-in.
    /// </summary>
    class Presenter
    {
        private readonly PluginGui view;
        private readonly OxyPlotControl chart;
        private HartUniversalDevice device;

        /// <summary>
        /// The presenter of the separate window; null until the window was opened once.
        /// </summary>
        public SeparatePresenter separatePresenter;

        public event EventHandler RefreshClicked;
        /// <summary>
        /// The sender is the continuous reading check box.
        /// </summary>
        public event EventHandler OdczytCiaglyClicked;
        public event EventHandler SeparateWindowLoad;

        public Presenter(PluginGui view, OxyPlotControl chart)
        {
            this.view = view;
            this.chart = chart;
            DecimalPoint = 3;
            CurrentDecimalPoint = 3;

            view.RefreshClicked += (sender, e) => RefreshClicked?.Invoke(sender, e);
            view.OdczytCiaglyChecked += (sender, e) => OdczytCiaglyClicked?.Invoke(sender, e);
            view.SeparateWindowChecked += view_SeparateWindowChecked;

            view.OdczytCiaglyEnabled = false;
            view.SeparateWindow = false;
        }

        /// <summary>
        /// Digits after the decimal point of PV, SV, TV and FV.
        /// </summary>
        public int DecimalPoint { get; set; }

        /// <summary>
        /// Digits after the decimal point of the loop current.
        /// </summary>
        public int CurrentDecimalPoint { get; set; }

        public HartUniversalDevice Device
        {
            set
            {
                device = value;
                view.OdczytCiaglyEnabled = device != null;
                separatePresenter?.SetDevice(device);
            }
        }

        /// <summary>
        /// Shows the values the device holds; while continuous reading runs they are also added to
        /// the chart.
        /// </summary>
        public void UpdateView()
        {
            if (device == null)
                return;

            view.Current = Format(device.Current, CurrentDecimalPoint);
            view.PoR = Format(device.PercentOfRange, 2);
            view.PV = Format(device.PrimaryVariable, DecimalPoint);
            view.SV = Format(device.SecondVariable, DecimalPoint);
            view.TV = Format(device.ThirdVariable, DecimalPoint);
            view.FV = Format(device.FourthVariable, DecimalPoint);
            view.PVUnits = UnitName(device.PVUnitsCode);
            view.SVUnits = UnitName(device.SVUnitsCode);
            view.TVUnits = UnitName(device.TVUnitsCode);
            view.FVUnits = UnitName(device.FVUnitsCode);

            if (view.OdczytCiagly)
            {
                chart.AddValues(DateTime.Now, device.Current, device.PercentOfRange,
                                device.PrimaryVariable, UnitName(device.PVUnitsCode),
                                device.SecondVariable, UnitName(device.SVUnitsCode),
                                device.ThirdVariable, UnitName(device.TVUnitsCode),
                                device.FourthVariable, UnitName(device.FVUnitsCode));
            }
        }

        /// <summary>
        /// A command of the continuous reading failed: the values shown are no longer the device's.
        /// </summary>
        public void UpdateView(CommandExeEventArgs e)
        {
            view.Current = view.PoR = view.PV = view.SV = view.TV = view.FV = string.Empty;
        }

        private void view_SeparateWindowChecked(object sender, ObjectEventArgs e)
        {
            if ((bool)e.Value)
            {
                var separateView = new SeparateView();
                separatePresenter = new SeparatePresenter(separateView, this);
                separatePresenter.SetDevice(device);
                separateView.OnLoad += (s, args) => SeparateWindowLoad?.Invoke(this, EventArgs.Empty);
                // Closing the window clears the check box of the tab.
                separateView.OnClose += (s, args) => view.SeparateWindow = false;
                separatePresenter.ContinousReadingIsCurrentlyInactive(!view.OdczytCiagly);
                separateView.Show(view.ParentForm);
            }
            else
            {
                separatePresenter?.Close();
            }
        }

        internal string Format(float value, int decimalPoint)
        {
            return value.ToString("F" + Math.Max(0, decimalPoint), CultureInfo.CurrentCulture);
        }

        internal static string UnitName(UnitsCodes unit)
        {
            return ConvertersLib.Enum.GetDescription(unit);
        }
    }

    /// <summary>
    /// Shows the loop current and PV of the device in the separate (always on top) window.
    /// </summary>
    class SeparatePresenter
    {
        private readonly ISeparateView view;
        private readonly Presenter presenter;
        private HartUniversalDevice device;
        private bool closed;

        public SeparatePresenter(ISeparateView view, Presenter presenter)
        {
            this.view = view;
            this.presenter = presenter;
            view.OnClose += (sender, e) => closed = true;
            view.OnCheckOnTop += (sender, e) => view.OnTop = !view.OnTop;
        }

        internal void SetDevice(HartUniversalDevice value)
        {
            device = value;
        }

        public void ContinousReadingIsCurrentlyInactive(bool inactive)
        {
            if (!closed)
                view.ContinousReadingIsInactive = inactive;
        }

        public void UpdateView()
        {
            if (closed || device == null)
                return;
            view.CurrentValue = presenter.Format(device.Current, presenter.CurrentDecimalPoint);
            view.CurrentUnit = "mA";
            view.PVValue = presenter.Format(device.PrimaryVariable, presenter.DecimalPoint);
            view.PVUnit = Presenter.UnitName(device.PVUnitsCode);
            view.Refresh();
        }

        public void UpdateView(CommandExeEventArgs e)
        {
            if (closed)
                return;
            view.CurrentValue = string.Empty;
            view.PVValue = string.Empty;
        }

        internal void Close()
        {
            if (!closed)
                view.Close();
        }
    }
}
