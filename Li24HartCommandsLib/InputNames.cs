namespace Li24HartCommandsLib {
    /// <summary>
    /// Values match the raw byte sent by the device.
    /// </summary>
    public enum InputNames : byte {
        [System.ComponentModel.Description("Resistance")]
        Resistance = 0,

        [System.ComponentModel.Description("Voltage")]
        Voltage = 1,

        /// <summary>
        /// Names the SIL temperature test uses for the same two inputs.
        /// </summary>
        [System.ComponentModel.Description("Resistance")]
        Temperatura = Resistance,
        [System.ComponentModel.Description("Voltage")]
        mV = Voltage
    };
}
