using CommandTransactionLib;
using System;
using System.Collections.Generic;

namespace InterfacesLib
{
    /// <summary>
    /// Interfejs który winien implemntować ten wtyczek, który potrafi zidentyfikować urządzenie
    /// </summary>
    public interface IDeviceIdentificationPlugin
    {
        /// <summary>
        /// Metoda zwraca zbiór komend identyfikujących urządzenie.
        /// </summary>
        /// <param name="addresses">Tablica adresów lub null jeżeli wtyczek nie rozumie adresacji.</param>
        /// <returns>Zbiór komend.</returns>
        IList<ICommand> GetIdentificationCommands(Int32[] addresses);

        /// <summary>
        /// Metoda zwraca zbiór komend identyfikujących urządzenie.
        /// </summary>
        /// <param name="availablePlugins">Tablica typów dostępnych wtyczek.</param>
        /// <returns>Zbiór komend.</returns>
        IList<ICommand> GetIdentificationCommands(Type[] availablePlugins);

        /// <summary>
        /// Metoda zwraca true w przypadku rozszerzenia, false w przypadku standardu.
        /// </summary>
        /// <param name="plugin">Typ wtyczki</param>
        /// <returns></returns>
        Boolean IsExtensionPlugin(Type plugin);

        /// <summary>
        /// Właściwość odnosi się do urządzenia obsługiwanego przez wtyczek.
        /// </summary>
        IDevice Device { get; }

        /// <summary>
        /// Short and long forms of the identified device's status text.
        /// </summary>
        String GetShortDeviceStatus();

        String GetLongDeviceStatus();

        /// <summary>
        /// Both take an untyped proxy view keeper; check it with Verify before passing it to
        /// CreateDevice.
        /// </summary>
        bool Verify(Object proxyViewKeeper);
        IDevice CreateDevice(Object proxyViewKeeper);
    }
}
