/*
 * Deals a round of ten letters as one string, drawing each letter from a weighted table so that
 * some letters come up far more often than others. A single Random, seeded once per call from the
 * clock, feeds all ten draws. Contiguous ranges then map each draw to exactly one letter.
 */
using System;

namespace wordgame
{
    class Randletter
    {
        /// <summary>
        /// Returns a ten-character uppercase string. Every value Next can return falls in one of
        /// the ranges, so no slot is ever left empty.
        /// </summary>
        public string Generate()
        {
            //Variable declartion
            string ret_value = "";
            string[] rand_let = new string[10];
            // The seed is the clock's ticks, so rounds dealt at different times get different
            // letters. h++ passes h before it is incremented.
            int h = (int)DateTime.Now.Ticks;
            // Two calls whose Ticks cast to the same int get the same seed and so the same ten
            // letters, since equal seeds give equal Random sequences.
            Random ran = new Random(h++);
            int rndgen, i;
            string genvalue;

            for (i = 0; i < 10; i++)
            { 
                // Next(1003) yields 0 to 1002 inclusive, so a letter's chance is its range width
                // over 1003. E spans 168 to 294, which is 127 values or about 12.7 percent, while
                // Q covers only 703.
                rndgen = ran.Next(1003);
                genvalue = "";
                //Checking the ranges and assigning the letters
                if (rndgen >= 000 && rndgen < 082)
                {
                    genvalue = "A";
                }
                if (rndgen >= 082 && rndgen < 097)
                {
                    genvalue = "B";
                }
                if (rndgen >= 097 && rndgen < 125)
                {
                    genvalue = "C";
                }
                if (rndgen >= 125 && rndgen < 168)
                {
                    genvalue = "D";
                }
                if (rndgen >= 168 && rndgen < 295)
                {
                    genvalue = "E";
                }
                if (rndgen >= 295 && rndgen < 317)
                {
                    genvalue = "F";
                }
                if (rndgen >= 317 && rndgen < 337)
                {
                    genvalue = "G";
                }
                if (rndgen >= 337 && rndgen < 398)
                {
                    genvalue = "H";
                }
                if (rndgen >= 398 && rndgen < 468)
                {
                    genvalue = "I";
                }
                if (rndgen >= 468 && rndgen < 470)
                {
                    genvalue = "J";
                }
                if (rndgen >= 470 && rndgen < 478)
                {
                    genvalue = "K";
                }
                if (rndgen >= 478 && rndgen < 518)
                {
                    genvalue = "L";
                }
                if (rndgen >= 518 && rndgen < 542)
                {
                    genvalue = "M";
                }
                if (rndgen >= 542 && rndgen < 609)
                {
                    genvalue = "N";
                }
                if (rndgen >= 609 && rndgen < 684)
                {
                    genvalue = "O";
                }
                if (rndgen >= 684 && rndgen < 703)
                {
                    genvalue = "P";
                }
                if (rndgen >= 703 && rndgen < 704)
                {
                    genvalue = "Q";
                }
                if (rndgen >= 704 && rndgen < 764)
                {
                    genvalue = "R";
                }
                if (rndgen >= 764 && rndgen < 827)
                {
                    genvalue = "S";
                }
                if (rndgen >= 827 && rndgen < 918)
                {
                    genvalue = "T";
                }
                if (rndgen >= 918 && rndgen < 946)
                {
                    genvalue = "U";
                }
                if (rndgen >= 946 && rndgen < 956)
                {
                    genvalue = "V";
                }
                if (rndgen >= 956 && rndgen < 980)
                {
                    genvalue = "W";
                }
                if (rndgen >= 980 && rndgen < 982)
                {
                    genvalue = "X";
                }
                // Y takes 982 to 1001, and Z takes only 1002, the top value Next can return here.
                if (rndgen >= 982 && rndgen < 1002)
                {
                    genvalue = "Y";
                }
                if (rndgen >= 1002 && rndgen < 1004)
                {
                    genvalue = "Z";
                }
                // Letters are stored by index and joined in index order below, so position i in
                // the result is the i-th draw.
                rand_let[i] = genvalue;
            }
            ret_value = rand_let[0] + rand_let[1] + rand_let[2] + rand_let[3] + rand_let[4] + rand_let[5] + rand_let[6] + rand_let[7] + rand_let[8] + rand_let[9];
            return ret_value;
        }

    }
}
