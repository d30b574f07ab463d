using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Linq;

namespace wordgame
{
    /// <summary>
    /// The World Cup: a knockout of 16 in 4 rounds. Round 1 plays the places pv_opp1 to pv_opp16
    /// in pairs (1 and 2, 3 and 4, ...), and the winners go to pv_opp21 to pv_opp28 for round 2,
    /// then pv_opp31 to pv_opp34, pv_opp41 and pv_opp42, and the cup's winner to pv_opp51. The
    /// player starts at place 1, so the first pair of each round is the player's match.
    /// </summary>
    public partial class Qualification : Window
    {
        public Qualification()
        {
            InitializeComponent();
            App app = (App)Application.Current;

            // NEW CUP: THE PLAYER AND 15 DIFFERENT OPPONENTS IN RANDOM ORDER
            if (app.pv_sflag == "0")
            {
                XDocument respdoc = XDocument.Load("resp.xwgd");
                Random random = new Random();
                List<string> drawn = (from Opp in respdoc.Descendants("Opp") select Opp.Element("Name").Value).OrderBy((Name) => random.Next()).Take(15).ToList();
                M_setOpp(1, app.pv_profile);
                for (int i = 2; i <= 16; i++)
                {
                    M_setOpp(i, drawn[i - 2]);
                }
                for (int round = 2; round <= 5; round++)
                {
                    for (int i = 1; i <= 32 >> round; i++)
                    {
                        M_setOpp(M_place(round, i), "");
                    }
                }
                app.pv_sflag = "1";
            }

            // BACK FROM THE PLAYER'S MATCH: FINISH THE ROUND
            int current = Convert.ToInt32(app.pv_round);
            if (app.pv_result == "1" || app.pv_result == "0")
            {
                for (int pair = 1; pair <= 16 >> current; pair++)
                {
                    string first = M_getOpp(M_place(current, 2 * pair - 1));
                    string second = M_getOpp(M_place(current, 2 * pair));
                    string winner;
                    if (pair == 1)
                        winner = app.pv_result == "1" ? first : second;
                    else
                        winner = new player() { P_name = first }.M_getLevel() >= new player() { P_name = second }.M_getLevel() ? first : second;
                    M_setOpp(M_place(current + 1, pair), winner);
                }

                if (app.pv_result == "0")
                    app.pv_step = "2";
                else if (current == 4)
                    app.pv_step = "3";
                else
                    current = current + 1;
                app.pv_round = current.ToString();
                app.pv_result = "9";
            }

            // THE ROUND'S PAIRS AND THE PLAYER'S NEXT OPPONENT
            TB_round1.Text = current == 4 ? "World Cup: Final" : "World Cup: Round " + current + " of 4";
            for (int pair = 1; pair <= 16 >> current; pair++)
            {
                LBx_pairs1.Items.Add(M_getOpp(M_place(current, 2 * pair - 1)) + " - " + M_getOpp(M_place(current, 2 * pair)));
            }

            switch (app.pv_step)
            {
                case "2":
                    TB_status1.Text = "You are out of the World Cup.";
                    BT_play1.IsEnabled = false;
                    break;
                case "3":
                    TB_status1.Text = "You have qualified! The tournament is next.";
                    BT_play1.Visibility = Visibility.Hidden;
                    BT_continue1.Visibility = Visibility.Visible;
                    break;
                default:
                    player opp = new player() { P_name = M_getOpp(M_place(current, 2)) };
                    TB_nextOpp1.Text = "Next opponent: " + opp.P_name + " (Level " + opp.M_getLevel() + ")";
                    IM_nextOpp1.Source = new BitmapImage(new Uri(opp.M_getImage(), UriKind.Relative));
                    break;
            }
        }

        /// <summary>
        /// The App field number of the i-th of the 32 >> round places of a round: 1 to 16 in
        /// round 1, 21 to 28 in round 2, and so on; round 5 holds the cup's winner at 51.
        /// </summary>
        static int M_place(int round, int i)
        {
            return round == 1 ? i : round * 10 + i;
        }

        static string M_getOpp(int place)
        {
            return (string)typeof(App).GetProperty("pv_opp" + place).GetValue(Application.Current, null);
        }

        static void M_setOpp(int place, string name)
        {
            typeof(App).GetProperty("pv_opp" + place).SetValue(Application.Current, name, null);
        }

        private void BT_play1_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).pv_opp = M_getOpp(M_place(Convert.ToInt32(((App)Application.Current).pv_round), 2));
            Window1 match = new Window1();
            match.Show();
            this.Close();
        }

        private void BT_continue1_Click(object sender, RoutedEventArgs e)
        {
            Tournoi tournoi = new Tournoi();
            tournoi.Show();
            this.Close();
        }

        private void BT_back1_Click(object sender, RoutedEventArgs e)
        {
            Start1 start = new Start1();
            start.Show();
            this.Close();
        }

        /// <summary>
        /// Appends this cup as a Game of Gm.xwgd, Name first, with every element that Start1's
        /// Load reads.
        /// </summary>
        private void BT_save1_Click(object sender, RoutedEventArgs e)
        {
            App app = (App)Application.Current;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            XmlElement gameElement = xmlDoc.CreateElement("Game");

            Action<string, string> add = (name, value) =>
            {
                XmlElement element = xmlDoc.CreateElement(name);
                element.AppendChild(xmlDoc.CreateTextNode(value));
                gameElement.AppendChild(element);
            };
            add("Name", app.pv_profile + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            add("Round", app.pv_round);
            add("Step", app.pv_step);
            add("Profile", app.pv_profile);
            add("Timer", app.pv_timer);
            add("WinPt", app.pv_winningPt);
            add("Result", app.pv_result);
            for (int round = 1; round <= 5; round++)
            {
                for (int i = 1; i <= 32 >> round; i++)
                {
                    add("Opp" + M_place(round, i), M_getOpp(M_place(round, i)));
                }
            }
            xmlDoc.DocumentElement.AppendChild(gameElement);
            xmlDoc.Save(path);
            MessageBox.Show("The World Cup is saved.", "Save", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
