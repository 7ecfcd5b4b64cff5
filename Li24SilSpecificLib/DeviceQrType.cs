/*
 * Lists five LI-24 device variants as short values 0 to 4, with each member's Description
 * attribute holding its display name.
 */
namespace Li24SilSpecificLib
{
    public enum DeviceQrType : short
    {
        [System.ComponentModel.Description("LI-24L")]
        Li24L = 0,

        [System.ComponentModel.Description("LI-24G")]
        Li24G = 1,

        [System.ComponentModel.Description("LI-24ALW Safety")]
        Li24Alw = 2,

        [System.ComponentModel.Description("LI-24ALW Safety (Exi)")]
        Li24AlwExi = 3,

        [System.ComponentModel.Description("LI-24ALW Safety (Exd)")]
        Li24AlwExd = 4
    }
}
