/*
 * Keeps the application's settings in one XML document: it is read from a Raport2 folder under the
 * user's application-data directory, or a default tree is built in memory when no file exists.
 * Typed getters and setters read and write the value attributes of add elements under AppSettings,
 * and plugins store their own key/value pairs under Plugins. A change-tracking flag is set by
 * document events, and Save writes the file only when that flag is set. Nothing is written until
 * Save is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using InterfacesLib;
using Raport2;

namespace Configuration
{
    public class Config : IDisposable
    {
        /// <summary>
        /// The path is built with a backslash separator, so the folder sits directly under the
        /// per-user application-data directory.
        /// </summary>
        readonly static private string ConfigFolderName =
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Raport2";

        readonly static private string ConfigFileName = ConfigFolderName + @"\RaportConfig.xml";

        /// <summary>
        /// Set only by doc_NodeChanged and cleared only by Save; it decides whether Save writes
        /// anything.
        /// </summary>
        private bool changed = false;
        private XmlDocument doc = new XmlDocument();

        public Config()
        {
            // Load runs before the handlers are attached, so reading the file or building the
            // defaults does not mark the document as changed.
            Load();
            doc.NodeChanged += new XmlNodeChangedEventHandler(doc_NodeChanged);
            doc.NodeInserted += new XmlNodeChangedEventHandler(doc_NodeChanged);
        }

        void doc_NodeChanged(object sender, XmlNodeChangedEventArgs e)
        {
            // The flag only ever goes from false to true here. Writing the same text back to an
            // attribute leaves it false, because the old and new values are equal. An inserted
            // node has a different old and new parent, so it marks the document as changed.
            changed = changed || (e.NewValue != e.OldValue || e.NewParent != e.OldParent);
        }

        private void Load()
        {
            // When the file is missing, the defaults stay in memory only, and with nothing marked
            // changed, Save will not create the file.
            if (!System.IO.File.Exists(ConfigFileName))
            {
                CreateConfigXml();
                return;
            }

            doc.Load(ConfigFileName);
        }

        /// <summary>
        /// Builds the default tree: a configuration root holding AppSettings with six add entries,
        /// plus an empty Plugins element. The three flags default to "False" and language defaults
        /// to "en-US".
        /// </summary>
        private void CreateConfigXml()
        {
            XmlNode dek = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(dek);
            
            XmlElement configuration = doc.CreateElement("configuration");
            doc.AppendChild(configuration);

            XmlElement appSettings = doc.CreateElement("AppSettings");
            configuration.AppendChild(appSettings);

            XmlElement newElem = doc.CreateElement("add");
            newElem.SetAttribute("key", "current_modem");
            newElem.SetAttribute("value", "");
            appSettings.AppendChild(newElem);

            XmlElement newElem2 = doc.CreateElement("add");
            newElem2.SetAttribute("key", "protocol");
            newElem2.SetAttribute("value", "");
            appSettings.AppendChild(newElem2);

            XmlElement newElem3 = doc.CreateElement("add");
            newElem3.SetAttribute("key", "autoActualization");
            newElem3.SetAttribute("value", "False");
            appSettings.AppendChild(newElem3);

            XmlElement newElem4 = doc.CreateElement("add");
            newElem4.SetAttribute("key", "logViewerEnabled");
            newElem4.SetAttribute("value", "False");
            appSettings.AppendChild(newElem4);

            XmlElement newElem5 = doc.CreateElement("add");
            newElem5.SetAttribute("key", "logToFileEnabled");
            newElem5.SetAttribute("value", "False");
            appSettings.AppendChild(newElem5);

            XmlElement newElem6 = doc.CreateElement("add");
            newElem6.SetAttribute("key", "language");
            newElem6.SetAttribute("value", "en-US");
            appSettings.AppendChild(newElem6);


            XmlElement plugins = doc.CreateElement("Plugins");
            configuration.AppendChild(plugins);
        }

        public string GetCurrentModem()
        {
            // If the entry or its value attribute is missing, the empty string is returned.
            string current_modem = "";
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='current_modem']");
            if (el != null && el.HasAttribute("value"))
            {
                current_modem = el.Attributes["value"].Value;
            }
            return current_modem;
        }

        public string GetProtocol()
        {
            string protocol = "";
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='protocol']");
            if (el != null && el.HasAttribute("value"))
            {
                protocol = el.Attributes["value"].Value;
            }
            return protocol;
        }

        public bool GetAutoActualization()
        {
            bool value = false;
            object settingsValue = GetSettingsValue("autoActualization");
            if (settingsValue != null)
                Raport2.Boolean.TryParse(settingsValue.ToString(), out value);
            return value;
        }

        public bool GetLogViewerEnabled()
        {
            bool value = false;
            object settingsValue = GetSettingsValue("logViewerEnabled");
            if (settingsValue != null)
                Raport2.Boolean.TryParse(settingsValue.ToString(), out value);
            return value;
        }

        public bool GetLogToFileEnabled()
        {
            bool value = false;
            object settingsValue = GetSettingsValue("logToFileEnabled");
            if (settingsValue != null)
                Raport2.Boolean.TryParse(settingsValue.ToString(), out value);
            return value;
        }

        public string GetLanguage()
        {
            // Falls back to "en-US", the same default that CreateConfigXml writes.
            string language = "en-US";
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='language']");
            if (el != null && el.HasAttribute("value"))
            {
                language = el.Attributes["value"].Value;
            }
            return language;
        }

       

        private Object GetSettingsValue(string propertyName)
        {
            Object value = null;
            // The key is spliced into the XPath text, so it must not contain a single quote.
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='" + propertyName + "']");
            if (el != null && el.HasAttribute("value"))
            {
                value = el.Attributes["value"].Value;
            }
            return value;
        }
        
        public void SavePluginProperties(IPlugin plugin)
        {
            if (plugin == null)
                return;

            XmlNode plugins = doc.SelectSingleNode("//Plugins");
            XmlElement pluginElement = null;
            if (plugins != null)
            {
                // A new Plugin element is created only when none with this name exists. It records
                // both the plugin's Name and its ToString() text.
                pluginElement = (XmlElement)plugins.SelectSingleNode(
                    String.Format("//Plugins//Plugin[@name='{0}']", plugin.Name));
                if (pluginElement == null)
                {
                    pluginElement = doc.CreateElement("Plugin");
                    pluginElement.SetAttribute("name", plugin.Name);
                    pluginElement.SetAttribute("pluginName", plugin.ToString());
                    plugins.AppendChild(pluginElement);
                }
            }

            // A null dictionary from the plugin is treated as empty, so the plugin element is
            // still created but gets no entries.
            Dictionary<String, String> data = plugin.SaveConfig();
            if (data == null)
                data = new Dictionary<string, string>();

            foreach (KeyValuePair<string, string> item in data)
            {
                // The query begins with //, so it searches from the document root, not from
                // pluginElement. The plugin name in the path is what limits the match to this
                // plugin. For example, the key "port" on plugin "A" matches only A's
                // add[@key='port'].
                XmlElement propertyElem = (XmlElement)pluginElement.SelectSingleNode(
                    String.Format("//Plugins//Plugin[@name='{0}']//add[@key = '{1}']", plugin.Name, item.Key));
                if (propertyElem == null)
                {
                    XmlElement newElem = doc.CreateElement("add");
                    newElem.SetAttribute("key", item.Key);
                    newElem.SetAttribute("value", item.Value);
                    pluginElement.AppendChild(newElem);
                }
                else
                {
                    // Existing keys are updated in place, so each key appears at most once under a
                    // plugin.
                    propertyElem.SetAttribute("value", item.Value);
                }
            }
            Console.WriteLine("Saved configuration for " + plugin.ToString());
        }

        public void SetModem(string current_modem)
        {
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='current_modem']");
            if (el != null)
            {
                el.Attributes["value"].Value = current_modem;
            }
        }

        public void SetGenericDevice(string generic_device)
        {
            // The default tree has no generic_device entry, so this does nothing unless the loaded
            // file contains one.
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='generic_device']");
            if (el != null && el.HasAttribute("value"))
            {
                el.Attributes["value"].Value = generic_device;
            }
        }

        public void SetProtocol(string protocol)
        {
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='protocol']");
            if (el != null && el.HasAttribute("value"))
            {
                el.Attributes["value"].Value = protocol;
            }
        }

        public void SetLanguage(string language)
        {
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='language']");
            if (el != null && el.HasAttribute("value"))
            {
                el.Attributes["value"].Value = language;
            }
        }

        public void SetAutoActualization(bool value)
        {
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='autoActualization']");
            if (el != null && el.HasAttribute("value"))
            {
                // bool.ToString() writes "True" or "False", matching the defaults written by
                // CreateConfigXml.
                el.Attributes["value"].Value = value.ToString();
            }
        }

        public void SetLogViewerEnabled(bool value)
        {
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='logViewerEnabled']");
            if (el != null && el.HasAttribute("value"))
            {
                el.Attributes["value"].Value = value.ToString();
            }
        }

        public void SetLogToFileEnabled(bool value)
        {
            XmlElement el = (XmlElement)doc.SelectSingleNode("//AppSettings//add[@key='logToFileEnabled']");
            if (el != null && el.HasAttribute("value"))
            {
                el.Attributes["value"].Value = value.ToString();
            }
        }
        
        public void LoadPluginProperties(IPlugin plugin)
        {
            if (plugin == null)
                return;

            // A plugin with no saved element still receives an empty dictionary, so LoadConfig is
            // always called.
            Dictionary<String, String> data = new Dictionary<String, String>();
            XmlElement el = (XmlElement)doc.SelectSingleNode(
                String.Format("//Plugins//Plugin[@name='{0}']", plugin.Name));
            if (el != null)
            {
                foreach (XmlNode l in el.ChildNodes)
                    data.Add(l.Attributes["key"].Value, l.Attributes["value"].Value);
            }
            plugin.LoadConfig(data);
            Console.WriteLine("Loaded configuration for " + plugin.ToString());
        }

        public void Save()
        {
            if (changed)
            {
                try
                {
                    // Creates the Raport2 folder on the first save, because the file cannot be
                    // written into a folder that does not exist.
                    if (!Directory.Exists(ConfigFolderName))
                    {
                        Directory.CreateDirectory(ConfigFolderName);
                    }
                    doc.Save(ConfigFileName);
                }
                catch (Exception)
                {
                };
                // The flag is cleared even if the write threw, so a later Save writes again only
                // after another edit.
                changed = false;
            }
        }

        /// <summary>
        /// Holds no resources of its own and does not save. Callers must call Save to persist their
        /// edits.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
