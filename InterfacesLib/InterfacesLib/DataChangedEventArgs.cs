/*
 * Event data for a data change, carrying a settable DataValid flag.
 */
using System;

namespace InterfacesLib
{
    public class DataChangedEventArgs : EventArgs
    {
        public bool DataValid{ get; set; }
    }
}
