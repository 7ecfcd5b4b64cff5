using CommandTransactionLib;
using System;
using System.Collections.Generic;
using System.Collections;

namespace InterfacesLib
{
    /// <summary>
    /// Interfejs, który implemntować powinien każdy wtyczek obsługujący urządzenie.
    /// </summary>
    public interface IDevicePlugin : IPlugin, IAcceptable
    {
        /// <summary>
        /// Setter umożliwiający ustawienie właściciela wtyczka. 
        /// </summary>
        IDevice Device { set; }

        /// <summary>
        /// Metoda zwraca zbiór komend pozwalających odczytać ustawienia urządzenia.
        /// </summary>
        /// <returns>Kolekcja komend pozwalających odczytać ustanienia urządzenia.</returns>
        ICollection<ICommand> GetReadCommands();

        /// <summary>
        /// Metoda zwraca zbiór komend pozwalających zapisać ustawienia urządzenia.
        /// </summary>
        /// <returns>Kolekcja komend pozwalających zapisać ustanienia urządzenia.</returns>
        ICollection<ICommand> GetWriteCommands();

        /// <summary>
        /// Metoda zwraca kolekcję obiektów potomnych typu ReportElement opisujących elementy raportu. 
        /// </summary>
        /// <returns>Kolekcja elementów raportu.</returns>
        ReportSection GetReportSection();

        /// <summary>
        /// Metoda, która winna ustawiać referencję do hosta wtyczka.
        /// </summary>
        /// <param name="pluginHost">Interfejs hosta.</param>
        void SetPluginHost(IPluginHost pluginHost);

        /// <summary>
        /// Untyped proxy for the device, set and read by the host.
        /// </summary>
        Object DeviceProxy
        {
            get;
            set;
        }

        /// <summary>
        /// Raised when the plugin's data changes; IsDataValid and IsDataChanged report the
        /// resulting state.
        /// </summary>
        event EventHandler DataChanged;
        Boolean IsDataValid { get; }
        Boolean IsDataChanged { get; }
    }
}
