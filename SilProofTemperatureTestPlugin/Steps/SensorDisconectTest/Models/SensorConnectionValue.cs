/*
 * Picks, from the device's settings at the moment of the call, the wiring diagram to show and the
 * terminal numbers the operator disconnects. Each lookup method fetches the device from the
 * provider, decides between resistance and millivolt input from the input range's description,
 * then looks up the wiring or cold-junction setting in the matching fixed table. Nothing is
 * cached, so a settings change between calls is picked up by the next call. A setting that has no
 * table entry ends in an ArgumentOutOfRangeException from the shared lookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Li24HartCommandsLib;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models
{
    /// <summary>
    /// Maps the device's configured connection to its diagram and the terminals the operator
    /// disconnects one by one.
    /// </summary>
    public class SensorConnectionValue
    {
        /// <summary>
        /// Only the provider is kept, not a device, so every call reads the device's current
        /// configuration.
        /// </summary>
        private readonly ISilLiDeviceProvide _deviceProvider;

        /// <summary>
        /// Used for millivolt inputs, keyed by the cold-junction setting; for example, Differential
        /// tests terminals 1, 2, 4 and 5, giving four tests.
        /// </summary>
        private readonly IDictionary<CJCTypes, ConnectionValue<CJCTypes>> _voltageConnection =
            new Dictionary<CJCTypes, ConnectionValue<CJCTypes>>
            {
                {
                    CJCTypes.Internal,
                    new ConnectionValue<CJCTypes>(CJCTypes.Internal, Resources.tc, 1, 2)
                },
                {
                    CJCTypes.External,
                    new ConnectionValue<CJCTypes>(CJCTypes.External, Resources.tcwithcjc, 1, 2, 3)
                },
                {
                    CJCTypes.Two_TCs__Two_External_CJCs,
                    new ConnectionValue<CJCTypes>(CJCTypes.Two_TCs__Two_External_CJCs, Resources._2xtcwithcjc, 1, 2, 3, 4, 5)
                },
                {
                    CJCTypes.Differential,
                    new ConnectionValue<CJCTypes>(CJCTypes.Differential, Resources._2xtc, 1, 2, 4, 5)
                },
            };

        /// <summary>
        /// Used for resistance inputs, keyed by the wiring setting; for example, a three-wire
        /// sensor tests terminals 1, 2 and 3.
        /// </summary>
        private readonly IDictionary<SensorConnections, ConnectionValue<SensorConnections>> _resistanceConnection =
            new Dictionary<SensorConnections, ConnectionValue<SensorConnections>>
            {
                {
                    SensorConnections.twoWire10,
                    new ConnectionValue<SensorConnections>(SensorConnections.twoWire10, Resources._2wire, 1, 3)
                },
                {
                    SensorConnections.threeWire11,
                    new ConnectionValue<SensorConnections>(SensorConnections.threeWire11, Resources._3wire, 1, 2, 3)
                },
                {
                    SensorConnections.fourWire12,
                    new ConnectionValue<SensorConnections>(SensorConnections.fourWire12, Resources._4wire, 1, 2, 3, 4)
                },
                {
                    SensorConnections.twoDifferentialSensors13,
                    new ConnectionValue<SensorConnections>(SensorConnections.twoDifferentialSensors13, Resources._2x2wire, 1, 3, 5)
                },
                {
                    SensorConnections.twoDifferentialSensors321,
                    new ConnectionValue<SensorConnections>(SensorConnections.twoDifferentialSensors321, Resources._2x3wire, 1, 2, 3, 4, 5)
                }
            };

        public SensorConnectionValue(ISilLiDeviceProvide deviceProvider)
        {
            _deviceProvider = deviceProvider;
        }

        /// <summary>
        /// The returned array is the one held by the table entry, in ascending terminal order, such
        /// as 1 and 3 for a two-wire sensor.
        /// </summary>
        public int[] CircuitConnectionList()
        {
            // The device is fetched here and again inside InputType, so the provider is asked
            // twice per call.
            var device = _deviceProvider.GetDevice<ILi24HartDevice>();


            // A type missing from the matching table throws here, before any test starts.
            switch (InputType())
            {
                // Resistance inputs are keyed by the wiring setting, and the cold-junction setting
                // is ignored for them.
                case InputNames.Temperatura:
                    return CalculateSensor(_resistanceConnection, device.SensorConnection).ConnectionList;
                // Millivolt inputs are keyed by the cold-junction setting, and the wiring setting
                // is ignored for them.
                case InputNames.mV:
                    return CalculateSensor(_voltageConnection, device.CJCType).ConnectionList;
                default:
                    throw new ArgumentOutOfRangeException("Invalid sensor type");
            }
        }

        /// <summary>
        /// Uses the same selection as CircuitConnectionList, so with unchanged settings the diagram
        /// and the terminal list come from the same table entry.
        /// </summary>
        public Bitmap GetConnectionImage()
        {
            var device = _deviceProvider.GetDevice<ILi24HartDevice>();
            switch (InputType())
            {
                case InputNames.Temperatura:
                    return CalculateSensor(_resistanceConnection, device.SensorConnection).Image;
                case InputNames.mV:
                    return CalculateSensor(_voltageConnection, device.CJCType).Image;
                default:
                    throw new ArgumentOutOfRangeException("Invalid sensor type");
            }
        }

        /// <summary>
        /// Any range whose description contains "ohm", in any letter case, counts as resistance;
        /// every other range is treated as millivolt.
        /// </summary>
        private InputNames InputType()
        {
            // For example, a range described as "0-400 Ohm" lowers to "0-400 ohm" and is treated
            // as resistance. ToLower uses the current culture.
            return _deviceProvider.GetDevice<ILi24HartDevice>()
                .InputRange.GetDescription().ToLower().Contains("ohm")
                ? InputNames.Temperatura
                : InputNames.mV;
        }

        /// <summary>
        /// Generic, so that both tables share one lookup; the enum type of the key decides which
        /// table can be passed.
        /// </summary>
        private static ConnectionValue<TSensorType> CalculateSensor<TSensorType>(IDictionary<TSensorType, ConnectionValue<TSensorType>> source,
            TSensorType value)
        {

            ConnectionValue<TSensorType> result;
            // TryGetValue keeps a missing key from raising KeyNotFoundException, so an unknown
            // setting gives the same exception type as an unknown input type.
            if (source.TryGetValue(value, out result))
                return result;
            throw new ArgumentOutOfRangeException("Invalid sensor type");
        }
    }
}
