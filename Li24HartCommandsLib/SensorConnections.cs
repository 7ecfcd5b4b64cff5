/*
 * Sensor wiring codes 0 to 4, with display texts. Codes 0 to 2 are one sensor on 2, 3 or 4 wires,
 * and codes 3 to 4 are two sensors on 2 or 3 wires each. Every later member is an alias for one of
 * these five values.
 */
namespace Li24HartCommandsLib {
    public enum SensorConnections : byte {
        [System.ComponentModel.Description("2 wire")]
        _2_Wire = 0,

        [System.ComponentModel.Description("3 wire")]
        _3_Wire = 1,

        [System.ComponentModel.Description("4 wire")]
        _4_Wire = 2,

        [System.ComponentModel.Description("2 x 2 wire")]
        _2x2_Wire = 3,

        [System.ComponentModel.Description("2 x 3 wire")]
        _2x3_Wire = 4,

        /// <summary>
        /// Names the SIL temperature test and the input calibration use for the same codes.
        /// </summary>
        [System.ComponentModel.Description("2 wire")]
        twoWire10 = _2_Wire,
        /// <summary>
        /// Because aliases share values, GetNames lists 16 names for the 5 codes, and ToString on a
        /// code may return any alias; the matching Description keeps the display text the same.
        /// </summary>
        [System.ComponentModel.Description("3 wire")]
        threeWire11 = _3_Wire,
        [System.ComponentModel.Description("4 wire")]
        fourWire12 = _4_Wire,
        [System.ComponentModel.Description("4 wire")]
        Four_Wires = _4_Wire,
        [System.ComponentModel.Description("2 x 2 wire")]
        twoDifferentialSensors13 = _2x2_Wire,
        [System.ComponentModel.Description("2 x 2 wire")]
        SensorConnectionAnd2WireSensorSV2 = _2x2_Wire,
        [System.ComponentModel.Description("2 x 3 wire")]
        twoDifferentialSensors321 = _2x3_Wire,
        [System.ComponentModel.Description("2 x 3 wire")]
        SensorConnectionOr4WireSensorSV1 = _2x3_Wire,
        /// <summary>
        /// Names the D72 tab uses for the 4-wire connection.
        /// </summary>
        [System.ComponentModel.Description("4 wire")]
        SENSOR_RTD_CONNECTION_4WIRE = _4_Wire,
        /// <summary>
        /// _4_Wire now has six names. A switch can use only one of them per value, since the
        /// compiler rejects two case labels with equal values.
        /// </summary>
        [System.ComponentModel.Description("4 wire")]
        SENSOR_CONNECTION_4_WIRE_AMPLIFIED_VOLT = _4_Wire,
        [System.ComponentModel.Description("4 wire")]
        SENSOR_CONNECTION_4_WIRE_AMPLIFIED_AMP = _4_Wire
    }; // End of SensorConnections enum
}
