namespace APCInputCalibrationPlugin.CalibrationWizard.EndStep
{
    /// <summary>
    /// View for the final wizard step; values are set as ready-made strings, so formatting happens
    /// before they reach the view.
    /// </summary>
    public interface IEndView
    {
        #region Properties
        /// <summary>
        /// Задаёт значение калибровочной константы для нижнего значения.
        /// </summary>
        string LowerPointValue { set; }


        /// <summary>
        /// Установка единицы измерения для калибровочной константы нижнего значения в строку.
        /// </summary>
        string LowerPointUnitCode { set; }


        /// <summary>
        /// Устанавливает значение калибровочной константы для верхнего значения
        /// </summary>
        string UpperPointValue { set; }


        /// <summary>
        /// Устанавливает единицу измерения для калибровочной константы верхнего значения в строку
        /// </summary>
        string UpperPointUnitCode { set; }
        #endregion


        #region Events
        /// <summary>
        /// Raised when the view loads, so its presenter can read the results and fill the fields.
        /// </summary>
        event System.EventHandler OnLoad;
        #endregion
    }
}
