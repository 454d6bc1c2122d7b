/*
 * Reads and writes named lists and values in one XML file, settings.xml, under the user's
 * application data folder. Every public call loads the whole file again through Load. It then
 * finds or creates the root's child element by kind and name attribute through Find or Set. Writes
 * save the whole document back, so no state is kept between calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace ReportDesigner
{
    /// <summary>
    /// The designer's own settings (the recent files list, the last selected layout), kept in an
    /// XML file in the user's application data folder.
    /// </summary>
    public static class AppSettings
    {
        private static readonly string FileName = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ReportDesigner"), "settings.xml");

        /// <summary>
        /// The items saved under the key, in order; an empty list when there are none.
        /// </summary>
        public static ArrayList LoadList(string key)
        {
            ArrayList list = new ArrayList();
            // Only a "list" element whose name attribute equals key counts; with no file yet, Load
            // gives a bare root and the list comes back empty.
            XmlElement node = Find(Load(), "list", key);
            if (node != null)
                foreach (XmlNode item in node.SelectNodes("item"))
                    list.Add(item.InnerText);
            return list;
        }

        public static void SaveList(string key, ArrayList list)
        {
            XmlDocument doc = Load();
            XmlElement node = Set(doc, "list", key);
            // RemoveAll drops attributes as well as children, so the name is set again; saving
            // ["a","b"] over three old items leaves exactly two.
            node.RemoveAll();
            node.SetAttribute("name", key);
            foreach (object item in list)
                node.AppendChild(doc.CreateElement("item")).InnerText = Convert.ToString(item);
            Save(doc);
        }

        public static void SaveValue(string key, string value)
        {
            XmlDocument doc = Load();
            Set(doc, "value", key).InnerText = value ?? "";
            Save(doc);
        }

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(FileName))
                doc.Load(FileName);
            else
                doc.AppendChild(doc.CreateElement("settings"));
            return doc;
        }

        private static void Save(XmlDocument doc)
        {
            // The folder is created on first save.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            doc.Save(FileName);
        }

        private static XmlElement Find(XmlDocument doc, string kind, string key)
        {
            // Only direct children of the root are searched, and the first match wins if a name
            // repeats.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                if (node is XmlElement && node.Name == kind && ((XmlElement)node).GetAttribute("name") == key)
                    return (XmlElement)node;
            return null;
        }

        private static XmlElement Set(XmlDocument doc, string kind, string key)
        {
            XmlElement node = Find(doc, kind, key);
            if (node == null)
            {
                node = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(kind));
                node.SetAttribute("name", key);
            }
            return node;
        }
    }
}
