using System.IO;
using System.Xml;

namespace TDSMAN.Classes
{
    /// <summary>
    /// The multi-user server members the main window's Load calls. The server file holds the
    /// allowed seat count in cum/nwla and one "en" entry per machine: its name in "ncam" and its
    /// id in "oncam", both written with J_Encode as the readers decode them.
    /// </summary>
    public sealed partial class TDSMAN
    {
        /// <summary>
        /// The multi-user activation algorithm is not in this source: no activation number is
        /// produced, so a stored multi-user code never matches and the package stays single-user.
        /// </summary>
        public string T_GenerateActivationNumberMU(string LicenseeName, string SerialNo)
        {
            return "";
        }

        // Only the package of FA year 12 calls this; what it registers is not in this source.
        public void CreateUninstallRegistry()
        {
        }

        // Creates the server file with this machine as machine 1, unless it exists already.
        public void CreateXMLFileForSERVER(string FilePath, string SerialNo, string Version, string MachineName, string EditionType)
        {
            if (File.Exists(FilePath))
                return;
            XmlDocument doc = new XmlDocument();
            XmlElement cum = doc.CreateElement("cum");
            doc.AppendChild(cum);
            AddServerNode(cum, "srl", cmnService.J_Encode(SerialNo));
            AddServerNode(cum, "ver", cmnService.J_Encode(Version));
            AddServerNode(cum, "edt", cmnService.J_Encode(EditionType));
            AddServerNode(cum, "nwla", "0");
            XmlElement en = doc.CreateElement("en");
            cum.AppendChild(en);
            AddServerNode(en, "ncam", cmnService.J_Encode(MachineName));
            AddServerNode(en, "oncam", cmnService.J_Encode("1"));
            doc.Save(FilePath);
        }

        // The text of the first element of that name, "" when the file or the element is missing.
        public string GetAllowedVersionXMLFileForSERVER(string FilePath, string NodeName)
        {
            if (!File.Exists(FilePath))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath);
            XmlNodeList nodes = doc.GetElementsByTagName(NodeName);
            return nodes.Count > 0 ? nodes[0].InnerText : "";
        }

        public void UpdateXMLFileForSERVER(string FilePath, string NodePath, string Value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath);
            XmlNode node = doc.SelectSingleNode(NodePath);
            if (node == null)
                return;
            node.InnerText = Value;
            doc.Save(FilePath);
        }

        private static void AddServerNode(XmlElement parent, string name, string value)
        {
            XmlElement node = parent.OwnerDocument.CreateElement(name);
            node.InnerText = value;
            parent.AppendChild(node);
        }
    }
}
