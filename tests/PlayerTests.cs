/*
 * Reads Adrian and Akand from the resp.xwgd in the working directory, so it depends on that file's
 * values and not on data it writes.
 */
using wordgame;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void ReadsAnOpponentFromTheShippedRespFile()
    {
        player adrian = new player() { P_name = "Adrian" };

        Assert.Equal(1, adrian.M_getLevel());
        Assert.Equal("im_flag\\England.png", adrian.M_getFlag());
        Assert.Equal("avatar\\Avatar1.png", adrian.M_getImage());
        Assert.Equal("1", adrian.M_getEd());
        // Akand stays locked in the Free Edition.
        Assert.Equal("0", new player() { P_name = "Akand" }.M_getEd());
    }
}
