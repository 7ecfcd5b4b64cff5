/*
 * Adds setting fields to SerializeProxyDevice for XML storage; XmlSerializer writes each public
 * property as an element named after it. Entered values such as biases, wire resistances, the
 * external CJC and the custom alarm current are kept as strings, while several selections are
 * ints.
 */
using System.Xml.Serialization;
using SerializeHelper;

namespace ZaltaTor.Models
{
    public class SerializableModel : SerializeProxyDevice
    {
        /// <summary>
        /// XmlSerializer leaves out string properties that are null, so such fields are absent from
        /// the file rather than written as empty.
        /// </summary>
        [XmlElement]
        public string SelectedMeasureType { get; set; }

        [XmlElement]
        public string CustomAlarmCurrent{ get; set; }

        [XmlElement]
        public bool IsNamur { get; set; }

        [XmlElement]
        public int SelectedAlarmType { get; set; }

        /// <summary>
        /// Kept as ushort, so it holds values from 0 to 65535.
        /// </summary>
        [XmlElement]
        public ushort AlarmsMask { get; set; }

        [XmlElement]
        public string BiasChan1 { get; set; }

        [XmlElement]
        public string BiasChan2 { get; set; }

        [XmlElement]
        public string WireResCh1 { get; set; }

        [XmlElement]
        public string WireResCh2 { get; set; }

        [XmlElement]
        public string ExternalCjc { get; set; }

        [XmlElement]
        public string SelectedResistSensorType { get; set; }

        [XmlElement]
        public string SelectedVoltSensorType { get; set; }

        [XmlElement]
        public int SelectedInputType { get; set; }

        [XmlElement]
        public int SelectedVoltageInputRange { get; set; }

        [XmlElement]
        public int SelectedCjcResistanceType { get; set; }

        [XmlElement]
        public int SelectedCjcVoltageType { get; set; }

        [XmlElement]
        public string BiasUnit { get; set; }

        [XmlElement]
        public string CjcUnit { get; set; }

        [XmlElement]
        public string PressureStartText { get; set; }

        [XmlElement]
        public string PressureEndText { get; set; }

        [XmlElement]
        public string SelectedPressureUnit { get; set; }


    }
}
