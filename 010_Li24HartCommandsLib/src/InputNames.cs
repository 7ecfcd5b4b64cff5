namespace Li24HartCommandsLib {
    /// <summary>
    /// Values match the raw byte sent by the device.
    /// </summary>
    public enum InputNames : byte {
        [System.ComponentModel.Description("Resistance")]
        Resistance = 0,

        [System.ComponentModel.Description("Voltage")]
        Voltage = 1
    };
}
