/*
 * Checks only the length of ten and that each letter lies from A to Z, so repeats pass.
 */
using System.Linq;
using wordgame;
using Xunit;

public class RandletterTests
{
    [Fact]
    public void GenerateGivesTenLettersFromAToZ()
    {
        string letters = new Randletter().Generate();

        Assert.Equal(10, letters.Length);
        Assert.All(letters, letter => Assert.InRange(letter, 'A', 'Z'));
    }
}
