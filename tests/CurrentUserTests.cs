/*
 * Checks that currentUser finds the Player whose Name matches and returns its level, win points,
 * flag and avatar path, from a Start.xwgd that the test writes itself. It points HOME at a fresh
 * temp folder so that, where Documents follows HOME, the real file is untouched, and afterwards it
 * restores HOME, any earlier file and the folder.
 */
using System;
using System.IO;
using wordgame;
using Xunit;

public class CurrentUserTests
{
    [Fact]
    public void ReadsTheFieldsOfTheNamedPlayer()
    {
        // On Linux, Documents is $HOME/Documents: a new HOME keeps the test away from the user's.
        string home = Environment.GetEnvironmentVariable("HOME");
        string temp = Path.Combine(Path.GetTempPath(), "dowords-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(temp, "Documents"));
        Environment.SetEnvironmentVariable("HOME", temp);
        // The same path that currentUser reads: Documents\Dowords\Start.xwgd.
        string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
        // A file already there is kept so that the finally block can write it back.
        string kept = File.Exists(path) ? File.ReadAllText(path) : null;
        try
        {
            File.WriteAllText(path,
                "<Profile>" +
                "<Player><Name>Profile1</Name><Flag>im_flag\\Australia.png</Flag><Avatar>avatar\\Avatar1.png</Avatar><Level>0</Level><Country>Australia</Country><ID>1</ID><Wp>0</Wp><TWp>0</TWp></Player>" +
                "<Player><Name>O'Brien</Name><Flag>im_flag\\Ghana.png</Flag><Avatar>avatar\\Avatar4.png</Avatar><Level>3</Level><Country>Ghana</Country><ID>2</ID><Wp>12</Wp><TWp>40</TWp></Player>" +
                "</Profile>");

            // The second Player is asked for, so a lookup that stops at the first would fail every
            // assertion below.
            currentUser user = new currentUser() { P_name = "O'Brien" };

            Assert.Equal(3, user.M_getLevel());
            Assert.Equal(12, user.M_getWp());
            Assert.Equal(40, user.M_getTWp());
            Assert.Equal("im_flag\\Ghana.png", user.M_getFlag());
            Assert.Equal("avatar\\Avatar4.png", user.M_getImage());
        }
        finally
        {
            // Where HOME doesn't place Documents (Windows), the user's own file is put back.
            if (kept == null)
                File.Delete(path);
            else
                File.WriteAllText(path, kept);
            Environment.SetEnvironmentVariable("HOME", home);
            // Deleting recursively removes the temp folder and whatever the test wrote under it.
            Directory.Delete(temp, true);
        }
    }
}
