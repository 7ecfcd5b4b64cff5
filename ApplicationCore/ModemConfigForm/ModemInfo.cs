/*
 * Plain data holder for a modem's title, version, description and full name, set by the
 * constructor and changeable afterwards through public properties.
 */
namespace ApplicationCore.ModemConfigForm
{
    public class ModemInfo
    {
        public ModemInfo(string title, string version, string description, string fullName)
        {
            this.title = title;
            this.version = version;
            this.description = description;
            this.fullName = fullName;
        }

        public string title { get; set; }
        public string version { get; set; }
        public string description { get; set; }
        public string fullName { get; set; }
    }
}
