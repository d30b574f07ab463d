/*
 * Looks up one player record in the profile file by name and returns a single field from it. Each
 * getter selects the first Player whose Name child matches P_name, reparses that element as its
 * own document and reads one named child. Level, Wp and TWp are converted to int, while Flag and
 * Avatar come back as text. P_name must be set before any getter runs. M_xpathLiteral quotes the
 * name so that quote characters in it can't break the query.
 */
using System;
using System.Linq;
using System.Xml;

namespace wordgame
{
    /// <summary>
    /// Reads one player's fields from Documents\Dowords\Start.xwgd, matching the Player whose Name
    /// equals P_name. Every getter reloads the file, so each call sees the current disk contents.
    /// </summary>
    class currentUser
    {
        string p_name;
        public string P_name
        {
            get { return p_name; }
            set { p_name = value; }
        }

        /// <summary>
        /// Picks a delimiter the value lacks. If the value holds both quote kinds, it splits on
        /// single quotes and rejoins the pieces with concat, so O'Brien becomes concat('O', "'",
        /// 'Brien'). Null is treated as the empty name.
        /// </summary>
        private static string M_xpathLiteral(string value)
        {
            if (value == null)
                value = "";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        public int M_getLevel()
        {
            XmlDocument doc_Gm = new XmlDocument();
            // With no resolver, Load does not fetch any external DTD or entity that the file
            // references.
            doc_Gm.XmlResolver = null;
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
            doc_Gm.Load(path);
            // If several players share the name, SelectSingleNode returns the first in document
            // order. If none matches it returns null, and the OuterXml access below throws.
            string str_xpath = "//Player[Name=" + M_xpathLiteral(P_name) + "]";
            XmlNode node_Gm = doc_Gm.SelectSingleNode(str_xpath);

            XmlDocument doc_2Gm = new XmlDocument();
            // Reparsing the player on its own makes the descendant search //Level look only inside
            // this player, not across every player in the file.
            doc_2Gm.LoadXml(node_Gm.OuterXml);
            string str_xpath2 = "//Level";
            XmlNode node_2Gm = doc_2Gm.SelectSingleNode(str_xpath2);
            // Text that isn't a whole number, including an empty Level element, makes
            // Convert.ToInt32 throw FormatException.
            int i_GmLevel = Convert.ToInt32(node_2Gm.InnerText);
            return i_GmLevel;
        }

        public int M_getWp()
        {
            XmlDocument doc_Gm = new XmlDocument();
            doc_Gm.XmlResolver = null;
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
            doc_Gm.Load(path);
            string str_xpath = "//Player[Name=" + M_xpathLiteral(P_name) + "]";
            XmlNode node_Gm = doc_Gm.SelectSingleNode(str_xpath);

            XmlDocument doc_2Gm = new XmlDocument();
            doc_2Gm.LoadXml(node_Gm.OuterXml);
            string str_xpath2 = "//Wp";
            XmlNode node_2Gm = doc_2Gm.SelectSingleNode(str_xpath2);
            // Same lookup as M_getLevel, but for Wp. A player without a Wp element leaves node_2Gm
            // null, and the InnerText access throws.
            int i_GmWp = Convert.ToInt32(node_2Gm.InnerText);
            return i_GmWp;
        }

        public int M_getTWp()
        {
            XmlDocument doc_Gm = new XmlDocument();
            doc_Gm.XmlResolver = null;
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
            doc_Gm.Load(path);
            string str_xpath = "//Player[Name=" + M_xpathLiteral(P_name) + "]";
            XmlNode node_Gm = doc_Gm.SelectSingleNode(str_xpath);

            XmlDocument doc_2Gm = new XmlDocument();
            doc_2Gm.LoadXml(node_Gm.OuterXml);
            string str_xpath2 = "//TWp";
            XmlNode node_2Gm = doc_2Gm.SelectSingleNode(str_xpath2);
            int i_GmTWp = Convert.ToInt32(node_2Gm.InnerText);
            return i_GmTWp;
        }

        public string M_getFlag()
        {
            XmlDocument doc_Gm = new XmlDocument();
            doc_Gm.XmlResolver = null;
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
            doc_Gm.Load(path);
            string str_xpath = "//Player[Name=" + M_xpathLiteral(P_name) + "]";
            XmlNode node_Gm = doc_Gm.SelectSingleNode(str_xpath);

            XmlDocument doc_2Gm = new XmlDocument();
            doc_2Gm.LoadXml(node_Gm.OuterXml);
            string str_xpath2 = "//Flag";
            XmlNode node_2Gm = doc_2Gm.SelectSingleNode(str_xpath2);
            // The flag is returned exactly as stored, with no trimming or conversion, for example
            // the default im_flag\Australia.png that welcome1 writes.
            string flag_path = node_2Gm.InnerText;
            return flag_path;
        }

        public string M_getImage()
        {
            XmlDocument doc_Gm = new XmlDocument();
            doc_Gm.XmlResolver = null;
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
            doc_Gm.Load(path);
            string str_xpath = "//Player[Name=" + M_xpathLiteral(P_name) + "]";
            XmlNode node_Gm = doc_Gm.SelectSingleNode(str_xpath);

            XmlDocument doc_2Gm = new XmlDocument();
            doc_2Gm.LoadXml(node_Gm.OuterXml);
            string str_xpath2 = "//Avatar";
            XmlNode node_2Gm = doc_2Gm.SelectSingleNode(str_xpath2);
            string img_path = node_2Gm.InnerText;
            return img_path;
        }
    }
}
