/*
 * Loads the three data files from the working directory and checks that every flag and avatar path
 * they name exists, that at least 15 opponents exist for the cup's draw, and that the names other
 * code relies on are present.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

public class DataTests
{
    static bool Shipped(string relative)
    {
        // Backslashes in the data become the platform separator: im_flag\Ghana.png is looked for
        // as im_flag/Ghana.png on Linux.
        return File.Exists(relative.Replace('\\', Path.DirectorySeparatorChar));
    }

    [Fact]
    public void EveryFileThatTheDataNamesIsShipped()
    {
        XDocument resp = XDocument.Load("resp.xwgd");
        XDocument countries = XDocument.Load("ctlist.xwgd");
        XDocument avatars = XDocument.Load("avatar.xwgd");

        // The World Cup draws 15 different opponents.
        Assert.True(resp.Descendants("Opp").Count() >= 15);
        Assert.All(resp.Descendants("Opp"), opp => Assert.True(Shipped(opp.Element("Flag").Value) && Shipped(opp.Element("Image").Value), opp.Element("Name").Value));
        // A country's flag path is built from its id, so Australia must ship
        // im_flag\Australia.png.
        Assert.All(countries.Descendants("Country"), country => Assert.True(Shipped("im_flag\\" + country.Element("id").Value + ".png"), country.Element("id").Value));
        Assert.All(avatars.Descendants("Avatar"), avatar => Assert.True(Shipped(avatar.Element("Path").Value), avatar.Element("ID").Value));

        // Start1 and the default profile name these.
        Assert.Contains("Adrian", resp.Descendants("Name").Select(name => name.Value));
        Assert.Contains("Akand", resp.Descendants("Name").Select(name => name.Value));
        Assert.Contains("Australia", countries.Descendants("id").Select(id => id.Value));
        Assert.Contains("Avatar1", avatars.Descendants("ID").Select(id => id.Value));
    }
}
