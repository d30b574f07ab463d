/*
 * Plays one game of rounds against the opponent named by pv_opp, for the profile named by
 * pv_profile. The constructor shows both players, hooks a one-second DispatcherTimer and opens the
 * first round. M_newRound draws letters and starts the countdown from pv_timer. The round ends
 * through M_endRound when the countdown reaches zero, OK is clicked or Enter is pressed, and
 * M_endRound either offers the next round or writes pv_result and offers to continue.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace wordgame
{
    /// <summary>
    /// One game against pv_opp, in rounds of ten letters, until someone has pv_winningPt points
    /// and the scores differ. pv_round "0" is a single game; any other round is a World Cup match.
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Reads words.txt when the window is built, so a missing file makes the constructor throw.
        /// </summary>
        Wordrule rule = new Wordrule();
        DispatcherTimer dispatcherTimer = new DispatcherTimer();
        string letters;
        /// <summary>
        /// Read once; Wordrule caps the opponent's word at oppLevel + 2 letters.
        /// </summary>
        int oppLevel;
        int secondsLeft;
        /// <summary>
        /// Both scores start at 0 and only grow, across every round of the game.
        /// </summary>
        int playerScore;
        int oppScore;

        public Window1()
        {
            InitializeComponent();

            currentUser user = new currentUser();
            user.P_name = ((App)Application.Current).pv_profile;
            TB_playerName1.Text = user.P_name;
            IM_player1.Source = new BitmapImage(new Uri(user.M_getImage(), UriKind.Relative));
            IM_playerFlag1.Source = new BitmapImage(new Uri(user.M_getFlag(), UriKind.Relative));

            player opp = new player();
            opp.P_name = ((App)Application.Current).pv_opp;
            oppLevel = opp.M_getLevel();
            TB_oppName1.Text = opp.P_name;
            TB_oppLevel1.Text = "Level " + oppLevel;
            IM_opp1.Source = new BitmapImage(new Uri(opp.M_getImage(), UriKind.Relative));
            IM_oppFlag1.Source = new BitmapImage(new Uri(opp.M_getFlag(), UriKind.Relative));

            // Subscribed once here, not per round, so restarting the timer in M_newRound never
            // adds a second handler.
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            M_newRound();
        }

        void M_newRound()
        {
            letters = new Randletter().Generate();
            TB_letters1.Text = string.Join(" ", letters.ToCharArray());
            TB_word1.Text = "";
            TB_word1.IsEnabled = true;
            BT_ok1.IsEnabled = true;
            TB_result1.Text = "";
            BT_next1.Visibility = Visibility.Hidden;
            // pv_timer is read again each round; a value of 0 or less ends the round at the first
            // tick.
            secondsLeft = Convert.ToInt32(((App)Application.Current).pv_timer);
            LB_timer1.Content = secondsLeft.ToString();
            dispatcherTimer.Start();
            TB_word1.Focus();
        }

        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            secondsLeft = secondsLeft - 1;
            LB_timer1.Content = secondsLeft.ToString();
            if (secondsLeft <= 0)
            {
                M_endRound();
            }
        }

        /// <summary>
        /// The longer counting word scores its length in points; equal lengths score for both.
        /// </summary>
        void M_endRound()
        {
            // Stopped first so that no further tick can end the same round again.
            dispatcherTimer.Stop();
            TB_word1.IsEnabled = false;
            BT_ok1.IsEnabled = false;

            // Upper-cased to match the upper-case word list: " stone " is checked as STONE.
            string word = TB_word1.Text.Trim().ToUpperInvariant();
            string refusal = rule.M_refusal(word, letters);
            string oppWord = rule.M_oppWord(letters, oppLevel);
            int playerLength = refusal == "" ? word.Length : 0;
            // Ties score for both: STONE against RATS gives 5 and 0, four letters each gives 4 and
            // 4, and a refused word against no opponent word gives 0 and 0.
            int playerPt = playerLength >= oppWord.Length ? playerLength : 0;
            int oppPt = oppWord.Length >= playerLength ? oppWord.Length : 0;
            playerScore = playerScore + playerPt;
            oppScore = oppScore + oppPt;
            TB_playerScore1.Text = playerScore.ToString();
            TB_oppScore1.Text = oppScore.ToString();

            string result = (refusal == "" ? "You: " + word : refusal) + " (+" + playerPt + " points)";
            result = result + "\n" + TB_oppName1.Text + ": " + (oppWord == "" ? "no word" : oppWord) + " (+" + oppPt + " points)";

            int winningPt = Convert.ToInt32(((App)Application.Current).pv_winningPt);
            // Reaching the target is not enough while the scores are level: with 20 to win, 22 to
            // 22 plays another round and 24 to 22 ends the game.
            if ((playerScore >= winningPt || oppScore >= winningPt) && playerScore != oppScore)
            {
                ((App)Application.Current).pv_result = playerScore > oppScore ? "1" : "0";
                result = result + "\n" + (playerScore > oppScore ? TB_playerName1.Text : TB_oppName1.Text) + " wins the game!";
                BT_continue1.Visibility = Visibility.Visible;
            }
            else
            {
                BT_next1.Visibility = Visibility.Visible;
            }
            TB_result1.Text = result;
        }

        private void BT_ok1_Click(object sender, RoutedEventArgs e)
        {
            M_endRound();
        }

        private void TB_word1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                M_endRound();
        }

        private void BT_next1_Click(object sender, RoutedEventArgs e)
        {
            M_newRound();
        }

        /// <summary>
        /// A single game goes back to a new start screen, a World Cup match to the cup.
        /// </summary>
        private void BT_continue1_Click(object sender, RoutedEventArgs e)
        {
            if (((App)Application.Current).pv_round == "0")
            {
                Start1 start = new Start1();
                start.Show();
            }
            else
            {
                // The new Qualification sees pv_result and finishes the cup round before it shows
                // it.
                Qualification qua = new Qualification();
                qua.Show();
            }
            this.Close();
        }
    }
}
