/*
 * Snapshots device settings from two device objects, obtained through the device provider, into
 * properties that only this class can set. BuildBackup must run before the properties are read;
 * until then they hold their default values, zero for floats and the zero value for enums. Each
 * call overwrites all sixteen values.
 */
namespace SilProofTemperatureTestPlugin.Steps.TemperaturesTest {
    using System;
    using HartUniversalCommandsLib;
    using Li24HartCommandsLib;
    using SilProofTemperatureTestPlugin.Model;

    public class BackUpParams {
        private readonly ISilLiDeviceProvide _deviceProvide;

        public BackUpParams(ISilLiDeviceProvide deviceProvide) {
            this._deviceProvide = deviceProvide;
        }

        public void BuildBackup() {
            // Both devices are fetched from the provider on each call, so the snapshot reflects
            // their state at the moment of the call.
            HartUniversalDevice hdevice = this._deviceProvide.GetDevice<HartUniversalDevice>();
            Li24HartDevice li24Device = this._deviceProvide.GetDevice<Li24HartDevice>();

            // Damping, units and range values come from the universal device.
            this.Damping = hdevice.DampingValue;
            this.Unit = hdevice.PVUnitsCode;
            this.LowerRange = hdevice.LowerRangeValue;
            this.UpperRange = hdevice.UpperRangeValue;
            // The CJC, bias, wire and input settings come from the Li24 device.
            this.CjcUnit = li24Device.ExternalCJCUnit;
            this.CjcValue = li24Device.ExternalCJCValue;
            this.BiasUnit = li24Device.BiasUnit;
            this.Bias0 = li24Device.BiasChan0;
            this.Bias1 = li24Device.BiasChan1;
            this.Wire0 = li24Device.WireResComp0;
            this.Wire1 = li24Device.WireResComp1;
            this.InputRange = li24Device.InputRange;
            this.SensorConnection = li24Device.SensorConnection;
            this.CjcType = li24Device.CJCType;
            this.SensorType = li24Device.SensorType;
            this.MeasureType = li24Device.MeasureType;
        }

        /// <summary>
        /// Setters are private, so only BuildBackup changes these values.
        /// </summary>
        public MeasureTypeCodes MeasureType {
            get;
            private set;
        }

        public SensorTypes SensorType {
            get;
            private set;
        }

        public CJCTypes CjcType {
            get;
            private set;
        }

        public SensorConnections SensorConnection {
            get;
            private set;
        }

        public InputRanges InputRange {
            get;
            private set;
        }

        /// <summary>
        /// The float values are copies, so later changes on the device do not alter the snapshot.
        /// </summary>
        public float Wire1 {
            get;
            private set;
        }

        public float Wire0 {
            get;
            private set;
        }

        public float Bias1 {
            get;
            private set;
        }

        public float Bias0 {
            get;
            private set;
        }

        public UnitsCodes BiasUnit {
            get;
            private set;
        }

        public float CjcValue {
            get;
            private set;
        }

        public UnitsCodes CjcUnit {
            get;
            private set;
        }

        /// <summary>
        /// UpperRange and LowerRange are declared as Single, the same type as float.
        /// </summary>
        public Single UpperRange {
            get;
            private set;
        }

        public Single LowerRange {
            get;
            private set;
        }

        public UnitsCodes Unit {
            get;
            private set;
        }

        public float Damping {
            get;
            private set;
        }

    }
}
