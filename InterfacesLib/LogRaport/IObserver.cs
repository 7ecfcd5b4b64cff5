namespace LogRaport
{
    /// <summary>
    /// Interface observatora zbierającego logi.
    /// </summary>
    public interface IObserver
    {
        /// <summary>
        /// Metoda update powiadamia observatora, aby dodał do swojej bazy przesłany log.
        /// </summary>
        /// <param name="typeOfLog">Typ dodawanego logu.</param>
        /// <param name="information">Informacja dodawanego logu.</param>
        /// <param name="description">Dodatkowy opis dodawanego logu.</param>
        void Update(TypeOfLog typeOfLog, string information, string description);
    }
}
