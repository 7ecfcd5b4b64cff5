// Stand-in for a HART field device on a modem (hardware these machines lack): a device held in
// memory that answers the universal, common-practice and device-specific commands the plug-ins
// send. State is a store of named fields; a table maps each command to the fields it reads or
// writes, so reads return what writes stored.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ConvertersLib;
using Hart.MpcSpecific.Mocks;
using HartFrameLib;
using HartUniversalCommandsLib;
using ValueWithUnitLib;
using ValueWithUnitLib.Absolute;

namespace HartDeviceSimulator
{
    public class SimulatedDevice
    {
        #region Response codes (HART common table)
        private const byte Ok = 0;
        private const byte InvalidSelection = 2;
        private const byte TooLarge = 3;
        private const byte TooFewDataBytes = 5;
        private const byte InWriteProtectMode = 7;
        private const byte AccessRestricted = 16;
        private const byte CommandNotImplemented = 64;
        #endregion

        private const byte NotProtected = 0x00;
        private const int TableCapacity = 30;
        private static readonly TimeSpan AlarmSilence = TimeSpan.FromSeconds(6);
        private static readonly UnitsCodes[] Temperatures = { UnitsCodes.Celsius, UnitsCodes.Fahrenheit, UnitsCodes.Kelvin, UnitsCodes.Rankine };

        private readonly object _sync = new object();
        private readonly Dictionary<string, byte[]> _fields = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, byte[]> _factory = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Func<byte[]>> _computed = new Dictionary<string, Func<byte[]>>();
        private readonly Dictionary<byte, Func<byte[], Reply>> _commands = new Dictionary<byte, Func<byte[], Reply>>();
        private readonly HashSet<byte> _writes = new HashSet<byte>();
        private readonly Dictionary<byte, List<float[]>> _tables = new Dictionary<byte, List<float[]>>();
        private readonly DateTime _start = DateTime.Now;

        /// <summary>
        /// Commands of the MPC families answered by the project's own APC-2000 device stub.
        /// </summary>
        private static readonly byte[] StubCommands = { 130, 131, 135, 136, 141, 142, 231, 240, 241, 242, 243 };
        private DeviceStub _stub;

        private DateTime _silentUntil = DateTime.MinValue;
        private bool _coldStart = true;
        private bool _configChanged;
        private ushort _configChangeCounter;
        private float? _fixedCurrent;
        private float _zeroOffset;
        private byte _universalRevision;

        public SimulatedDevice(DeviceIdentity identity)
        {
            Identity = identity;
            DeviceId = (uint)(0x0A0000 + identity.DeviceType * 256 + identity.HardwareRevision);
            _universalRevision = identity.UniversalRevision;
            AddUniversalCommands();
            switch (identity.Family)
            {
                case DeviceFamily.Li24:
                case DeviceFamily.Apt2000:
                    AddLi24Commands();
                    break;
                case DeviceFamily.Li24Sil:
                    AddLi24Commands();
                    AddLi24SilCommands();
                    break;
                case DeviceFamily.Mpc5:
                case DeviceFamily.Sil:
                    AddMpcCommands();
                    AddMpc5Commands();
                    AddDeviceStub();
                    break;
                case DeviceFamily.Mpc3:
                case DeviceFamily.Mpc1:
                    AddMpcCommands();
                    AddDeviceStub();
                    break;
            }
            if (identity.Family != DeviceFamily.Generic)
                AddWriteProtectCommands();
            // MPC1 and MPC3 report their limit, output and hot-start bits (11-15 of the transmitter
            // status word) active low: set, they report no fault. The MPC5 and the SIL pressure
            // device (CPU software 2.0 and later) report them active high.
            if (Identity.Family == DeviceFamily.Mpc1 || Identity.Family == DeviceFamily.Mpc3)
                _fields["status48"][2] = 0xF8;
            foreach (var field in _fields)
                _factory[field.Key] = (byte[])field.Value.Clone();
        }

        public DeviceIdentity Identity { get; }
        public uint DeviceId { get; }

        public byte PollingAddress
        {
            get { lock (_sync) return _fields["poll"][0]; }
        }

        public int Preambles
        {
            get { lock (_sync) return _fields["preambles"][0]; }
        }

        public byte[] UniqueAddress => new[] { Identity.Manufacturer, Identity.DeviceType, (byte)(DeviceId >> 16), (byte)(DeviceId >> 8), (byte)DeviceId };

        /// <summary>
        /// Answers one request. Command 0 is answered only in a short frame to the polling address;
        /// long frames only to the unique address (11 and 21 also to the broadcast address, when the tag
        /// matches). Returns false when the device stays silent.
        /// </summary>
        public bool TryAnswer(bool longFrame, byte[] address, byte command, byte[] request,
            out byte responseCode, out byte deviceStatus, out byte[] data)
        {
            responseCode = 0;
            deviceStatus = 0;
            data = null;
            lock (_sync)
            {
                if (DateTime.Now < _silentUntil)
                    return false;

                if (!longFrame)
                {
                    if (address[0] != _fields["poll"][0] || command != 0)
                        return false;
                }
                else if (!address.SequenceEqual(UniqueAddress))
                {
                    bool broadcast = address.All(b => b == 0);
                    if (!broadcast || (command != 11 && command != 21))
                        return false;
                }

                Reply reply;
                if (command == 11 || command == 21)
                {
                    if (!TagMatches(command, request))
                        return false;
                    reply = Identify();
                }
                else if (!_commands.TryGetValue(command, out var handler))
                    reply = Error(CommandNotImplemented);
                else if (_writes.Contains(command) && IsWriteProtected)
                    reply = Error(InWriteProtectMode);
                else
                    reply = handler(request);

                if (reply == null)
                    return false;
                if (reply.Code == Ok && _writes.Contains(command) && command != 40)
                    ConfigurationChanged();

                responseCode = reply.Code;
                data = reply.Data;
                deviceStatus = FieldDeviceStatus();
                return true;
            }
        }

        #region Universal and common-practice commands

        private void AddUniversalCommands()
        {
            bool pressure = Identity.Family != DeviceFamily.Li24 && Identity.Family != DeviceFamily.Li24Sil;
            byte unit = pressure ? (byte)12 : (byte)32;  // kPa or degrees C
            Set("poll", 0);
            Set("loopMode", 1);
            Set("preambles", 5);
            Set("tag", Pack("SIMUL", 8));
            Set("descriptor", Pack("SIMULATED DEVICE", 16));
            Set("date", 13, 12, 126);
            Set("message", Pack("HART DEVICE SIMULATOR", 32));
            Set("fan", 0x00, 0x30, 0x39);
            Set("sensorSerial", 0x01, 0xE2, 0x40);
            Set("sensorUnit", unit);
            SetFloat("usl", pressure ? 250f : 850f);
            SetFloat("lsl", pressure ? -100f : -200f);
            SetFloat("minSpan", pressure ? 2.5f : 10f);
            Set("alarmSel", 0);
            Set("transferFn", 0);
            Set("pvUnit", unit);
            SetFloat("urv", 100f);
            SetFloat("lrv", 0f);
            SetFloat("damping", 1f);
            Set("wp", NotProtected);
            Set("pld", Identity.Manufacturer);
            Set("longTag", Encoding.ASCII.GetBytes("SIMULATED DEVICE".PadRight(32, '\0')));
            Set("svUnit", 32);
            Set("tvUnit", 32);
            Set("qvUnit", 39);  // mA
            Set("dacZero", Float(4f));
            Set("dacGain", Float(20f));
            Set("status48", new byte[25]);

            _computed["pv"] = () => Float(Pv());
            _computed["sv"] = () => Float(Sv());
            _computed["tv"] = () => Float(Sv() + 6.5f);
            _computed["qv"] = () => Float(Current());
            if (Identity.Family == DeviceFamily.Sil || Identity.Family == DeviceFamily.Li24Sil)
            {
                // The SIL devices report temperatures as TV and QV (microcontroller, transmitter).
                Set("qvUnit", 32);
                _computed["tv"] = () => Float(Sv() + 1.5f);
                _computed["qv"] = () => Float(Sv() + 0.5f);
            }
            _computed["current"] = () => Float(Current());
            _computed["percent"] = () => Float(Percent());
            _computed["status48"] = Status48;

            Handle(0, false, _ => Identify());
            Read(1, "pvUnit", "pv");
            Read(2, "current", "percent");
            Read(3, "current", "pvUnit", "pv", "svUnit", "sv", "tvUnit", "tv", "qvUnit", "qv");
            Handle(6, true, WritePollingAddress);
            Read(7, "poll", "loopMode");
            Read(12, "message");
            Read(13, "tag", "descriptor", "date");
            Handle(14, false, _ => Answer(Concat(_fields["sensorSerial"], SensorLimits())));
            Read(15, "alarmSel", "transferFn", "pvUnit", "urv", "lrv", "damping", "wp", "pld");
            Read(16, "fan");
            Write(17, "message");
            Write(18, "tag", "descriptor", "date");
            Write(19, "fan");
            Read(20, "longTag");
            Write(22, "longTag");
            Write(34, "damping");
            // Commands 35, 36 and 37 store the range values without any check. A real HART device
            // refuses range values beyond the sensor limits, or a span below the minimum span,
            // with an error response code and keeps its old range. Here any pair of floats is
            // taken, even with URV below LRV, and it drives Span and the simulated PV directly.
            // Equal values give a Span of 1.
            Write(35, "pvUnit", "urv", "lrv");
            Handle(36, true, _ => { _fields["urv"] = Float(Pv()); return Answer(); });
            Handle(37, true, _ => { _fields["lrv"] = Float(Pv()); return Answer(); });
            // Command 38 takes no request data and answers none here, at any universal revision. A
            // HART 7 device expects the two-byte configuration change counter in the request and
            // echoes it. Only the flag behind bit 0x40 of the device status is cleared; the
            // counter keeps its value.
            Handle(38, false, _ => { _configChanged = false; return Answer(); });
            // Any nonzero float is accepted as the fixed current, even far outside 3.8 to 20.5 mA,
            // and 0 leaves fixed mode. A real device answers values it cannot output with a
            // passed-parameter-too-large or too-small response code.
            Handle(40, true, FixCurrent);
            // Command 42 answers and stays on line here. It only drops the fixed current and
            // raises cold start for the next answer, with no silent period. A real device answers
            // first and then restarts, missing requests while it does so. The alarm commands 189,
            // 201 and 252 do set _silentUntil.
            Handle(42, false, _ => { _fixedCurrent = null; _coldStart = true; return Answer(); });
            Handle(43, true, _ => { _zeroOffset += Pv(); return Answer(); });
            Write(44, "pvUnit");
            Write(45, "dacZero");
            Write(46, "dacGain");
            Write(47, "transferFn");
            Read(48, "status48");
            Write(49, "sensorSerial");
            Handle(59, true, request =>
            {
                if (request.Length < 1) return Error(TooFewDataBytes);
                if (request[0] < 5 || request[0] > 20) return Error(TooLarge);
                _fields["preambles"] = new[] { request[0] };
                return Answer(request[0]);
            });
        }

        /// <summary>
        /// Command 14 answers the limits and the minimum span, kept in kPa or degrees C, in the PV
        /// unit; a PV unit of another kind (mV, Ohm, mA) gets them as kept.
        /// </summary>
        private byte[] SensorLimits()
        {
            var kept = (UnitsCodes)_fields["sensorUnit"][0];
            var unit = (UnitsCodes)_fields["pvUnit"][0];
            Func<string, AbsoluteValueWithUnit> limit =
                name => Converters.GetFloat(_fields[name], 0).CreateAbsoluteValueWithUnit(kept).GetInUnit(unit);
            var upper = limit("usl");
            if (Temperatures.Contains(kept) != Temperatures.Contains(unit)
                || upper is MilliVolt || upper is Volt || upper is Ohm || upper is KiloOhm || upper is UnknownUnit)
                return Concat(_fields["sensorUnit"], _fields["usl"], _fields["lsl"], _fields["minSpan"]);
            var span = ((double)Converters.GetFloat(_fields["minSpan"], 0)).CreateRelativeValueWithUnit(kept).GetInUnit(unit);
            return Concat(new[] { (byte)unit }, Float((float)upper.Value), Float((float)limit("lsl").Value), Float((float)span.Value));
        }

        private Reply Identify()
        {
            var data = new List<byte>
            {
                254, Identity.Manufacturer, Identity.DeviceType, _fields["preambles"][0], _universalRevision,
                Identity.SpecificRevision, Identity.SoftwareRevision, Identity.HardwareRevision, 0,
                (byte)(DeviceId >> 16), (byte)(DeviceId >> 8), (byte)DeviceId
            };
            if (_universalRevision >= 6)
            {
                data.AddRange(new byte[]
                {
                    5, 4, (byte)(_configChangeCounter >> 8), (byte)_configChangeCounter, 0,
                    0, Identity.Manufacturer, 0, Identity.Manufacturer, 1
                });
            }
            return Answer(data.ToArray());
        }

        private bool TagMatches(byte command, byte[] request)
        {
            if (command == 11)
                return request.Length >= 6 && request.Take(6).SequenceEqual(_fields["tag"]);
            string wanted = Encoding.ASCII.GetString(request).TrimEnd('\0', ' ');
            string own = Encoding.ASCII.GetString(_fields["longTag"]).TrimEnd('\0', ' ');
            return wanted.Length > 0 && wanted == own;
        }

        private Reply WritePollingAddress(byte[] request)
        {
            if (request.Length < 1)
                return Error(TooFewDataBytes);
            byte poll = request[0];
            if (poll > (_universalRevision >= 6 ? 63 : 15))
                return Error(InvalidSelection);
            byte loopMode = request.Length >= 2 ? request[1] : (byte)(poll == 0 ? 1 : 0);
            _fields["poll"] = new[] { poll };
            _fields["loopMode"] = new[] { loopMode };
            return Answer(poll, loopMode);
        }

        private Reply FixCurrent(byte[] request)
        {
            if (request.Length < 4)
                return Error(TooFewDataBytes);
            float value = Converters.GetFloat(request, 0);
            _fixedCurrent = value == 0f ? (float?)null : value;
            return Answer(Float(Current()));
        }

        private byte[] Status48()
        {
            var data = (byte[])_fields["status48"].Clone();
            if (_fixedCurrent != null)
                data[13] |= 0x01;  // analog output fixed, first output
            float current = Current();
            if (_fixedCurrent == null && (current <= 3.8f || current >= 20.5f))
                data[10] |= 0x01;  // analog output saturated
            return data;
        }

        #endregion

        #region LI-24 / APT2000 family (manufacturer 14 or 188)

        private void AddLi24Commands()
        {
            Set("alarmCfg", Concat(new byte[] { 0, 0x00, 0x00 }, Float(3.6f)));
            Set("compensation", Concat(new byte[] { 32 }, Float(0f), new byte[] { 32 }, Float(0f), Float(0f),
                new byte[] { 37 }, Float(0f), Float(0f)));
            Set("input", 0, 0, 0, 0, 0);
            // local operation enabled, integral LCD, normal orientation, contrast 10, current on LCD1, XX.XXX
            Set("lcdConfig", 0, 1, 2, 10, 0, 3);
            Set("lcdUser", Concat(Encoding.ASCII.GetBytes("UNIT   "), Float(0f), Float(1f)));
            foreach (byte calibration in new byte[] { 202, 203, 220, 221, 222, 223 })
            {
                Set("cal" + calibration, Concat(new[] { _fields["pvUnit"][0] }, Float(0f)));
                Write(calibration, "cal" + calibration);
            }

            Handle(138, true, Undo);
            Read(139, "alarmCfg");
            Write(140, "alarmCfg");
            Read(143, "compensation");
            Write(144, "compensation");
            Read(145, "input");
            Write(146, "input");
            _tables[148] = new List<float[]> { new[] { 0f, 4f }, new[] { 100f, 20f } };
            _tables[149] = new List<float[]> { new[] { 0f, 0f }, new[] { 100f, 100f } };
            Handle(148, false, request => EditTable(148, request));
            Handle(149, false, request => EditTable(149, request));
            Read(133, "lcdConfig");
            Write(132, "lcdConfig");
            // The user unit is 242/243 on APT2000 and LI-24 ALW, 244/245 on the others.
            Write(242, "lcdUser");
            Read(243, "lcdUser");
            Write(244, "lcdUser");
            Read(245, "lcdUser");
        }

        /// <summary>
        /// 148 (output table) and 149 (linearisation table): [sub, entry+1, x, y]; sub 0 reads the table
        /// info, 1 reads an entry, 2 deletes one, 3 writes one (the entry after the last one appends). The reply adds
        /// [info status, records, max, min, table status].
        /// </summary>
        private Reply EditTable(byte command, byte[] request)
        {
            if (request.Length < 2)
                return Error(TooFewDataBytes);
            var table = _tables[command];
            byte sub = request[0];
            int entry = request[1] - 1;
            byte tableStatus = 0;
            float x = 0f, y = 0f;
            switch (sub)
            {
                case 0:
                    break;
                case 1:
                    if (entry >= 0 && entry < table.Count)
                    {
                        x = table[entry][0];
                        y = table[entry][1];
                    }
                    else
                        tableStatus = 0x80;  // bad entry value
                    break;
                case 2:
                    if (IsWriteProtected)
                        return Error(InWriteProtectMode);
                    if (entry >= 0 && entry < table.Count)
                        table.RemoveAt(entry);
                    else
                        tableStatus = 0x02;  // delete error
                    ConfigurationChanged();
                    break;
                case 3:
                    if (IsWriteProtected)
                        return Error(InWriteProtectMode);
                    if (request.Length < 10)
                        return Error(TooFewDataBytes);
                    x = Converters.GetFloat(request, 2);
                    y = Converters.GetFloat(request, 6);
                    if (entry >= 0 && entry < table.Count)
                        table[entry] = new[] { x, y };
                    else if (entry == table.Count && table.Count < TableCapacity)
                        table.Add(new[] { x, y });
                    else
                        tableStatus = 0x40;  // not enough free space
                    ConfigurationChanged();
                    break;
                default:
                    return Error(InvalidSelection);
            }
            var info = new byte[] { (byte)(table.Count < 2 ? 0x01 : 0x00), (byte)table.Count, TableCapacity, 2, tableStatus };
            return Answer(Concat(new[] { sub, request[1] }, Float(x), Float(y), info));
        }

        private void AddLi24SilCommands()
        {
            // 189 [0, 22, 44, 66, 88, time, sub] answers [time, sub]; sub 1 drives the alarm current,
            // after which the device restarts and stays silent for a while.
            Handle(189, false, request =>
            {
                if (request.Length < 7) return Error(TooFewDataBytes);
                if (request[6] == 1) _silentUntil = DateTime.Now + AlarmSilence;
                return Answer(request[5], request[6]);
            });
            // 234 [access key 5, page] answers exactly [page, 18 bytes]; page 1 holds the QR data.
            Handle(234, false, request =>
            {
                if (request.Length < 6) return Error(TooFewDataBytes);
                var page = new byte[19];
                page[0] = request[5];
                if (request[5] == 1)
                    QrData(2, 1, 1, 1, 1, 1, 1).CopyTo(page, 1);
                return Answer(page);
            });
            // 237: 21 bytes, the loop current read back at offset 12.
            Handle(237, false, _ => Answer(Concat(Float(Pv()), Float(Sv()), Float(Percent()), Float(Current()),
                Float(12f), new byte[] { 0 })));
        }

        /// <summary>
        /// Seven little-endian shorts and their check number, as the QR label of a SIL device holds them.
        /// </summary>
        private static byte[] QrData(params short[] values)
        {
            int digits = (values[1] % 97) * 10000 + values[2];
            for (int i = 3; i < 7; i++)
                digits = (digits % 97) * 10000 + values[i];
            digits = ((digits % 97) * 1000000 + values[0] * 100) % 97;
            var check = (short)(98 - digits);
            return values.Concat(new[] { check }).SelectMany(BitConverter.GetBytes).ToArray();
        }

        #endregion

        #region MPC family (MPC1/APC-2000, MPC3, MPC5/APC-2000ALW, SIL)

        private void AddMpcCommands()
        {
            bool mpc2Lcd = Identity.DeviceType == 124 || Identity.DeviceType == 126;
            Set("staticData", 1, 1, 1, 1, 1, 1, 0xFA, 0xFA, 0xFA, 0xFA, 0xFA, 0xFA, 0xFA, 0xFA, 0xFA, 0xFA);
            Set("separatorCode", Encoding.ASCII.GetBytes("NONE".PadRight(16)));
            Set("manifoldCode", Encoding.ASCII.GetBytes("NONE".PadRight(16)));
            Set("sensTrimUnit", 12);
            SetFloat("sensTrimLow", 0f);
            SetFloat("sensTrimHigh", 100f);
            Set("curTrimUnit", 39);
            SetFloat("curTrimLow", 4f);
            SetFloat("curTrimHigh", 20f);
            Set("alarmFilter", 0, 0, 4, 0);
            Set("productCode", Encoding.ASCII.GetBytes(ProductCode().PadRight(16)));
            Set("limits", Concat(new byte[] { 12 }, Float(250f), new byte[] { 12 }, Float(-100f),
                new byte[] { 32 }, Float(-40f), new byte[] { 32 }, Float(85f)));
            SetFloat("startPointRad", 0f);
            // local operation enabled, integral LCD, normal orientation, contrast 10, current on LCD1, XX.XXX
            Set("lcdConfig", 0, 1, 2, 10, 0, 3);
            Set("lcdUser", mpc2Lcd
                ? Concat(Encoding.ASCII.GetBytes("UNIT           "), new byte[] { 0 },
                    Converters.IEE754_2_MSP430(0f), Converters.IEE754_2_MSP430(1f))
                : Concat(Encoding.ASCII.GetBytes("UNIT   "), Float(0f), Float(1f)));
            for (byte container = 0; container < 7; container++)
            {
                var points = new List<byte>();
                for (int j = 3 * container; j < 3 * container + 3; j++)
                    points.AddRange(Concat(Float(j / 20f), Float(j / 20f)));
                Set("lin" + container, points.ToArray());
            }

            Read(128, "staticData");
            Read(129, "sensTrimUnit", "sensTrimLow", "sensTrimHigh", "curTrimUnit", "curTrimLow", "curTrimHigh");
            Handle(130, true, request => TrimSensor(request, "sensTrimHigh"));
            Handle(131, true, request => TrimSensor(request, "sensTrimLow"));
            // 135 [3 points (x, y), container] writes a block of the linearisation table; 136 [container]
            // reads it back in the same layout.
            Handle(135, true, request =>
            {
                if (request.Length < 25) return Error(TooFewDataBytes);
                if (!_fields.ContainsKey("lin" + request[24])) return Error(InvalidSelection);
                _fields["lin" + request[24]] = request.Take(24).ToArray();
                return Answer(request.Take(25).ToArray());
            });
            Handle(136, false, request =>
            {
                if (request.Length < 1) return Error(TooFewDataBytes);
                if (!_fields.ContainsKey("lin" + request[0])) return Error(InvalidSelection);
                return Answer(Concat(_fields["lin" + request[0]], new[] { request[0] }));
            });
            Handle(138, true, Undo);
            Write(141, "alarmFilter");
            Read(142, "alarmFilter");
            Read(231, "productCode");
            Read(233, "separatorCode");
            Read(235, "manifoldCode");
            Read(237, "limits");
            // The proprietary long tag shares the HART 7 long tag (commands 20/22).
            Handle(240, true, request =>
            {
                if (request.Length < 1) return Error(TooFewDataBytes);
                var tag = new byte[32];
                Array.Copy(request, tag, Math.Min(32, request.Length));
                _fields["longTag"] = tag;
                return Answer(tag);
            });
            Read(241, "longTag");
            Write(242, "startPointRad");
            Read(243, "startPointRad");
            Write(132, "lcdConfig");
            Read(133, "lcdConfig");
            Write(244, "lcdUser");
            Read(245, "lcdUser");
        }

        private void AddMpc5Commands()
        {
            bool sil = Identity.Family == DeviceFamily.Sil;
            Set("revisions", 1, 0, sil ? (byte)2 : (byte)3, sil ? (byte)2 : (byte)8, 1, 0, 1, 0, 1, 0, 7, 0);
            Read(230, "revisions");
            // 134 [mode] switches between HART 5 and HART 7; command 0 reports the new revision.
            Handle(134, true, request =>
            {
                if (request.Length < 1) return Error(TooFewDataBytes);
                if (request[0] != 5 && request[0] != 7) return Error(InvalidSelection);
                _universalRevision = request[0];
                return Answer(request[0]);
            });
            // 201 sub 0 and 252 0xFFFF drive the alarm current: the device restarts and stays silent.
            Handle(201, false, request =>
            {
                if (request.Length < 6) return Error(TooFewDataBytes);
                if (request[5] == 0) _silentUntil = DateTime.Now + AlarmSilence;
                return Answer(request[5]);
            });
            Handle(252, false, request =>
            {
                if (request.Length < 2) return Error(TooFewDataBytes);
                if (request[0] == 0xFF && request[1] == 0xFF) _silentUntil = DateTime.Now + AlarmSilence;
                return Answer(request[0], request[1]);
            });
            // Diagnostic readings, MSP430 floats: 251 [AVDD, AVCC/DVCC, ...], 253 [BUFC0..3, TempAD,
            // AVDD], 254 [..., ULoop, PvIret].
            Handle(251, false, _ => Answer(Msp430(3.3f, 3.29f, 0f, 0f, 0f, 0f)));
            Handle(253, false, _ => Answer(Msp430(1.1f, 1.2f, 1.3f, 1.4f, Sv(), 3.3f)));
            Handle(254, false, _ => Answer(Msp430(1.1f, 1.2f, 1.3f, 1.4f, 12f, Current())));
        }

        /// <summary>
        /// Routes the commands the APC-2000 device stub answers through it; the stub gets this device's
        /// state before each request and hands back what the request changed. Where the stub gives no
        /// answer the device's own table answers.
        /// </summary>
        private void AddDeviceStub()
        {
            _stub = new DeviceStub(new Hart.Universal.Device(Identity.Manufacturer, Identity.DeviceType, DeviceId, 5,
                Identity.UniversalRevision, Identity.SpecificRevision, Identity.SoftwareRevision, Identity.HardwareRevision,
                0, 0, 5, 4, 0, 0, Identity.Manufacturer, Identity.Manufacturer, 1));
            foreach (byte command in StubCommands)
            {
                var own = _commands[command];
                bool write = _writes.Contains(command);
                Handle(command, write, request =>
                {
                    var reply = FromStub(command, request);
                    if (reply == null)
                        return own(request);
                    if (reply.Code == Ok && (command == 130 || command == 131))
                        TrimSensor(request, command == 130 ? "sensTrimHigh" : "sensTrimLow");
                    return reply;
                });
            }
        }

        private Reply FromStub(byte command, byte[] request)
        {
            _stub.LongTag = Encoding.UTF8.GetString(_fields["longTag"]).TrimEnd('\0');
            _stub.StartPointRad = Converters.GetFloat(_fields["startPointRad"], 0);
            var alarmFilter = _fields["alarmFilter"];
            _stub.Aifb0 = alarmFilter[0];
            _stub.Aifb1 = alarmFilter[1];
            _stub.Filtration = alarmFilter[2];
            _stub.Alarms = alarmFilter[3];
            _stub.ProductCode = Encoding.ASCII.GetString(_fields["productCode"]).TrimEnd();
            for (int container = 0; container < 7; container++)
            {
                var points = _stub.GetLinTable(container);
                var block = _fields["lin" + container];
                for (int i = 0; i < 3; i++)
                    points[i] = new Hart.MpcSpecific.Point(Converters.GetFloat(block, 8 * i), Converters.GetFloat(block, 8 * i + 4));
            }

            var frame = new LongFrame { Address = UniqueAddress, Command = command, Data = request };
            var buffer = new byte[256];
            int received = _stub.SendFrame(frame.Buffer, buffer);
            if (received <= 0 || !LongReplyFrame.TryParse(buffer, received, out var reply))
                return null;

            var longTag = new byte[32];
            var tag = Encoding.UTF8.GetBytes(_stub.LongTag ?? string.Empty);
            Array.Copy(tag, longTag, Math.Min(32, tag.Length));
            _fields["longTag"] = longTag;
            _fields["startPointRad"] = Float(_stub.StartPointRad);
            _fields["alarmFilter"] = new[] { _stub.Aifb0, _stub.Aifb1, _stub.Filtration, _stub.Alarms };
            for (int container = 0; container < 7; container++)
                _fields["lin" + container] = _stub.GetLinTable(container).SelectMany(p => Concat(Float(p.X), Float(p.Y))).ToArray();
            return new Reply { Code = reply.Status.Bytes[0], Data = reply.Data };
        }

        private string ProductCode()
        {
            switch (Identity.Family)
            {
                case DeviceFamily.Mpc5: return "APC-2000ALW";
                case DeviceFamily.Sil: return "APC-2000ALW SIL";
                case DeviceFamily.Mpc3: return "SG-25";
                default: return "APC-2000";
            }
        }

        /// <summary>
        /// 130 (upper) and 131 (lower) sensor trim: [channel, unit, value]; 129 reads the points back.
        /// </summary>
        private Reply TrimSensor(byte[] request, string point)
        {
            if (request.Length < 6)
                return Error(TooFewDataBytes);
            _fields["sensTrimUnit"] = new[] { request[1] };
            _fields[point] = request.Skip(2).Take(4).ToArray();
            return Answer(request.Take(6).ToArray());
        }

        private static byte[] Msp430(params float[] values)
        {
            // Each value as the MSP430 float with the bytes of each word swapped, as the commands
            // read them.
            return values.SelectMany(v =>
            {
                var b = Converters.IEE754_2_MSP430(v);
                return new[] { b[1], b[0], b[3], b[2] };
            }).ToArray();
        }

        #endregion

        #region Write protection (246, 247) and undo (138)

        private void AddWriteProtectCommands()
        {
            Set("securityCode", 0, 0, 0, 0);
            // 246 [old code, new code] changes the customer security code.
            Handle(246, false, request =>
            {
                if (request.Length < 8) return Error(TooFewDataBytes);
                if (!request.Take(4).SequenceEqual(_fields["securityCode"])) return Error(AccessRestricted);
                _fields["securityCode"] = request.Skip(4).Take(4).ToArray();
                return Answer(request.Take(8).ToArray());
            });
            // 247 [code, protection]: 0 unblocked, 1 blocked, 0xFD blocked (special), 0xFA not used.
            Handle(247, false, request =>
            {
                if (request.Length < 5) return Error(TooFewDataBytes);
                if (!request.Take(4).SequenceEqual(_fields["securityCode"])) return Error(AccessRestricted);
                if (request[4] != 0 && request[4] != 1 && request[4] != 0xFD && request[4] != 0xFA)
                    return Error(InvalidSelection);
                _fields["wp"] = new[] { request[4] };
                return Answer(Concat(_fields["securityCode"], new[] { request[4] }));
            });
        }

        private bool IsWriteProtected
        {
            get { byte wp = _fields["wp"][0]; return wp == 1 || wp == 0xFD; }
        }

        /// <summary>
        /// 138 [undo type]: 0 restores the factory configuration, 1 the sensor trim, 2 the analog output
        /// trim. Identity, addressing, tags and protection stay.
        /// </summary>
        private Reply Undo(byte[] request)
        {
            if (request.Length < 1)
                return Error(TooFewDataBytes);
            var kept = new[] { "poll", "loopMode", "preambles", "tag", "descriptor", "date", "message", "longTag", "wp", "securityCode" };
            IEnumerable<string> restored;
            switch (request[0])
            {
                case 0:
                    restored = _factory.Keys.Where(k => !kept.Contains(k));
                    _zeroOffset = 0f;
                    break;
                case 1:
                    restored = _factory.Keys.Where(k => k.StartsWith("sensTrim") || k.StartsWith("cal"));
                    _zeroOffset = 0f;
                    break;
                case 2:
                    restored = _factory.Keys.Where(k => k.StartsWith("curTrim") || k.StartsWith("dac"));
                    break;
                default:
                    restored = Enumerable.Empty<string>();
                    break;
            }
            foreach (var key in restored.ToList())
                _fields[key] = (byte[])_factory[key].Clone();
            return Answer(request[0]);
        }

        #endregion

        #region Process values (change over time)

        private float Span
        {
            get
            {
                float span = Converters.GetFloat(_fields["urv"], 0) - Converters.GetFloat(_fields["lrv"], 0);
                return span == 0f ? 1f : span;
            }
        }

        private float Pv()
        {
            // The LI-24 SIL measures the temperature of its sensor (room temperature here).
            if (Identity.Family == DeviceFamily.Li24Sil)
                return Sv() + 1f - _zeroOffset;
            double t = (DateTime.Now - _start).TotalSeconds;
            float lrv = Converters.GetFloat(_fields["lrv"], 0);
            double wave = 0.5 + 0.35 * Math.Sin(2 * Math.PI * t / 40) + 0.02 * Math.Sin(2 * Math.PI * t / 3.1);
            return (float)(lrv + Span * wave) - _zeroOffset;
        }

        private float Sv()
        {
            double t = (DateTime.Now - _start).TotalSeconds;
            return (float)(22.0 + 1.5 * Math.Sin(2 * Math.PI * t / 300));
        }

        private float Percent()
        {
            return (Pv() - Converters.GetFloat(_fields["lrv"], 0)) / Span * 100f;
        }

        private float Current()
        {
            if (_fixedCurrent != null)
                return _fixedCurrent.Value;
            // The current follows the percent of range whatever polling address or loop current
            // mode command 6 stored. A real HART 5 device at a nonzero polling address, or a later
            // device with loop current mode disabled, holds its output at 4 mA. Example: PV at 50%
            // of range gives 4 + 16 × 0.5 = 12 mA, and clamping keeps the result between 3.8 and
            // 20.5.
            return Math.Max(3.8f, Math.Min(20.5f, 4f + 16f * Percent() / 100f));
        }

        private byte FieldDeviceStatus()
        {
            byte status = 0;
            // Bit 0x10, more status available, is never set here, even while command 48 reports a
            // saturated or fixed output; a real device sets it while command 48 has status to
            // read. Cold start and configuration changed are each kept once for all masters. HART
            // keeps them separately for the primary and the secondary master, so each master sees
            // them once.
            if (_configChanged) status |= 0x40;
            if (_coldStart) status |= 0x20;
            if (_fixedCurrent != null) status |= 0x08;
            else if (Current() <= 3.8f || Current() >= 20.5f) status |= 0x04;
            float pv = Pv();
            var limits = SensorLimits();
            if (pv > Converters.GetFloat(limits, 1) || pv < Converters.GetFloat(limits, 5)) status |= 0x01;
            _coldStart = false;
            return status;
        }

        private void ConfigurationChanged()
        {
            _configChanged = true;
            _configChangeCounter++;
            // The MPC families also report the counter in bytes 0 and 1 of command 48.
            if (_stub != null)
            {
                _fields["status48"][0] = (byte)(_configChangeCounter >> 8);
                _fields["status48"][1] = (byte)_configChangeCounter;
            }
        }

        #endregion

        #region Command table

        private class Reply
        {
            public byte Code;
            public byte[] Data;
        }

        private static Reply Answer(params byte[] data) => new Reply { Code = Ok, Data = data };

        private static Reply Error(byte code) => new Reply { Code = code, Data = new byte[0] };

        private byte[] Get(string name) => _computed.TryGetValue(name, out var compute) ? compute() : _fields[name];

        private void Handle(byte command, bool write, Func<byte[], Reply> handler)
        {
            _commands[command] = handler;
            if (write) _writes.Add(command);
            else _writes.Remove(command);
        }

        /// <summary>
        /// A read answers with the named fields, one after another.
        /// </summary>
        private void Read(byte command, params string[] names)
        {
            Handle(command, false, _ => Answer(names.SelectMany(Get).ToArray()));
        }

        /// <summary>
        /// A write takes the named fields from the request in order and answers with them.
        /// </summary>
        private void Write(byte command, params string[] names)
        {
            Handle(command, true, request =>
            {
                if (request.Length < names.Sum(n => _fields[n].Length))
                    return Error(TooFewDataBytes);
                int index = 0;
                foreach (var name in names)
                {
                    int length = _fields[name].Length;
                    _fields[name] = request.Skip(index).Take(length).ToArray();
                    index += length;
                }
                return Answer(names.SelectMany(Get).ToArray());
            });
        }

        private void Set(string name, params byte[] value) => _fields[name] = value;

        private void SetFloat(string name, float value) => _fields[name] = Float(value);

        private static byte[] Float(float value)
        {
            var buffer = new byte[4];
            Converters.SetFloat(value, buffer, 0);
            return buffer;
        }

        private static byte[] Concat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

        /// <summary>
        /// HART packed ASCII: four 6-bit characters in three bytes.
        /// </summary>
        private static byte[] Pack(string text, int length)
        {
            var chars = text.ToUpperInvariant().PadRight(length).Substring(0, length).Select(c => (byte)(c & 0x3F)).ToArray();
            var packed = new byte[length * 3 / 4];
            for (int i = 0, j = 0; i < length; i += 4, j += 3)
            {
                int group = (chars[i] << 18) | (chars[i + 1] << 12) | (chars[i + 2] << 6) | chars[i + 3];
                packed[j] = (byte)(group >> 16);
                packed[j + 1] = (byte)(group >> 8);
                packed[j + 2] = (byte)group;
            }
            return packed;
        }

        #endregion
    }
}
