namespace Li24HartCommandsLib {
    /// <summary>
    /// Members are not declared in value order: the first three take 0 to 2 implicitly, and the
    /// remote variants are 6 and 7.
    /// </summary>
    public enum MyCJCTypes : byte {
        [System.ComponentModel.Description("TC, No CJC")]
        TC_NO_CJC = 0,

        [System.ComponentModel.Description("TC, Internal/Remote CJC")]
        TC_INTERNAL_REMOTE_CJC,

        [System.ComponentModel.Description("TC, User CJC Value")]
        TC_USER_VALUE_CJC,

        /// <summary>
        /// Remote CJC is set to 6 so that it does not take 3, which is TCX2_NO_CJC.
        /// </summary>
        [System.ComponentModel.Description("TC, Remote CJC")]
        TC_REMOTE_CJC = 6,

        [System.ComponentModel.Description("2x TC, No CJC")]
        TCX2_NO_CJC = 3,

        [System.ComponentModel.Description("2x TC, Internal/Remote CJC")]
        TCX2_INTERNAL_REMOTE_CJC = 4,

        [System.ComponentModel.Description("2x TC, User CJC Value")]
        TCX2_USER_VALUE_CJC = 5,

        [System.ComponentModel.Description("2x TC, Remote CJC")]
        TCX2_REMOTE_CJC = 7

    };    
}
