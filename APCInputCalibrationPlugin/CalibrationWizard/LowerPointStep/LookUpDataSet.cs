/*
 * Builds the choices for the unit combo box from the HART units code enumeration, with one entry
 * for each enum value.
 */
namespace APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep
{
    /// <summary>
    /// Набор данных для view.
    /// <para>Содержит данные для заполнения combo-box'ов.</para>
    /// </summary>
    public class LookUpDataSet
    {
        public LookUpDataSet()
        {
            var unitsCodesList = new System.Collections.Generic.List<OptionName>();
            foreach (var unitsCodes in ConvertersLib.Enum.GetValues(typeof (HartUniversalCommandsLib.UnitsCodes)))
            {
                // Each option holds the value's localized description, looked up through the HART
                // command library's resource manager, rather than the raw enum name.
                unitsCodesList.Add(new OptionName(ConvertersLib.Enum.GetDescription((HartUniversalCommandsLib.UnitsCodes)unitsCodes,
                                                                                    HartUniversalCommandsLib.
                                                                                        Resource.ResourceManager)));
            }
            // ToArray copies the list, so the property holds an array that does not depend on the
            // temporary list.
            UnitsCodesValues = unitsCodesList.ToArray();
        }

        public OptionName[] UnitsCodesValues { get; set; }
    }
}
