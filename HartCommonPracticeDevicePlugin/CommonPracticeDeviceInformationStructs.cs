/*
 * Pairs a HART units code or transfer function code with two strings, a description and an enum
 * description, as the items in the PV units and transfer function data sets that the view is
 * given.
 */
using HartUniversalCommandsLib;

namespace HartCommonPracticeDevicePlugin
{
    internal class UnitStruct
    {
        public UnitsCodes Code { get; set; }

        public string Description { get; set; }

        public string EnumDescription { get; set; }

        public UnitStruct(UnitsCodes code, string desc, string enumDesc)
        {
            Code = code;
            Description = desc;
            EnumDescription = enumDesc;
        }

        /// <summary>
        /// Description is looked up through the given resource manager, while EnumDescription uses
        /// the same helper without resources, so the two strings can differ for one code.
        /// </summary>
        public UnitStruct(UnitsCodes code, System.Resources.ResourceManager resources)
        {
            Code = code;
            Description = ConvertersLib.Enum.GetDescription(code, resources);
            EnumDescription = ConvertersLib.Enum.GetDescription(code);
        }
    }

    internal class TransferFuncionStruct
    {
        public TransferFunctionCodes Code { get; set; }

        public string Description { get; set; }

        public string EnumDescription { get; set; }

        public TransferFuncionStruct(TransferFunctionCodes code, string desc, string enumDesc)
        {
            Code = code;
            Description = desc;
            EnumDescription = enumDesc;
        }

        /// <summary>
        /// Fills both strings the same way as the resource-based UnitStruct constructor.
        /// </summary>
        public TransferFuncionStruct(TransferFunctionCodes code, System.Resources.ResourceManager resources)
        {
            Code = code;
            Description = ConvertersLib.Enum.GetDescription(code, resources);
            EnumDescription = ConvertersLib.Enum.GetDescription(code);
        }
    }
}
