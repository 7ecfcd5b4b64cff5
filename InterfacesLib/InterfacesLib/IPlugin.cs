using System;
using System.Collections.Generic;

namespace InterfacesLib
{
    /// <summary>
    /// Interfejs, który winien implementować każdy wtyczek.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Metoda zbiera i formatuje wartości wtyczka i umieszcza w wynikowym słowniku
        /// </summary>
        /// <returns>Sformatowany słownik zawierający stany wtyczka.</returns>
        Dictionary<String,String> SaveConfig();

        /// <summary>
        /// Metoda rozpakowuje sformatowany słownik do postaci zmiennych stanu wtyczka
        /// </summary>
        /// <param name="dValues">Słownik z wartościami wtyczka</param>
        void LoadConfig( Dictionary<String,String> dValues );

        /// <summary>
        /// Nazwa wtyczka
        /// </summary>
        String Name { get; }

        /// <summary>
        /// Interface użytkownika obsługujący wtyczek
        /// </summary>
        Object Gui { get; }
    }
}
