/*
 * Combined thermocouple and CJC choices with display texts. In codes 0 to 7, each
 * dual-thermocouple member is its single member plus 3 (0 to 3, 1 to 4, 2 to 5), except remote
 * CJC, where 6 maps to 7. Codes 8 to 15 form a separate set for the D72 tab.
 */
namespace Li24HartCommandsLib {
    public enum MyCJCTypes : byte {
        [System.ComponentModel.Description("TC, No CJC")]
        TC_NO_CJC = 0,

        /// <summary>
        /// Takes 1 and the next member takes 2, counting on from TC_NO_CJC = 0; the explicit 6
        /// below does not move them.
        /// </summary>
        [System.ComponentModel.Description("TC, Internal/Remote CJC")]
        TC_INTERNAL_REMOTE_CJC,

        [System.ComponentModel.Description("TC, User CJC Value")]
        TC_USER_VALUE_CJC,

        [System.ComponentModel.Description("TC, Remote CJC")]
        TC_REMOTE_CJC = 6,

        [System.ComponentModel.Description("2x TC, No CJC")]
        TCX2_NO_CJC = 3,

        [System.ComponentModel.Description("2x TC, Internal/Remote CJC")]
        TCX2_INTERNAL_REMOTE_CJC = 4,

        [System.ComponentModel.Description("2x TC, User CJC Value")]
        TCX2_USER_VALUE_CJC = 5,

        [System.ComponentModel.Description("2x TC, Remote CJC")]
        TCX2_REMOTE_CJC = 7,

        /// <summary>
        /// The CJC as the D72 tab reports it: the device's CJC type together with its sensor
        /// connection. Values of their own, so every name above keeps its value.
        /// </summary>
        [System.ComponentModel.Description("No CJC")]
        CJC_TYPE_ALARM = 8,
        /// <summary>
        /// Unassigned members count on from 8, so this is 9, and so on through FILE_CJC = 15;
        /// inserting a member here shifts every later value. CJCTypes.CJC_TYPE_ALARM is 0 but this
        /// one is 8, so a cast between the two enums does not carry the name over.
        /// </summary>
        [System.ComponentModel.Description("Internal CJC")]
        CJC_TYPE_INTERNAL_CJC,
        [System.ComponentModel.Description("Remote CJC")]
        CJC_TYPE_REMOTE_CJC,
        [System.ComponentModel.Description("No CJC")]
        INTERNAL_CJC_FIXED_4WIRE,
        [System.ComponentModel.Description("Internal CJC")]
        INTERNAL_CJC_VAR_4WIRE,
        [System.ComponentModel.Description("Remote CJC")]
        REMOTE_CJC_EXT_4WIRE,
        [System.ComponentModel.Description("User CJC value")]
        FILE_CJC_4WIRE,
        [System.ComponentModel.Description("User CJC value")]
        FILE_CJC

    };    
}
