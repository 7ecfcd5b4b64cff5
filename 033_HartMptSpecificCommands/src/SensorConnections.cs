namespace Hart.MptSpecific.Commands {
    /// <summary>
    /// Values 3 and 4 describe two sensors, each wired with two or three wires.
    /// </summary>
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
        _2x3_Wire = 4
    }; // End of SensorConnections enum
}
