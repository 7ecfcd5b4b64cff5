namespace Li24HartCommandsLib {
    /// <summary>
    /// Implicit values are 0 to 3 in declaration order, so reordering the members changes the wire
    /// values.
    /// </summary>
    public enum CJCTypes : byte {
        NoCJC = 0,
        WithCJC,
        ExternalCJC,
        RemoteCJC,

        /// <summary>
        /// Names the SIL temperature test uses for the same codes.
        /// </summary>
        Differential = NoCJC,
        Internal = WithCJC,
        External = ExternalCJC,
        Two_TCs__Two_External_CJCs = RemoteCJC,

        /// <summary>
        /// Names the D72 tab uses for the same codes.
        /// </summary>
        CJC_TYPE_ALARM = NoCJC,
        CJC_TYPE_INTERNAL_CJC = WithCJC,
        SENSOR_IS_TC2_USES_TC1 = ExternalCJC,
        CJC_TYPE_REMOTE_CJC = RemoteCJC
    };    
}
