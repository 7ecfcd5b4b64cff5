/*
 * Lists flange types as one-byte codes 15 to 55, each with display text in a Description
 * attribute, plus 250 to 253 for Not used, Reserved, Unknown and Special. The names follow the
 * display text with spaces, hyphens, slashes, dots and commas turned into underscores or dropped,
 * so a name alone does not give back its text.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum FlangeType : byte
    {
        [Description("S-P acc. DIN 2512 Form N")]
        SP_acc_DIN2512FormN = 15,
        [Description("S-P acc. DIN 2526 Form E")]
        SP_acc_DIN2526FormE = 16,
        [Description("S-P acc. ANSI")]
        SP_acc_ANSI = 17,
        [Description("S-Ch acc. DIN 2526 Form B")]
        S_Ch_acc_DIN2526FromB = 18,
        [Description("S-Ch acc. ANSI")]
        S_Ch_acc_ANSI = 19,
        /// <summary>
        /// The T/T series runs from 20 to 31 as code = 20 + 3·k + s, with k = 0, 1, 2, 3 for 50,
        /// 100, 150, 200 and s = 0, 1, 2 for DIN 2512 Form N, DIN 2526 Form E and ANSI; for
        /// example, 150 with ANSI gives 20 + 6 + 2 = 28.
        /// </summary>
        [Description("S-T/T = 50 acc. DIN 2512 Form N")]
        S_T_T_50_acc_DIN2512FormN = 20,
        [Description("S-T/T = 50 acc. DIN 2526 Form E")]
        S_T_T_50_acc_DIN2526FormE = 21,
        [Description("S-T/T = 50 acc. ANSI")]
        S_T_T_50_acc_ANSI = 22,
        [Description("S-T/T = 100 acc. DIN 2512 Form N")]
        S_T_T_100_acc_DIN2512FormN = 23,
        [Description("S-T/T = 100 acc. DIN 2526 Form E")]
        S_T_T_100_acc_DIN2526FormE = 24,
        [Description("S-T/T = 100 acc. ANSI")]
        S_T_T_100_acc_ANSI = 25,
        [Description("S-T/T = 150 acc. DIN 2512 Form N")]
        S_T_T_150_acc_DIN2512FormN = 26,
        [Description("S-T/T = 150 acc. DIN 2526 Form E")]
        S_T_T_150_acc_DIN2526FormE = 27,
        [Description("S-T/T = 150 acc. ANSI")]
        S_T_T_150_acc_ANSI = 28,
        [Description("S-T/T = 200 acc. DIN 2512 Form N")]
        S_T_T_200_acc_DIN2512FormN = 29,
        [Description("S-T/T = 200 acc. DIN 2526 Form E")]
        S_T_T_200_acc_DIN2526FormE = 30,
        [Description("S-T/T = 200 acc. ANSI")]
        S_T_T_200_acc_ANSI = 31,
        /// <summary>
        /// Codes 32 and 33 carry the same display text, so that text alone cannot tell them apart
        /// when mapping back to a code.
        /// </summary>
        [Description("S-TK-P")]
        S_TK_P = 32,
        [Description("S-TK-P")]
        S_TK_P2 = 33,
        [Description("S-Comp")]
        S_Comp = 34,
        [Description("S-CompCh")]
        S_CompCh = 35,
        [Description("S-Mazut")]
        S_Mazut = 36,
        [Description("S-Clamp")]
        S_Clamp = 37,
        [Description("S-DIN")]
        S_DIN = 38,
        [Description("S-SMS-38")]
        S_SMS_38 = 39,
        [Description("S-SMS-50")]
        S_SMS_50 = 40,
        [Description("S-SMSG-38")]
        S_SMSG_38 = 41,
        [Description("S-SMSG-50")]
        S_SMSG_50 = 42,
        [Description("S-Homogenizer")]
        S_Homogenizer = 43,
        [Description("S-Varivent")]
        S_Varivent = 44,
        [Description("S-Level 25")]
        S_Level_25 = 45,
        [Description("S-Level 50")]
        S_Level_50 = 46,
        [Description("S-DRD")]
        S_DRD = 47,
        [Description("S-CG1")]
        S_CG1 = 48,
        [Description("S-CGS1")]
        S_CGS1 = 49,
        /// <summary>
        /// The 1\" in this text is an escaped quote inside the string; the name drops the quote and
        /// keeps only _1.
        /// </summary>
        [Description("S-CGS1 1\"")]
        S_CGS1_1 = 50,
        [Description("S-M 48 x 3")]
        S_M48x3 = 51,
        [Description("P-Bitum")]
        P_Bitum = 52,
        [Description("S-RCM 30 x 2")]
        S_RCM30x2 = 53,
        [Description("S-RCM 30 x 1,5")]
        S_RCM30x1_5 = 54,
        [Description("S-RCG 1")]
        S_RCG1 = 55,
        [Description("Not used")]
        Not_used = 250,
        [Description("Reserved")]
        Reserved = 251,
        [Description("Unknown")]
        Unknown = 252,
        [Description("Special")]
        Special = 253
    }
}
