/*
 * Holds a value entered as text, flagging it invalid when parsing fails or it lies outside 0 to
 * 100, and changed when it differs from a reference value. Implicit conversions expose the parsed
 * number.
 */
using Raport2;
using System;
using System.Globalization;

namespace APC2kAlwDevicePlugin
{
    public class StartPointRad
    {
        private readonly Func<float> _refValue;
        private double _value;
        private string _asString;

        public StartPointRad(Func<float> refValue)
        {
            _refValue = refValue;
        }

        public static implicit operator double(StartPointRad startPointRad)
        {
            return startPointRad._value;
        }

        public static implicit operator float(StartPointRad startPointRad)
        {
            return (float) startPointRad._value;
        }

        public void Set(string value)
        {
            // Parsing is skipped for repeated text, but the changed flag is still recomputed
            // because the reference value may have moved.
            if (_asString != value)
            {
                _asString = value;
                Invalid = !Raport2.Double.TryParse(value, out _value) || _value > 100.0d || _value < 0.0d;
            }
            // The reference is rounded to two decimals, matching ToString.
            IsChanged = System.Math.Abs(_value - System.Math.Round(_refValue(), 2)) > 1e-7;
        }

        public override string ToString()
        {
            return System.Math.Round(_value, 2).ToString(CultureInfo.InvariantCulture);
        }

        public bool Invalid { get; private set; }

        public bool IsChanged { get; private set; }
    }
}
