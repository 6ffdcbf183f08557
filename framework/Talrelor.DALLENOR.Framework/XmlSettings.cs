using System;
using System.IO;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Read access to a settings XML file.
    /// </summary>
    public class XmlSettings : IDisposable
    {
        private readonly XmlDocument doc = new XmlDocument();

        public XmlSettings(string path)
        {
            if (File.Exists(path))
                doc.Load(path);
        }

        /// <summary>
        /// Text of the node at xpath, or def when there is none.
        /// </summary>
        public string GetSetting(string xpath, string def)
        {
            XmlNode node = doc.DocumentElement == null ? null : doc.SelectSingleNode(xpath);
            return node == null ? def : node.InnerText;
        }

        public void Dispose()
        {
        }
    }
}
