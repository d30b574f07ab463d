using System;
using System.IO;

namespace wordgame
{
    /// <summary>
    /// The word rules of a round, on the word list words.txt (one upper-case word a line) read
    /// from the working directory.
    /// </summary>
    class Wordrule
    {
        string[] words = File.ReadAllLines("words.txt");

        /// <summary>
        /// Returns "" when the word counts, else why it doesn't. A word counts when the list holds
        /// it and the letters make it, each letter used no more often than it was drawn.
        /// </summary>
        public string M_refusal(string word, string letters)
        {
            if (word == "")
                return "No word was given.";
            if (!M_madeFrom(word, letters))
                return word + " is not made from the letters.";
            if (Array.IndexOf(words, word) < 0)
                return word + " is not in the word list.";
            return "";
        }

        /// <summary>
        /// The opponent's word: the longest word of the list that the letters make, of at most
        /// level + 2 letters; "" when there is none.
        /// </summary>
        public string M_oppWord(string letters, int level)
        {
            string best = "";
            foreach (string word in words)
            {
                if (word.Length > best.Length && word.Length <= level + 2 && M_madeFrom(word, letters))
                    best = word;
            }
            return best;
        }

        static bool M_madeFrom(string word, string letters)
        {
            string left = letters;
            foreach (char letter in word)
            {
                int i = left.IndexOf(letter);
                if (i < 0)
                    return false;
                left = left.Remove(i, 1);
            }
            return true;
        }
    }
}
