/*
 * Startup and shutdown settings of devices share one XML document as typed values. Derived classes
 * read their values with the Get helpers, which fall back to a default when an element is missing
 * or unparsable. They write with the Store helpers, which create any missing Settings, section or
 * element nodes. The isShutdown flag picks the section, so the same element name keeps a separate
 * startup value and shutdown value. Every number is read and written with the invariant culture,
 * so a file means the same on any locale.
 */
using System.Globalization;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Base of the startup and shutdown settings of a device. The values are kept as elements of
    /// the Startup (or Shutdown) section of the shared settings document; ToString() of a derived
    /// class gives the XML sent to the server.
    /// </summary>
    public abstract class SysStartupSettings2
    {
        /// <summary>
        /// Held for derived classes; nothing in this base reads isAMT.
        /// </summary>
        protected readonly bool isAMT;
        protected readonly bool isShutdown;

        protected SysStartupSettings2(bool _isAMT, bool _isShutdown)
        {
            isAMT = _isAMT;
            isShutdown = _isShutdown;
        }

        public abstract void SetDefaults();
        public abstract void SetNanoDefaults();
        public abstract void Set(string xml);
        public abstract string ConfigName { get; }
        public abstract string Restore();
        public abstract string Store();

        /// <summary>
        /// Name of the section of the settings document that holds these values.
        /// </summary>
        protected string SectionName
        {
            // Example: with isShutdown true, the name "X" is looked up at Shutdown/X under the
            // document root.
            get { return isShutdown ? "Shutdown" : "Startup"; }
        }

        private XmlNode Find(XmlDocument doc, string name)
        {
            // An empty document has no root, so Find returns null and every getter returns its
            // default.
            return doc.DocumentElement == null ? null : doc.DocumentElement.SelectSingleNode(SectionName + "/" + name);
        }

        private XmlElement FindOrCreate(XmlDocument doc, string name)
        {
            XmlElement root = doc.DocumentElement;
            // A root named Settings is added only when the document has none; an existing root of
            // any name is kept.
            if (root == null)
                root = (XmlElement)doc.AppendChild(doc.CreateElement("Settings"));
            // The XmlElement indexer returns the first child element with that name, so an
            // existing section or element is reused and never duplicated.
            XmlElement section = root[SectionName];
            if (section == null)
                section = (XmlElement)root.AppendChild(doc.CreateElement(SectionName));
            XmlElement element = section[name];
            if (element == null)
                element = (XmlElement)section.AppendChild(doc.CreateElement(name));
            return element;
        }

        protected bool GetBoolean(XmlDocument doc, string name, bool def)
        {
            bool value;
            XmlNode node = Find(doc, name);
            // bool.TryParse ignores case after the trim, so "True " reads as true, while "1" or
            // "yes" give def.
            return node != null && bool.TryParse(node.InnerText.Trim(), out value) ? value : def;
        }

        protected int GetInt(XmlDocument doc, string name, int def)
        {
            int value;
            XmlNode node = Find(doc, name);
            // Integer style with the invariant culture: "12" gives 12, while "1,000" or "12.5"
            // fail and give def.
            return node != null && int.TryParse(node.InnerText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : def;
        }

        protected float GetFloat(XmlDocument doc, string name, float def)
        {
            float value;
            XmlNode node = Find(doc, name);
            // The invariant culture takes '.' as the decimal point: "0.5" gives 0.5, while "0,5"
            // fails and gives def.
            return node != null && float.TryParse(node.InnerText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : def;
        }

        protected void StoreBoolean(XmlDocument doc, string name, bool value)
        {
            // Written in lower case, a form that GetBoolean reads back.
            FindOrCreate(doc, name).InnerText = value ? "true" : "false";
        }

        protected void StoreInt(XmlDocument doc, string name, int value)
        {
            FindOrCreate(doc, name).InnerText = value.ToString(CultureInfo.InvariantCulture);
        }

        protected void StoreFloat(XmlDocument doc, string name, float value, int precision)
        {
            // Fixed-point with the given number of decimals: 1.5f with precision 2 is stored as
            // "1.50". The stored text is rounded to that precision.
            FindOrCreate(doc, name).InnerText = value.ToString("F" + precision, CultureInfo.InvariantCulture);
        }
    }
}
