/*
 * Named report section, as returned by IDevicePlugin.GetReportSection, holding ReportElement
 * entries under a translated and a universal section name.
 */
using System.Collections.Generic;

namespace InterfacesLib
{
    /// <summary>
    /// Struktura reprezentuje sekcję raportu
    /// </summary>
    public struct ReportSection
    {
        private string sectionName;  //Nazwa sekcji raportu
        private string universalSectionName; //Szukalna nazwa sekcji raportu
        private List<ReportElement> values; //Lista wartości sekcji

        public List<ReportElement> Values { get { return values; } }

        public string SectionName { get { return sectionName; } }

        public string UniversalSectionName { get { return universalSectionName; } }

        public ReportSection(string sectionName, string universalSectionName, List<ReportElement> values)
        {
            this.values = new List<ReportElement>();
            this.universalSectionName = universalSectionName;
            this.sectionName = sectionName;
            // This replaces the list created above, so Values is the caller's own list rather than
            // a copy; edits show through both references, and a null argument leaves Values null.
            this.values = values;
        }
    }
}
