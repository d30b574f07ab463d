/*
 * Looks up opponent details in the XML file resp.xwgd and holds application-wide settings as
 * string properties. Each player getter loads the file again and selects the Opp element whose
 * Name child equals P_name. It copies that element into its own document and returns one child's
 * text. App carries plain auto-properties, and the enums list message box buttons, results and
 * icons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Controls.Primitives;
using System.Timers;



namespace wordgame
{
    class player
    {

 private string name;
public string P_name
{
        get
    {
        return name;
    }
        set
    {
        name=value;
    }
}

/// <summary>
/// Builds an XPath string literal that is safe for any text. Null becomes '', text without
/// apostrophes is single-quoted, and text without double quotes is double-quoted. Text with both is
/// split with concat, so O'Neil" becomes concat('O',"'",'Neil"').
/// </summary>
private static string XPathLiteral(string value)
{
if (value == null) return "''";
if (!value.Contains("'")) return "'" + value + "'";
if (!value.Contains("\"")) return "\"" + value + "\"";
return "concat('" + value.Replace("'", "',\"'\",'") + "')";
}

public int M_getLevel()
{
XmlDocument doc = new XmlDocument();
// A null resolver keeps the loader from fetching external DTDs or entities that the file refers
// to.
doc.XmlResolver = null;
doc.Load("resp.xwgd");

// When no Opp matches, this returns null and the OuterXml access below throws
// NullReferenceException.
XmlNode oppNode = doc.SelectSingleNode("//Opp[Name=" + XPathLiteral(P_name) + "]");

XmlDocument oppDoc = new XmlDocument();

// The copy limits the "//Level" search to this one Opp, because on the full document it would
// return the first Level anywhere.
oppDoc.LoadXml(oppNode.OuterXml);

XmlNode node = oppDoc.SelectSingleNode("//Level");

// Throws FormatException if the text is not an integer, and NullReferenceException if the Opp has
// no Level.
return Convert.ToInt32(node.InnerText);

}

/// <summary>
/// Does the same lookup as M_getLevel but returns the Flag text unconverted.
/// </summary>
public string M_getFlag()
{
XmlDocument doc = new XmlDocument();
doc.XmlResolver = null;
doc.Load("resp.xwgd");

XmlNode oppNode = doc.SelectSingleNode("//Opp[Name=" + XPathLiteral(P_name) + "]");

XmlDocument oppDoc = new XmlDocument();

oppDoc.LoadXml(oppNode.OuterXml);

XmlNode node = oppDoc.SelectSingleNode("//Flag");

return node.InnerText;

}

/// <summary>
/// Returns the Image text as stored, with no check that it is a valid path.
/// </summary>
public string M_getImage()
{
XmlDocument doc = new XmlDocument();
doc.XmlResolver = null;
doc.Load("resp.xwgd");

XmlNode oppNode = doc.SelectSingleNode("//Opp[Name=" + XPathLiteral(P_name) + "]");

XmlDocument oppDoc = new XmlDocument();

oppDoc.LoadXml(oppNode.OuterXml);

XmlNode node = oppDoc.SelectSingleNode("//Image");

return node.InnerText;

}

/// <summary>
/// Returns the Ed text, and a missing Ed child throws as in M_getLevel.
/// </summary>
public string M_getEd()
{
XmlDocument doc = new XmlDocument();
doc.XmlResolver = null;
doc.Load("resp.xwgd");

XmlNode oppNode = doc.SelectSingleNode("//Opp[Name=" + XPathLiteral(P_name) + "]");

XmlDocument oppDoc = new XmlDocument();

oppDoc.LoadXml(oppNode.OuterXml);

XmlNode node = oppDoc.SelectSingleNode("//Ed");

return node.InnerText;

}

    }


    
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public Uri Source { get; set; }
        /// <summary>
        /// None of these properties has a default, so any property not yet set reads as null.
        /// </summary>
        public string pv_profile { set; get; }
        public string pv_opp { set; get; }
        public string pv_winningPt { set; get; }
        public string pv_timer { set; get; }
        public string pv_round { set; get; }
        public string pv_step { get; set; }
        public string pv_result { get; set; }
        public string pv_sflag { get; set; }
        public string pv_music { get; set; }
        /// <summary>
        /// The numbered slots come in groups of 16, 8, 4, 2 and 1 (1–16, 21–28, 31–34, 41–42, 51).
        /// </summary>
        public string pv_opp1 { get; set; }
        public string pv_opp2 { get; set; }
        public string pv_opp3 { get; set; }
        public string pv_opp4 { get; set; }
        public string pv_opp5 { get; set; }
        public string pv_opp6 { get; set; }
        public string pv_opp7 { get; set; }
        public string pv_opp8 { get; set; }
        public string pv_opp9 { get; set; }
        public string pv_opp10 { get; set; }
        public string pv_opp11 { get; set; }
        public string pv_opp12 { get; set; }
        public string pv_opp13 { get; set; }
        public string pv_opp14 { get; set; }
        public string pv_opp15 { get; set; }
        public string pv_opp16 { get; set; }
        public string pv_opp21 { get; set; }
        public string pv_opp22 { get; set; }
        public string pv_opp23 { get; set; }
        public string pv_opp24 { get; set; }
        public string pv_opp25 { get; set; }
        public string pv_opp26 { get; set; }
        public string pv_opp27 { get; set; }
        public string pv_opp28 { get; set; }
        public string pv_opp31 { get; set; }
        public string pv_opp32 { get; set; }
        public string pv_opp33 { get; set; }
        public string pv_opp34 { get; set; }
        public string pv_opp41 { get; set; }
        public string pv_opp42 { get; set; }
        public string pv_opp51 { get; set; }
    }
}
namespace ZenviNex.BlogSpot.WPFControls
{
    // WPF MessageBox Type Classes

    public enum WPFMessageBoxButtons
    {
        YesNo,
        YesNoCancel,
        OKCancel,
        OKClose,
        OK,
        Close
    }

    /// <summary>
    /// Ok and Close here pair with the OK and Close button sets above.
    /// </summary>
    public enum WPFMessageBoxResult
    {
        Yes,
        No,
        Ok,
        Cancel,
        Close
    }

    public enum WPFMessageBoxImage
    {
        Information,
        Question,
        Error,
        OK,
        Alert,
        Default
    }
}
