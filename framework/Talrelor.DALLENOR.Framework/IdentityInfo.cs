using System.IO;
using System.Reflection;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Describes the instrument an assembly serves: its type, file and resource names, help
    /// files and the XML types it handles. The values come from the XML resource "Identity.xml"
    /// embedded in that assembly.
    /// </summary>
    public class IdentityInfo
    {
        private readonly XmlDocument doc = new XmlDocument();
        private readonly string assemblyName;

        public IdentityInfo(Assembly assembly)
        {
            assemblyName = assembly.GetName().Name;
            using (Stream stream = assembly.GetManifestResourceStream("Identity.xml"))
            {
                if (stream != null)
                    doc.Load(stream);
                else
                    doc.LoadXml("<Identity/>");
            }
        }

        private string Value(string name)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(name);
            return node == null ? assemblyName : node.InnerText;
        }

        public string InstrumentType { get { return Value("InstrumentType"); } }
        public string FilenameRoot { get { return Value("FilenameRoot"); } }
        public string ProductRoot { get { return Value("ProductRoot"); } }
        public string EditorExtName { get { return Value("EditorExtName"); } }
        public string CoreResources { get { return Value("CoreResources"); } }
        public string Resources { get { return Value("Resources"); } }
        public string HelpFile { get { return Value("HelpFile"); } }
        public string HelpSubFile { get { return Value("HelpSubFile"); } }
        public string HelpFileAlarmPage { get { return Value("HelpFileAlarmPage"); } }
        public string HelpSubFileAlarmPage { get { return Value("HelpSubFileAlarmPage"); } }

        /// <summary>
        /// Root XML element of the given kind of document (e.g. "Method").
        /// </summary>
        public string RootElement(string kind)
        {
            return Value("RootElements/" + kind);
        }

        /// <summary>
        /// Help topic for a keyword: the HTML page of that name.
        /// </summary>
        public string HelpKeyword(string key)
        {
            return key + ".htm";
        }

        /// <summary>
        /// Finds the XML type entry whose element siblingElement holds siblingValue and returns
        /// its element wantedElement, or null.
        /// </summary>
        public string GetXmlTypeEntityBySibling(string siblingElement, string siblingValue, string wantedElement)
        {
            foreach (XmlNode type in doc.DocumentElement.SelectNodes("XmlTypes/XmlType"))
            {
                XmlNode sibling = type.SelectSingleNode(siblingElement);
                if (sibling != null && sibling.InnerText == siblingValue)
                {
                    XmlNode wanted = type.SelectSingleNode(wantedElement);
                    return wanted == null ? null : wanted.InnerText;
                }
            }
            return null;
        }
    }
}
