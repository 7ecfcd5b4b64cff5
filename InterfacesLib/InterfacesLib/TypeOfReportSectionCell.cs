using System;

namespace InterfacesLib
{
    /// <summary>
    /// Enum reprezentuje znaczenie komórki ( Nazwa[UniversalString] vs Wartość ).
    /// </summary>
    public enum TypeOfReportSectionCell
    {
        /// <summary>
        /// Marks a cell that holds a name rather than a value.
        /// </summary>
        Header,
    };
}
