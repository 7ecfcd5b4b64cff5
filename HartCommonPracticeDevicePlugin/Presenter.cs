/*
 * Mediates between a device-settings view and a HART universal device: view edits are written into
 * a serialize proxy, compared with the device's values to raise changed flags, and checked against
 * the sensor limits to raise invalid flags. UpdateViewAfterChange then enables the write button
 * and raises OnDataChanged. Read and write build command lists that the host runs; afterwards the
 * view is refreshed and commands 14 and 15 are published through the SubscribeManager. Host must
 * be set before read or write, since both call it and Modem comes from it. Device must be set
 * before any changed flag is read, since those flags dereference it. A report reuses the same
 * labelling and filling code on a ReportGeneratorProxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonControls;
using CommandTransactionLib;
using ConvertersLib;
using HartCommonPracticeDevicePlugin.Resources;
using HartProcessVariablePlugin;
using HartUniversalCommandsLib;
using InterfacesLib;
using SerializeHelper;
using ValueWithUnitLib;

namespace HartCommonPracticeDevicePlugin
{
    internal class Presenter : IDisposable {
        /// <summary>
        /// Holds the edited values: unit, transfer function, range values, damping and start point.
        /// The edit handlers write here, and the changed flags compare these values against Device.
        /// </summary>
        readonly CommonPracticeDeviceSerializeProxy _deviceSerializeProxy;
        /// <summary>
        /// Only assigned through the Host setter, which also hands it to _manager; Modem is read
        /// from it.
        /// </summary>
        private IPluginHost host;
        readonly IPluginView _view;
        private readonly DevicePlugin _plugin;
        /// <summary>
        /// Raised by UpdateViewAfterChange after every handled edit, once the write button state
        /// has been recomputed.
        /// </summary>
        public EventHandler OnDataChanged;
        /// <summary>
        /// Set by view_UpperRangeValueChange when the text does not parse; it makes
        /// UpperRangeValueInvalid true whatever the stored value is.
        /// </summary>
        internal bool UpperRangeValueParseFailed;
        internal bool LowerRangeValueParseFailed;
        private bool _dampingValueParseFailed;
        /// <summary>
        /// Both start-point flags are cached from StartPointRadPlugin at the last edit, and feed
        /// DataChanged and DataValid.
        /// </summary>
        private bool _startPointRadIsChanged;
        private bool _startPointRadInvalid;
        /// <summary>
        /// Receives the DisplayFormat string in effect at construction; because strings are passed
        /// by value of reference, a later DecimalPoint change does not reach it.
        /// </summary>
        readonly SubscribeManager _manager;

        /// <summary>
        /// Full transfer function table; SetTransferFunctions publishes it whole or filtered, and
        /// the filter keeps this order.
        /// </summary>
        TransferFuncionStruct[] functions = {
            new TransferFuncionStruct(TransferFunctionCodes.Linear,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Square_root,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Square_root_to_the_third_power_sup,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Square_root_to_the_fifth_power_sup,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Square,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Special_curve,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Discrete,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific1,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific2,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific3,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific4,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific5,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific6,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific7,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific8,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific9,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.ManufacturerSpecific10,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.None,FunctionDescription.ResourceManager),
            new TransferFuncionStruct(TransferFunctionCodes.Unknown,FunctionDescription.ResourceManager)
        };
        /// <summary>
        /// Full unit table offered to the view; SetUnits publishes it whole or filtered, in this
        /// order.
        /// </summary>
        UnitStruct[] units = {
            new UnitStruct(UnitsCodes.None,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.PA,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.kPA,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.MPa,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.InH2O,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.InHg,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.FtH2O,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.in_H2O_60_degrees_F,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.mm_H2O_4_degrees_C,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.in_H2O_4_degrees_C,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.mmH2O,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.mmHg,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.psi,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.bar,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.mbar,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.g_SqCm,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.kg_SqCm,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.ATM,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.torr,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.Celsius,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.Fahrenheit,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.Kelvin,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.Rankine,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.mV,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.mA,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.Ohm,UnitsDescription.ResourceManager),
            new UnitStruct(UnitsCodes.kOhm,UnitsDescription.ResourceManager)
        };
        /// <summary>
        /// The proxy is created first because the SubscribeManager is built around it. The
        /// start-point field starts hidden until LocalValidateData decides, and the view then gets
        /// the unfiltered unit and function lists.
        /// </summary>
        internal Presenter(IPluginView view, DevicePlugin plugin)
        {
            _deviceSerializeProxy = new CommonPracticeDeviceSerializeProxy();
            _manager = new SubscribeManager(this, view, _deviceSerializeProxy, DisplayFormat);
            _view = view;
            _plugin = plugin;
            // Lets the write button and start-point visibility be re-evaluated when the plugin's
            // start-point plugin is replaced.
            _plugin.StartPointRadPluginChanged += PluginOnStartPointRadPluginChanged;
            InitializeView(view);
            view.StartPointRadVisibled = false;
            SetUnits();
            SetTransferFunctions();
        }
        private void InitializeView(IPluginView view)
        {
            // A report view only receives labels, so nothing it does can call back into the edit
            // handlers.
            if (!(view is ReportGeneratorProxy)) {
                view.DampingValueChange += view_DampingValueChange;
                view.TransferFunctionChange += view_TransferFunctionChange;
                view.PVUnitsCodeChange += view_PVUnitsCodeChange;
                view.LowerRangeValueChange += view_LowerRangeValueChange;
                view.UpperRangeValueChange += view_UpperRangeValueChange;
                view.OnReadBtnClicked += view_OnReadBtnClicked;
                view.OnWriteBtnClicked += view_OnWriteBtnClicked;;
                view.StartPointRadChanged += ViewOnStartPointRadChanged;
            }
            view.LblDampingValue = Resources.Resource.LblDampingValue;
            view.LblLowerSensorLimit = Resources.Resource.LblLowerSensorLimit;
            view.LblUpperSensorLimit = Resources.Resource.LblUpperSensorLimit;
            view.LblUpperRangeValue = Resources.Resource.LblUpperRangeValue;
            view.LblLowerRangeValue = Resources.Resource.LblLowerRangeValue;
            view.LblTransferFunction = Resources.Resource.LblTransferFunction;
            view.LblMinimumSpan = Resources.Resource.LblMinimumSpan;
            view.LblUnit = Resources.Resource.LblUnit;
            view.LblStartPointRad = Resources.Resource.LabelStartPointRad;
        }
        /// <summary>
        /// Commands run through the host; when they finish, the multicast delegate runs UpdateView,
        /// then PublishCommand14, then PublishCommand15, in the order they were added. With no
        /// modem or device, the host still gets an empty collection.
        /// </summary>
        internal void view_OnWriteBtnClicked(object sender, EventArgs e)
        {
            var commands = GetWriteCommands();
            Action updateView = UpdateView;
            updateView += _manager.PublishCommand14;
            updateView += _manager.PublishCommand15;
            host.DoCommands(commands, () => updateView());
        }

        internal void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            var commands = GetReadCommands();
            Action updateView = UpdateView;
            updateView += _manager.PublishCommand14;
            updateView += _manager.PublishCommand15;
            host.DoCommands(commands, () => updateView());
        }    

        /// <summary>
        /// Reads with commands 14 and 15, plus the start-point plugin's read command when one is
        /// attached. Returns CommandsCollection.Empty when either the modem or the device is
        /// missing.
        /// </summary>
        public ICollection<ICommand> GetReadCommands() {
            if (Modem != null && Device != null) {
                var commands1 = new ICommand[] {
                                                   new HartLongCommandTransaction(Modem, Device, new Command14(Device)),
                                                   new HartLongCommandTransaction(Modem, Device, new Command15(Device))
                                               };

                return _plugin.StartPointRadPlugin == null 
                    ? commands1.ToList() 
                    : commands1.Concat(new []{_plugin.StartPointRadPlugin.GetStartPointRadReadCommand()}).ToList();            
            }
            return CommandsCollection.Empty;
        }

        
        /// <summary>
        /// Order in the list: damping (34), unit (44), range (35, carrying the same unit code and
        /// both range values as float), transfer function (47), then 14 and 1 read back. The
        /// start-point write command, when present, goes last.
        /// </summary>
        public ICollection<ICommand> GetWriteCommands() 
        {            
            if (Modem != null && Device  != null) 
            {
                var commands = new List<ICommand> {
                                                      new HartLongCommandTransaction(Modem, Device,
                                                                                     new Command34(Device,
                                                                                                   DampingValue)),
                                                      new HartLongCommandTransaction(Modem, Device,
                                                                                     new Command44(Device,
                                                                                                   PVUnitsCode)),
                                                      new HartLongCommandTransaction(Modem, Device,
                                                                                     new Command35(Device,
                                                                                                   PVUnitsCode,
                                                                                                   (float)UpperRangeValue.Value,
                                                                                                   (float)LowerRangeValue.Value)),
                                                      new HartLongCommandTransaction(Modem, Device,
                                                                                     new Command47(Device,
                                                                                                   TransferFunction)),
                                                      new HartLongCommandTransaction(Modem, Device,
                                                                                     new Command14(Device)),
                                                      new HartLongCommandTransaction(Modem, Device,
                                                                                     new Command1(Device))
                                                  };
                if (_plugin.StartPointRadPlugin != null) {
                    // The start point is sent as the raw view text, not the float kept in the
                    // proxy.
                    var v = _view.StartPointRad;
                    commands.Add(_plugin.StartPointRadPlugin.GetStartPointRadWriteCommand(v));
                }
                return commands;
            }
            return CommandsCollection.Empty;
        }

        /// <summary>
        /// Returns the live proxy instance, so the caller sees and can alter the presenter's edit
        /// state.
        /// </summary>
        public SerializeProxyDevice GetDeviceProxy()
        {
            return _deviceSerializeProxy;
        }

        /// <summary>
        /// The argument must be a CommonPracticeDeviceSerializeProxy, or the cast throws. Its
        /// sensor limits and minimum span are overwritten from the current Device, in the Device's
        /// unit, before the proxy is rendered.
        /// </summary>
        public void SetDeviceProxy(SerializeProxyDevice serializeProxyDevice)
        {
            CommonPracticeDeviceSerializeProxy d = (CommonPracticeDeviceSerializeProxy)serializeProxyDevice;
            d.lowerSensorLimit = ((double)Device.LowerSensorLimit).CreateAbsoluteValueWithUnit(Device.PVUnitsCode);
            d.upperSensorLimit = ((double)Device.UpperSensorLimit).CreateAbsoluteValueWithUnit(Device.PVUnitsCode);
            d.minimumSpan = ((double)Device.MinimumSpan).CreateRelativeValueWithUnit(Device.PVUnitsCode);
            // Because d is a proxy, UpdateView takes the start point from d rather than from the
            // start-point plugin.
            UpdateView(d);
        }

        /// <summary>
        /// Renders Device into a fresh ReportGeneratorProxy. UpdateView also reassigns the
        /// presenter's sensor-limit fields from Device along the way.
        /// </summary>
        public ReportSection GetReportSection()
        {
            var report = new ReportGeneratorProxy();
            InitializeView(report);
            UpdateView(report);
            return report.ExportSection();
        }

        internal void SetTransferFunctions()
        {
            _view.TransferFunctionDataSet = functions;
        }
        /// <summary>
        /// Keeps only table entries whose code is in functionSet. Codes missing from the table are
        /// ignored, and an empty set yields an empty list.
        /// </summary>
        internal void SetTransferFunctions(TransferFunctionCodes[] functionSet)
        {
            _view.TransferFunctionDataSet = functions.Where(f => functionSet.Contains(f.Code)).ToArray();
        }
        internal void SetUnits() {
            _view.PVUnitsDataSet = units;
        }
        /// <summary>
        /// Same filtering as SetTransferFunctions, applied to the unit table.
        /// </summary>
        internal void SetUnits(UnitsCodes[] unitSet)
        {
            _view.PVUnitsDataSet = units.Where(u => unitSet.Contains(u.Code)).ToArray();
        }
        /// <summary>
        /// Must be set before the changed flags, PvunitsCodeChanged or SetDeviceProxy are used;
        /// each reads from it without a null check.
        /// </summary>
        internal HartUniversalDevice Device { get; set; }
        /// <summary>
        /// Null while no host is attached, which makes both command builders return an empty
        /// collection.
        /// </summary>
        IModem Modem { get { return host == null ? null : host.Modem; } }
        internal IPluginHost Host {
            get {
                return host;
            }
            set {
                // The manager is kept on the same host so its publications go to it.
                host = value;
                _manager.PluginHost = host;
            }
        }
        internal bool DataValid {
            // Drives the write button: every edited field must be parseable and within its limits.
            get { return !dampingValueInvalid && !UpperRangeValueInvalid && !LowerRangeValueInvalid && !_startPointRadInvalid; }
        }
        internal bool DataChanged {
            get {
                // True when any of the six edited values differs from what Device reports.
                return dampingValueChanged ||
                       transferFunctionChanged ||
                       PvunitsCodeChanged ||
                       UpperRangeValueChanged ||
                       LowerRangeValueChanged || 
                       _startPointRadIsChanged; }

        }
        internal bool PvunitsCodeChanged {
            get { return _deviceSerializeProxy.pvunitsCode != Device.PVUnitsCode; }
        }
        internal UnitsCodes PVUnitsCode {
            get { return _deviceSerializeProxy.pvunitsCode; }
        }
        /// <summary>
        /// These three start at zero with no unit. UpdateView replaces them from the device, and
        /// validation compares range values against them.
        /// </summary>
        internal AbsoluteValueWithUnit LowerSensorLimit = 0d.CreateAbsoluteValueWithUnit(UnitsCodes.None);
        internal AbsoluteValueWithUnit UpperSensorLimit = 0d.CreateAbsoluteValueWithUnit(UnitsCodes.None);
        internal RelativeValueWithUnit MinimumSpan = 0d.CreateRelativeValueWithUnit(UnitsCodes.None);
        /// <summary>
        /// Switching units converts the range values and the limits shown into the new unit. A null
        /// selection only restores the device's unit into the proxy and leaves the view untouched.
        /// </summary>
        private void view_PVUnitsCodeChange(object sender, ObjectEventArgs e) {
            if (e.Value != null) {

                _deviceSerializeProxy.pvunitsCode = (UnitsCodes)e.Value;

                // LowerSensorLimit and UpperSensorLimit keep their own unit; only their displayed
                // text is converted on each switch, so repeated switches always convert from the
                // device's unit.
                _view.LowerSensorLimit = ((float)LowerSensorLimit.GetInUnit(_deviceSerializeProxy.pvunitsCode).Value).ToString(DisplayFormat);
                _view.UpperSensorLimit = ((float)UpperSensorLimit.GetInUnit(_deviceSerializeProxy.pvunitsCode).Value).ToString(DisplayFormat);
                _view.MinimumSpan = ((float)MinimumSpan.GetInUnit(_deviceSerializeProxy.pvunitsCode).Value).ToString(DisplayFormat);

                // The range values are stored back in the new unit, and the proxy floats are
                // refreshed so they match what Command35 will send with the new unit code.
                UpperRangeValue =  UpperRangeValue.GetInUnit(_deviceSerializeProxy.pvunitsCode);
                LowerRangeValue = LowerRangeValue.GetInUnit(_deviceSerializeProxy.pvunitsCode);
                _deviceSerializeProxy.upperRangeValue = (float)UpperRangeValue.Value;
                _deviceSerializeProxy.lowerRangeValue = (float)LowerRangeValue.Value;
                // Unlike the two sensor limits, MinimumSpan itself is replaced by its converted
                // value.
                MinimumSpan = MinimumSpan.GetInUnit(_deviceSerializeProxy.pvunitsCode);
                _view.PVUnitsCodeChanged = PvunitsCodeChanged;

                // Detaching the range handlers keeps the writes below from being handled as user
                // edits. Otherwise the rounded text would be parsed back into the converted range
                // values.
                TurnOffEvents();
                _view.UpperRangeValue = UpperRangeValue.Value.ToString(DisplayFormat);
                _view.LowerRangeValue = LowerRangeValue.Value.ToString(DisplayFormat);
                _view.UpperRangeValueUnit = UpperRangeValue.Unit.GetDescription();
                _view.LowerRangeValueUnit = LowerRangeValue.Unit.GetDescription();
                // The sensor-limit unit labels reuse the range values' unit, which is the new unit
                // after the conversion above.
                _view.UpperSensorLimitUnit = UpperRangeValue.Unit.GetDescription();
                _view.LowerSensorLimitUnit = LowerRangeValue.Unit.GetDescription();
                _view.MinimumSpanUnit = MinimumSpan.Unit.GetDescription();
                TurnOnEvents();

                UpdateViewAfterChange();

            }
            else {
                _deviceSerializeProxy.pvunitsCode = Device.PVUnitsCode;
            }
        }

        /// <summary>
        /// Must be paired with TurnOnEvents. C# events accept duplicate subscriptions, so calling
        /// TurnOnEvents without a prior TurnOffEvents would run each range handler twice per edit.
        /// </summary>
        internal void TurnOffEvents() {
            _view.LowerRangeValueChange -= view_LowerRangeValueChange;
            _view.UpperRangeValueChange -= view_UpperRangeValueChange;
        }

        internal void TurnOnEvents() {
            _view.LowerRangeValueChange += view_LowerRangeValueChange;
            _view.UpperRangeValueChange += view_UpperRangeValueChange;
        }

        bool transferFunctionChanged {
            get { return _deviceSerializeProxy.transferFunctionCode != Device.TransferFunctionCode; }
        }

        internal TransferFunctionCodes TransferFunction {
            get { return _deviceSerializeProxy.transferFunctionCode; }
        }

        /// <summary>
        /// A null selection restores the device's transfer function into the proxy without
        /// notifying. Otherwise the new code also changes start-point visibility through
        /// LocalValidateData.
        /// </summary>
        private void view_TransferFunctionChange(object sender, ObjectEventArgs e) {
            if (e.Value != null) {
                _deviceSerializeProxy.transferFunctionCode = (TransferFunctionCodes)e.Value;
                _view.TransferFunctionChanged = transferFunctionChanged;

                UpdateViewAfterChange();
            }
            else {
                _deviceSerializeProxy.transferFunctionCode = Device.TransferFunctionCode;
            }
            
        }

        /// <summary>
        /// Starts at zero Celsius. It is replaced by the edit handler and by unit changes;
        /// UpdateView writes the device's text to the view but does not assign this property.
        /// </summary>
        internal ValueWithUnitLib.AbsoluteValueWithUnit UpperRangeValue { get; set; } = 0d.CreateAbsoluteValueWithUnit(UnitsCodes.Celsius);

        internal bool UpperRangeValueChanged {
            get
            {
                // The device value is built in the device's unit, and Comparer.IsEqual compares at
                // decimalPoint digits. For example, with decimalPoint 3, 10.0001 and 10.0002 count
                // as equal.
                var devicevalue = ((double)Device.UpperRangeValue).CreateAbsoluteValueWithUnit(Device.PVUnitsCode);
                return !Comparer.IsEqual(UpperRangeValue, devicevalue, decimalPoint);
            }
        }

        internal bool UpperRangeValueInvalid {
            // Invalid when the text did not parse, or when the value lies above UpperSensorLimit
            // or below LowerSensorLimit at decimalPoint precision.
            get { return UpperRangeValueParseFailed
                || Comparer.IsGreater(UpperRangeValue, UpperSensorLimit, decimalPoint)
                || Comparer.IsLess(UpperRangeValue, LowerSensorLimit, decimalPoint); }
        }

        void view_UpperRangeValueChange(object sender, TextEventArgs args)
        {
            var value = (double)UpperRangeValue;
            UpperRangeValueParseFailed = !Raport2.Double.TryParse(args.Value, out value);
            // The parsed number is taken to be in the proxy's current unit, the one the user sees.
            UpperRangeValue = value.CreateAbsoluteValueWithUnit(_deviceSerializeProxy.pvunitsCode);
            _deviceSerializeProxy.upperRangeValue = (float)UpperRangeValue.Value;
            // The view flags are set before UpdateViewAfterChange, so the write button reflects
            // the new invalid state.
            _view.UpperRangeValueInvalid = UpperRangeValueInvalid;
            _view.UpperRangeValueChanged = UpperRangeValueChanged;
            UpdateViewAfterChange();
        }

        internal ValueWithUnitLib.AbsoluteValueWithUnit LowerRangeValue { get; set; } = 0d.CreateAbsoluteValueWithUnit(UnitsCodes.Celsius);

        internal bool LowerRangeValueChanged {
            get
            {
                // Same comparison as UpperRangeValueChanged, applied to the lower value.
                var deviceValue = ((double)Device.LowerRangeValue).CreateAbsoluteValueWithUnit(Device.PVUnitsCode);
                return !Comparer.IsEqual(LowerRangeValue, deviceValue, decimalPoint);
            }
        }

        internal bool LowerRangeValueInvalid {
            // Mirrors UpperRangeValueInvalid: the lower value must also sit inside the sensor
            // limits.
            get { return LowerRangeValueParseFailed
                || Comparer.IsLess(LowerRangeValue, LowerSensorLimit, decimalPoint)
                || Comparer.IsGreater(LowerRangeValue, UpperSensorLimit, decimalPoint); }
        }

        void view_LowerRangeValueChange(object sender, TextEventArgs args)
        {
            var value = (double)LowerRangeValue;
            LowerRangeValueParseFailed = !Raport2.Double.TryParse(args.Value, out value);
            // Stored in the current proxy unit and copied to the proxy as float, the same as the
            // upper value.
            LowerRangeValue = value.CreateAbsoluteValueWithUnit(_deviceSerializeProxy.pvunitsCode);
            _deviceSerializeProxy.lowerRangeValue = (float)LowerRangeValue.Value;
            _view.LowerRangeValueInvalid = LowerRangeValueInvalid;
            _view.LowerRangeValueChanged = LowerRangeValueChanged;
            UpdateViewAfterChange();
        }

        internal float DampingValue {
            get { return _deviceSerializeProxy.dampingValue; }
        }

        /// <summary>
        /// decimalPoint and DisplayFormat must agree; the DecimalPoint setter changes both
        /// together.
        /// </summary>
        private int decimalPoint = 3;
        internal string DisplayFormat = "0.000";
        internal int DecimalPoint {
            get { return decimalPoint;}
            set
            {
                // From 1 to 7 digits, the format gets that many zeros, for example 2 gives "0.00".
                // Zero gives "0". Any other value is ignored and leaves both fields unchanged.
                if (value > 0 && value < 8)
                {
                    decimalPoint = value;
                    DisplayFormat = "0." + new string('0', value);
                }
                else if (value == 0)
                {
                    decimalPoint = value;
                    DisplayFormat = "0";
                }
            }
        }
        bool dampingValueChanged {
            // Exact float comparison, unlike the range values, which are compared at decimalPoint
            // precision.
            get { return _deviceSerializeProxy.dampingValue != Device.DampingValue; }
        }

        bool dampingValueInvalid {
            // Only an upper bound is checked here: 60 passes and 60.01 is invalid.
            get { return _dampingValueParseFailed || _deviceSerializeProxy.dampingValue > 60; }
        }
        
        void view_DampingValueChange(object sender, TextEventArgs args) {            
            // Parses straight into the proxy field, so the proxy holds whatever the parse leaves
            // there.
            _dampingValueParseFailed = !Raport2.Float.TryParse(args.Value, out _deviceSerializeProxy.dampingValue);
            _view.DampingValueInvalid = dampingValueInvalid;
            _view.DampingValueChanged = dampingValueChanged;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// Does nothing while no start-point plugin is attached. The changed and invalid decisions
        /// come from the plugin and are based on the raw text.
        /// </summary>
        void ViewOnStartPointRadChanged(object sender, TextEventArgs e) {
            var s = _plugin.StartPointRadPlugin;
            if(s != null) {
                var v = e.Value;
                _startPointRadIsChanged = s.StartPointRadIsChanged(v);
                _startPointRadInvalid = s.StartPointRadInvalid(v);
                _view.StartPointRadIsChanged = _startPointRadIsChanged;
                _view.StartPointRadInvalid = _startPointRadInvalid;
                float value;
                // The proxy keeps its previous start point when the text does not parse as a float
                // in the current culture, though the invalid flag comes from the plugin.
                if (float.TryParse(v, out value)) {
                    _deviceSerializeProxy.StartPointRad = value;
                }
                UpdateViewAfterChange();
            }
        }

        void PluginOnStartPointRadPluginChanged(object sender, EventArgs eventArgs) {
            // Only revalidates; it does not refresh values or raise OnDataChanged.
            LocalValidateData();
        }
  
        /// <summary>
        /// All three overloads lead to the private UpdateView, defaulting to Device and _view.
        /// </summary>
        public void UpdateView() { UpdateView(_view); }
        public void UpdateView(IHartUniversalDevice device) { UpdateView(device, _view); }
        public void UpdateView(IPluginView view) { UpdateView(Device, view); }

        private void UpdateView(IHartUniversalDevice device, IPluginView view)
        {
            // A null device leaves the view exactly as it was; the buttons are not disabled.
            if (device != null)
            {
                view.BtnReadEnabled = true;
                view.BtnWriteEnabled = true;
                view.ControlEnabled = true;

                // These assignments are shared state: the validity checks on range values compare
                // against them afterwards.
                LowerSensorLimit = ((double)device.LowerSensorLimit).CreateAbsoluteValueWithUnit(device.PVUnitsCode);
                UpperSensorLimit = ((double)device.UpperSensorLimit).CreateAbsoluteValueWithUnit(device.PVUnitsCode);
                MinimumSpan = ((double)device.MinimumSpan).CreateRelativeValueWithUnit(device.PVUnitsCode);

                view.LowerSensorLimit = LowerSensorLimit.Value.ToString(DisplayFormat);                      
                view.UpperSensorLimit = UpperSensorLimit.Value.ToString(DisplayFormat);
                view.MinimumSpan = MinimumSpan.Value.ToString(DisplayFormat);

                var unitDesc = device.PVUnitsCode.GetDescription();

                view.LowerSensorLimitUnit = unitDesc;
                view.UpperSensorLimitUnit = unitDesc;
                view.MinimumSpanUnit = unitDesc;

                view.PVUnits = device.PVUnitsCode;


                view.UpperRangeValue = device.UpperRangeValue.ToString(DisplayFormat);
                view.UpperRangeValueUnit = unitDesc;
                view.LowerRangeValue = device.LowerRangeValue.ToString(DisplayFormat);
                view.LowerRangeValueUnit = unitDesc;
                // Damping uses the current culture's default formatting, not DisplayFormat.
                view.DampingValue = device.DampingValue.ToString(System.Globalization.CultureInfo.CurrentCulture);
                view.TransferFunction = device.TransferFunctionCode;

                // The changed flags compare the proxy with Device, so after a refresh from Device
                // itself they clear unless edits are pending in the proxy.
                view.DampingValueChanged = dampingValueChanged;
                view.TransferFunctionChanged = transferFunctionChanged;
                view.PVUnitsCodeChanged = PvunitsCodeChanged;
                view.UpperRangeValueChanged = UpperRangeValueChanged;
                view.LowerRangeValueChanged = LowerRangeValueChanged;

                // A proxy source, as from SetDeviceProxy, provides its own start point. Otherwise
                // the attached plugin provides the text and the changed flag.
                var cPD = device as CommonPracticeDeviceSerializeProxy;
                if (cPD != null) {
                    view.StartPointRad = cPD.StartPointRad.ToString(System.Globalization.CultureInfo.CurrentCulture);
                } else if(_plugin.StartPointRadPlugin != null) {
                    view.StartPointRad = _plugin.StartPointRadPlugin.StartPointRad;
                    _startPointRadIsChanged = _plugin.StartPointRadPlugin.StartPointRadIsChanged(view.StartPointRad);
                    view.StartPointRadIsChanged = _startPointRadIsChanged;
                }
            }
        }

        internal void UpdateViewAfterChange() {
            // Validation runs before notification, so OnDataChanged subscribers see the updated
            // button state.
            LocalValidateData();
            var handler = OnDataChanged;
            if (handler != null) handler(this, new EventArgs());
        }

        void LocalValidateData() {
            _view.BtnWriteEnabled = DataValid;
            // Shown only when a start-point plugin exists and it accepts the transfer function
            // currently held in the proxy.
            _view.StartPointRadVisibled = _plugin.StartPointRadPlugin != null &&
                                          _plugin.StartPointRadPlugin.IsStartPointRadVisibled(_deviceSerializeProxy.transferFunctionCode);
        }
        /// <summary>
        /// Releases only the subscribe manager; the view and plugin event subscriptions made
        /// earlier stay attached.
        /// </summary>
        public void Dispose() { _manager.Dispose(); }               
    }
}
