namespace LogRaport
{
    /// <summary> 
    /// Enum w którym mogą się znaleźć 3 typy logów (OK, BŁĄD, INFORMACJA, Oraz ALL pozwalający przeglądać wszystkie logi.)
    /// </summary>
    public enum TypeOfLog 
    {
        /// <summary> 
        /// Pozwala wyszukiwać wszystkie logi
        /// </summary>
        All,
        /// <summary> 
        /// Log informujący o powodzeniu jakiejś akcji.
        /// </summary>
        Ok,
        /// <summary> 
        /// Log informujący o występującym błędzie. 
        /// </summary>
        Error,
        /// <summary> 
        /// Log zawierający informację o tym co się dzieje w programie.
        /// </summary>
        Information
    }
}
