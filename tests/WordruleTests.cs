/*
 * Runs Wordrule on the fixed letters TEARSNOLID against the words.txt in the working directory.
 */
using System.IO;
using System.Linq;
using wordgame;
using Xunit;

public class WordruleTests
{
    const string Letters = "TEARSNOLID";

    [Fact]
    public void AWordCountsWhenListedAndMadeFromTheLetters()
    {
        Wordrule rule = new Wordrule();

        Assert.Equal("", rule.M_refusal("STONE", Letters));
        Assert.Equal("No word was given.", rule.M_refusal("", Letters));
        // One T is drawn, two are used.
        Assert.Equal("TOTAL is not made from the letters.", rule.M_refusal("TOTAL", Letters));
        // TAROLINES is made from the letters, so this refusal comes from the word-list check.
        Assert.Equal("TAROLINES is not in the word list.", rule.M_refusal("TAROLINES", Letters));
    }

    [Fact]
    public void TheOpponentPlaysTheLongestWordItsLevelAllows()
    {
        Wordrule rule = new Wordrule();

        string word = rule.M_oppWord(Letters, 3);

        Assert.Equal("", rule.M_refusal(word, Letters));
        // Level 3 caps the word at 3 + 2 = 5 letters.
        Assert.InRange(word.Length, 2, 5);
        // Every listed word longer than the answer yet within the cap must be refused, which shows
        // that the answer is the longest allowed.
        Assert.All(File.ReadAllLines("words.txt").Where(listed => listed.Length > word.Length && listed.Length <= 5), listed => Assert.NotEqual("", rule.M_refusal(listed, Letters)));
    }
}
