using System.IO;
using System.Xml;

namespace RHTools
{
    /// <summary>
    /// Reads and writes the named values of the program's settings file (SQLConnection.config),
    /// kept as &lt;configuration&gt;&lt;connectionStrings&gt;&lt;add name="..." connectionString="..."/&gt;.
    /// </summary>
    public class XmlControl
    {
        /// <summary>The value stored under key, or "" when the file or the key is not there.</summary>
        public static string ReadConnectionString(string file, string key)
        {
            if (!File.Exists(file))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement node = Find(doc, key);
            return node == null ? "" : node.GetAttribute("connectionString");
        }

        /// <summary>Stores value under key, adding the key (and the file and its folder) if missing.</summary>
        public void AddXmlConnectionString(string file, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(file))
                doc.Load(file);
            else
            {
                string folder = Path.GetDirectoryName(file);
                if (!string.IsNullOrEmpty(folder))
                    Directory.CreateDirectory(folder);
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            }
            XmlElement root = doc.DocumentElement;
            if (root == null)
                root = (XmlElement)doc.AppendChild(doc.CreateElement("configuration"));
            XmlElement section = root["connectionStrings"];
            if (section == null)
                section = (XmlElement)root.AppendChild(doc.CreateElement("connectionStrings"));
            XmlElement node = Find(doc, key);
            if (node == null)
            {
                node = (XmlElement)section.AppendChild(doc.CreateElement("add"));
                node.SetAttribute("name", key);
            }
            node.SetAttribute("connectionString", value);
            doc.Save(file);
        }

        private static XmlElement Find(XmlDocument doc, string key)
        {
            foreach (XmlElement node in doc.SelectNodes("/configuration/connectionStrings/add"))
                if (node.GetAttribute("name") == key)
                    return node;
            return null;
        }
    }
}
