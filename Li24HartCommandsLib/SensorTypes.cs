/*
 * Byte codes choosing the linearisation curve the transmitter applies: none, a user table, a
 * resistance-thermometer curve or a thermocouple curve, each with a display text in its
 * Description attribute. Alias names share a code with a primary member, so there are fewer
 * distinct values than members.
 */
using System;

namespace Li24HartCommandsLib {
    /// <summary>
    /// Values are device codes rather than a sequence, so new entries must keep the exact byte the
    /// transmitter uses.
    /// </summary>
    public enum SensorTypes : byte {
        /// <summary>
        /// Values 0 and 1 select no linearisation or the user table; the rest are built-in sensor
        /// curves.
        /// </summary>
        [System.ComponentModel.Description("No linearisation")]
        None = 0,

        [System.ComponentModel.Description("Linearisation table")]
        UserTable = 1,

        /// <summary>
        /// Resistance sensors use codes 100 to 108 and 145 to 155 and 240 to 242, grouped by
        /// standard rather than by element.
        /// </summary>
        [System.ComponentModel.Description("Pt10 α=0.003850 (IEC 751)")]
        PT10_3850 = 100,

        /// <summary>
        /// The α=0.003916 curves take 106 to 108 for Pt10, Pt50 and Pt100, so declaration order
        /// follows the element while the values follow the standard.
        /// </summary>
        [System.ComponentModel.Description("Pt10 α=0.003916 (JIS C1604-81)")]
        PT10_3916 = 106,

        [System.ComponentModel.Description("Pt10 W100=1.3910 (GOST 6651-94)")]
        PT10_391 = 145,

        [System.ComponentModel.Description("Pt50 α=0.003850 (IEC 751)")]
        PT50_3850 = 101,

        [System.ComponentModel.Description("Pt50 α=0.003916 (JIS C1604-81)")]
        PT50_3916 = 107,

        [System.ComponentModel.Description("Pt50 W100=1.3910 (GOST 6651-94)")]
        PT50_391 = 146,

        /// <summary>
        /// The α=0.003850 curves run from 100 to 105 as Pt10, Pt50, Pt100, Pt200, Pt500 and Pt1000,
        /// so Pt100 lands on 102.
        /// </summary>
        [System.ComponentModel.Description("Pt100 α=0.003850 (IEC 751)")]
        PT100_3850 = 102,

        [System.ComponentModel.Description("Pt100 α=0.003916 (JIS C1604-81)")]
        PT100_3916 = 108,

        /// <summary>
        /// The W100=1.3910 curves take 145 to 148 for Pt10, Pt50, Pt100 and Pt500; W100 is R100/R0,
        /// so α=0.003850 would instead give 1 + 100 × 0.00385 = 1.385.
        /// </summary>
        [System.ComponentModel.Description("Pt100 W100=1.3910 (GOST 6651-94)")]
        PT100_391 = 147,

        [System.ComponentModel.Description("Pt200 α=0.003850 (IEC 751)")]
        PT200_3850 = 103,

        [System.ComponentModel.Description("Pt500 α=0.003850 (IEC 751)")]
        PT500_3850 = 104,

        [System.ComponentModel.Description("Pt500 W100=1.3910 (GOST 6651-94)")]
        PT500_391 = 148,

        [System.ComponentModel.Description("Pt1000 α=0.003850 (IEC 751)")]
        PT1000_3850 = 105,

        [System.ComponentModel.Description("Pt98 α=0.003923 (SAMA RC-4 – 1966)")]
        PT98_3923 = 240,

        [System.ComponentModel.Description("Ni100 W100=1.617 (PN-83/M-53952)")]
        Ni100 = 241,

        /// <summary>
        /// Ni100 with the same W100 text has two codes: 241 for the PN-83 curve and 155 for the
        /// GOST one.
        /// </summary>
        [System.ComponentModel.Description("Ni100 W100=1.617 (GOST 6651-94)")]
        Ni100_617G = 155,

        /// <summary>
        /// GOST copper curves: 150 and 151 are W100=1.426 for Cu50 and Cu100, 153 and 154 are
        /// 1.428; no member holds 149 or 152.
        /// </summary>
        [System.ComponentModel.Description("Cu50 W100=1.426 (GOST 6651-94)")]
        Cu50_426G = 150,

        [System.ComponentModel.Description("Cu50 W100=1.428 (GOST 6651-94)")]
        Cu50_428 = 153,

        [System.ComponentModel.Description("Cu100 W100=1.426 (PN-83/M-53952)")]
        Cu100 = 242,

        [System.ComponentModel.Description("Cu100 W100=1.426 (GOST 6651-94)")]
        Cu100_426G = 151,

        [System.ComponentModel.Description("Cu100 W100=1.428 (GOST 6651-94)")]
        Cu100_428 = 154,

        /// <summary>
        /// Thermocouple codes run from 128 to 144, with type L at 165 outside that run.
        /// </summary>
        [System.ComponentModel.Description("TC Type B (IEC 584)")]
        TC_B = 128,

        [System.ComponentModel.Description("TC Type C (ASTM E 988)")]
        TC_C = 129,

        [System.ComponentModel.Description("TC Type D (ASTM E 988)")]
        TC_D = 130,

        [System.ComponentModel.Description("TC Type E (IEC 584)")]
        TC_E = 131,

        [System.ComponentModel.Description("TC Type G (ASTM E 988)")]
        TC_G = 132,

        [System.ComponentModel.Description("TC Type J (IEC 584)")]
        TC_J = 133,

        [System.ComponentModel.Description("TC Type K (IEC 584)")]
        TC_K = 134,

        [System.ComponentModel.Description("TC Type N (IEC 584)")]
        TC_N = 135,

        [System.ComponentModel.Description("TC Type R (IEC 584)")]
        TC_R = 136,

        [System.ComponentModel.Description("TC Type S (IEC 584)")]
        TC_S = 137,

        [System.ComponentModel.Description("TC Type T (IEC 584)")]
        TC_T = 138,

        /// <summary>
        /// Declared between T (138) and U (140) but coded 165; no member holds 139, so that byte
        /// formats as the number 139.
        /// </summary>
        [System.ComponentModel.Description("TC Type L (GOST P 8.585-2001)")]
        TC_Lgost = 165,

        [System.ComponentModel.Description("TC Type U (DIN 43710)")]
        TC_U = 140,

        [System.ComponentModel.Description("TC Type Pt20/Pt40")]
        TC_PT20_PT40 = 141,

        [System.ComponentModel.Description("TC Type Ir/Ir40")]
        TC_Ir_Ir40 = 142,

        [System.ComponentModel.Description("TC Platine1 II")]
        TC_Platinel = 143,

        [System.ComponentModel.Description("TC Ni/NiMo")]
        TC_Ni_NiMo = 144,

        /// <summary>
        /// Names the calibration and SIL test plug-ins use for the same codes. Each code keeps its
        /// one text. Pt520_3850 is the curve of twice Pt100, i.e. Pt200.
        /// </summary>
        [System.ComponentModel.Description("No linearisation")]
        Linear = None,
        /// <summary>
        /// When several names share a value, Enum.ToString and Enum.GetName may return any one of
        /// them, so a code read from the device should be compared by value, not by name; a
        /// Description lookup through whichever name comes back still yields the same text.
        /// </summary>
        [System.ComponentModel.Description("No linearisation")]
        Electrical = None,
        [System.ComponentModel.Description("Linearisation table")]
        Pressure = UserTable,
        [System.ComponentModel.Description("Pt10 α=0.003850 (IEC 751)")]
        Pt10_3850 = PT10_3850,
        [System.ComponentModel.Description("Pt50 α=0.003850 (IEC 751)")]
        Pt50_3850 = PT50_3850,
        [System.ComponentModel.Description("Pt100 α=0.003850 (IEC 751)")]
        Pt100_3850 = PT100_3850,
        /// <summary>
        /// Another name for 102, the α=0.003850 Pt100 curve.
        /// </summary>
        [System.ComponentModel.Description("Pt100 α=0.003850 (IEC 751)")]
        RTD__Sensor_Type____11_ = PT100_3850,
        [System.ComponentModel.Description("Pt200 α=0.003850 (IEC 751)")]
        Pt520_3850 = PT200_3850,
        [System.ComponentModel.Description("Pt500 α=0.003850 (IEC 751)")]
        Pt500_3850 = PT500_3850,
        [System.ComponentModel.Description("Pt1000 α=0.003850 (IEC 751)")]
        Pt1000_3850 = PT1000_3850,
        /// <summary>
        /// NI100 differs from Ni100 only in case; both exist as separate names, and Enum.Parse with
        /// ignoreCase may resolve to either, giving 241 both ways.
        /// </summary>
        [System.ComponentModel.Description("Ni100 W100=1.617 (PN-83/M-53952)")]
        NI100 = Ni100,
        [System.ComponentModel.Description("Ni100 W100=1.617 (GOST 6651-94)")]
        NI100_617G = Ni100_617G,
        [System.ComponentModel.Description("Cu50 W100=1.426 (GOST 6651-94)")]
        CU50_426G = Cu50_426G,
        [System.ComponentModel.Description("Cu50 W100=1.428 (GOST 6651-94)")]
        CU50_428 = Cu50_428,
        [System.ComponentModel.Description("Cu100 W100=1.426 (PN-83/M-53952)")]
        CU100 = Cu100,
        [System.ComponentModel.Description("Cu100 W100=1.426 (GOST 6651-94)")]
        CU100_426G = Cu100_426G,
        /// <summary>
        /// Alias of 154; the highest code in the enum is 242, which fits the byte underlying type.
        /// </summary>
        [System.ComponentModel.Description("Cu100 W100=1.428 (GOST 6651-94)")]
        CU100_428 = Cu100_428
    };    
}
