/*
 * Runs the game's start window. It lists player profiles from Start.xwgd and saved games from
 * Gm.xwgd, both in the Dowords folder under the user's Personal folder, and opponents from
 * resp.xwgd in the working directory, then shows details of the selected profile and opponent.
 * Choosing a mode item writes "1", "2" or "3" into LB_gameMode1, and BT_PlayStart1_Click reads it
 * to decide which window to open. Settings reach the next window through pv_ fields on the App
 * object. Profile edits and saved-game deletion rewrite the XML files directly, and they read
 * FirstChild.FirstChild as the name of a Player or Game.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.Threading;

using System.Xml.Linq;
using ZenviNex.BlogSpot.WPFControls;
using System.Xml;
using System.Collections;

namespace wordgame
{
    public partial class Start1 : Window
    {
        /// <summary>
        /// Fills the three lists, selects defaults and applies the stored timer and winning-point
        /// values. The default selections fire the matching SelectionChanged handlers, so the
        /// profile and opponent panels are filled before the window first appears.
        /// </summary>
        public Start1()
        {
            InitializeComponent();
            // background music
            int var_music = RandomNumber(1, 2);
            // Random.Next treats its upper bound as exclusive, so RandomNumber(1, 2) returns 1 and
            // the source becomes the relative URI "1.mp3".
            string var_song = string.Format("{0}.mp3", var_music.ToString().Trim());
            bgMusic.Source = new Uri(var_song, UriKind.Relative);
            // Only the exact string "off" pauses and mutes the music. Any other value, including
            // null, unmutes it and plays.
            if (((App)Application.Current).pv_music == "off")
            {
                bgMusic.Pause();
                bgMusic.IsMuted = true;
            }
            else
            {
                bgMusic.IsMuted = false;
                bgMusic.Play();
            }
            
            // LOADING XML DOCUMENT
            XDocument xdoc = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");

            // Each Player contributes its Name element. The listbox holds plain name strings, and
            // later handlers match these against the XML by string equality.
            IEnumerable<XElement> allProfile = from Player in xdoc.Descendants("Player") let ProfileName = Player.Element("Name") select ProfileName;
            foreach (XElement elements in allProfile)
            {
                LB_Allplayer1.Items.Add(elements.Value);
            }    

            // LOADING XML DOCUMENT
            XDocument gdoc = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd");

            // Saved games are listed by their Name text, which later acts as the lookup key for
            // loading and deleting a game.
            IEnumerable<XElement> allGameName = from Game in gdoc.Descendants("Game") let GmName = Game.Element("Name") select GmName;
            foreach (XElement gmName in allGameName)
            {
                LBx_savedGames1.Items.Add(gmName.Value);
            }
            
            // IN CASE OF NULL, EXIST IN XML
            string path1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd";
            string path2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd";

            // SELECTED PLAYER NAME IN PROFILE
            if (File.Exists(path1) == true)
                    {
                    XmlDocument PlayerList = new XmlDocument();
                    PlayerList.Load(path1);
                    XmlElement PlayerRoot = PlayerList.DocumentElement;
                    // PlayerRoot.FirstChild.FirstChild is the first child of the first Player,
                    // which BT_Cr_Profile1_Click writes as Name. Selecting it runs
                    // LB_Allplayer1_SelectionChanged_1 to fill the profile panel.
                    LB_Allplayer1.SelectedItem = PlayerRoot.FirstChild.FirstChild.InnerText;
                    }

            // SELECTED PLAYER NAME FOR NEW SAVED GAME
            if (File.Exists(path2) == true)
                {
                // FOR LOADING SAVED GME (PLAYER NAME)
                XmlDocument gmList = new XmlDocument();
                gmList.Load(path2);
                XmlElement gmRoot = gmList.DocumentElement;
                XmlNodeList cn = gmRoot.ChildNodes;
                int tot = cn.Count;
                // The first saved game is preselected only when the root has at least one child
                // node. With an empty root, FirstChild is null and there is nothing to select.
                if(tot >= 1)
                {
                LBx_savedGames1.SelectedItem = gmRoot.FirstChild.FirstChild.InnerText;
                }
            }

            // LOADING XML DOCUMENT
            XDocument respdoc = XDocument.Load("resp.xwgd");

            // Opponents come from resp.xwgd in the working directory, not from the Personal
            // folder, and are listed by their Name text.
            IEnumerable<XElement> allOpponent = from Opp in respdoc.Descendants("Opp") let ProfileName = Opp.Element("Name") select ProfileName;
            foreach (XElement oppName in allOpponent)
            {
                LBx_oppList1.Items.Add(oppName.Value);
            }
            
            // SELECTED DEFAULT OPPONENT FOR START GAME
            LBx_oppList1.SelectedItem = "Adrian";

            // SELECTED DEFAULT TIMER FOR START GAME
            if (Convert.ToInt32(((App)Application.Current).pv_timer) > 0)
            {
                CB_setTimer1.Text = ((App)Application.Current).pv_timer;
            }

            // SELECTED DEFAULT WIN POINT FOR START GAME
            if (Convert.ToInt32(((App)Application.Current).pv_winningPt) > 0)
            {
                CB_setWinPt1.Text = ((App)Application.Current).pv_winningPt;
            }

            LB_levelOpp1.Visibility = Visibility.Visible;
            this.KeyDown += Start1_KeyDown;
        }

        /// <summary>
        /// Pressing Escape anywhere in the window closes it.
        /// </summary>
        void Start1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        /// <summary>
        /// Wraps a value as an XPath string literal so that names containing quotes can be matched.
        /// For "it's", which has an apostrophe but no double quote, it returns "\"it's\"". For
        /// a'b"c, which has both, each apostrophe is split out, giving concat('a', "'", 'b"c').
        /// </summary>
        static string XPathLiteral(string value)
        {
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }


        private void ListBoxItem_Selected(object sender, RoutedEventArgs e)
        {

            
        }

        /// <summary>
        /// Fills the profile panel from Start.xwgd for the name selected in LB_Allplayer1. It runs
        /// on every selection change, including selections made in code by the constructor,
        /// creation and deletion.
        /// </summary>
        private void LB_Allplayer1_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            LB_Allplayer1.Items.Refresh();
            if (LB_Allplayer1.Items.Count > 0)
            {

                // SelectedItem is read without a null check, so this handler relies on a name
                // being selected whenever the list is non-empty.
                String SelectedPlayer = LB_Allplayer1.SelectedItem.ToString();

                //LOADING XML DOCUMENT
                XDocument xdoc = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");

                // Five queries each filter Player elements on a Name equal to the trimmed
                // selection and pick one child element. The loops below copy each value, so with
                // duplicate names the last match wins, and with no match the panel keeps its
                // previous values.
                IEnumerable<XElement> varAvatar = from Player in xdoc.Descendants("Player").Where((Player) => Player.Element("Name").Value.Equals(SelectedPlayer.Trim())) let ProfileName = Player.Element("Avatar") select ProfileName;
                IEnumerable<XElement> varPlayer = from Player in xdoc.Descendants("Player").Where((Player) => Player.Element("Name").Value.Equals(SelectedPlayer.Trim())) let ProfileName = Player.Element("Name") select ProfileName;
                IEnumerable<XElement> varFlag = from Player in xdoc.Descendants("Player").Where((Player) => Player.Element("Name").Value.Equals(SelectedPlayer.Trim())) let ProfileName = Player.Element("Flag") select ProfileName;
                IEnumerable<XElement> varLevel = from Player in xdoc.Descendants("Player").Where((Player) => Player.Element("Name").Value.Equals(SelectedPlayer.Trim())) let ProfileName = Player.Element("Level") select ProfileName;
                IEnumerable<XElement> varCountry = from Player in xdoc.Descendants("Player").Where((Player) => Player.Element("Name").Value.Equals(SelectedPlayer.Trim())) let ProfileName = Player.Element("Country") select ProfileName;

                // Avatar and Flag hold relative paths such as "avatar\Avatar1.png", as written by
                // BT_Cr_Profile1_Click, and each is loaded as a BitmapImage.
                foreach (XElement avatar in varAvatar)
                {
                String x = avatar.Value;
                IM_playerSelected1.Source = new BitmapImage(new Uri(x, UriKind.Relative));
                    
                }

                foreach (XElement player in varPlayer)
                {
                TB_playerName.Text = player.Value;
                }

                foreach (XElement flag in varFlag)
                {
                String x = flag.Value;
                IM_player_Flag1.Source = new BitmapImage(new Uri(x, UriKind.Relative));
                }

                foreach (XElement level in varLevel)
                {
                TB_playerLevel1.Text = level.Value;
                }

                foreach (XElement country in varCountry)
                {
                LBl_ctryName1.Content = country.Value;
                }
                
            }
        }

        

        private void Button_Click(object sender, RoutedEventArgs e)
        {
           
        }
        
        

        
       
        /// <summary>
        /// Opens the profile-creation panel and disables the create, delete and edit buttons until
        /// BT_Cr_Profile1_Click or BT_cancel1_Click re-enables them.
        /// </summary>
        private void BT_createprofile1_Click(object sender, RoutedEventArgs e)
        {
            TB_Cr_Name1.Text = "";
            // The countries are cleared and reloaded on every open, so repeated opens do not
            // duplicate entries. The avatar list is filled only while it is empty.
            CB_Cr_country1.Items.Clear();
            BT_createprofile1.IsEnabled = false;
            BT_deleteprofile1.IsEnabled = false;
            BT_editprofile1.IsEnabled = false;
            TB_Cr_Name1.Visibility = Visibility.Visible;
            TB_Cr_Name1.IsEnabled = true;

            CB_Cr_country1.Visibility = Visibility.Visible;
            LB_Cr_avatar1.Visibility = Visibility.Visible;
            BT_Cr_Profile1.Visibility = Visibility.Visible;
            BT_cancel1.Visibility = Visibility.Visible;
            im_avatar.Visibility = Visibility.Visible;
            LBl_avatar1.Visibility = Visibility.Visible;

            LBl_profile1.Visibility = Visibility.Visible;
            LBl_country.Visibility = Visibility.Visible;

            // GLOBAL SETTINGS
            XDocument xDoc = XDocument.Load("ctlist.xwgd");

            // Country ids from ctlist.xwgd fill the combo. The chosen id is later used both as the
            // stored Country and as the flag file name.
            IEnumerable<XElement> ct = from Country in xDoc.Descendants("Country") let CtName = Country.Element("id") select CtName;
            foreach (XElement ctName in ct)
            {
                CB_Cr_country1.Items.Add(ctName.Value);
            }

            // GLOBAL SETTING

            XDocument xxDoc = XDocument.Load("avatar.xwgd");
            // Avatar IDs from avatar.xwgd fill the list. LBx_selection_change1 turns the selected
            // ID into a preview image.
            IEnumerable<XElement> ctav = from Avatar in xxDoc.Descendants("Avatar") let CtName = Avatar.Element("ID") select CtName;
            if (LB_Cr_avatar1.Items.Count == 0)
            foreach (XElement ctName in ctav)
            {
                LB_Cr_avatar1.Items.Add(ctName.Value);
            }    

            
            

            // The defaults are fixed strings that must match entries in ctlist.xwgd and
            // avatar.xwgd. Setting the avatar selection also runs LBx_selection_change1, which
            // shows its preview.
            CB_Cr_country1.SelectedItem = "Australia";
            LB_Cr_avatar1.SelectedItem = "Avatar1";
          

        }

        /// <summary>
        /// Creates a new Random on each call, seeded from the clock, and returns a value from min
        /// up to max - 1, because Next excludes max. For example, RandomNumber(100, 999) yields 100
        /// to 998.
        /// </summary>
        int RandomNumber(int min, int max)
        {
            Random random = new Random();
            return random.Next(min, max);
        }
        private void BT_Cr_Profile1_Click(object sender, RoutedEventArgs e)
        {
            // ADDING A PROFILE TO XML
            string profileName = TB_Cr_Name1.Text.Trim();
            // Paths are built from the selected items: country "Australia" gives
            // "im_flag\Australia.png" and avatar "Avatar1" gives "avatar\Avatar1.png".
            // SelectedValue must be set, or ToString throws.
            string imflag = string.Format("im_flag\\{0}.png" , CB_Cr_country1.SelectedValue.ToString());
            string avatars = string.Format("avatar\\{0}.png", LB_Cr_avatar1.SelectedValue.ToString());
            string country = CB_Cr_country1.SelectedValue.ToString().Trim();
            string level = "0";
            // Level and Wp start at "0". newID below joins the year, month, day, hour, minute and
            // second as 14 zero-padded digits, then adds three random digits, 17 characters in
            // all. Two profiles created in the same second differ only in that random part.
            string tWp = "0";

            // GENERATING NEW ID

            string newID = (DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + 
                                DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") +
                              DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + 
                              RandomNumber(100, 999).ToString());

            // END GENERATING NEW ID

            bool found = false;
            // The file is read twice: this LINQ pass only checks whether the name is taken, and
            // the XmlDocument further down is the one edited and saved.
            XDocument xdoc = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");

            IEnumerable<XElement> allProfile = from Player in xdoc.Descendants("Player") let ProfileName = Player.Element("Name") select ProfileName;
            foreach (XElement elements in allProfile)
            {
                // Names are compared trimmed and lower-cased, so "Blue " and "blue" count as the
                // same profile.
                if (elements.Value.ToLower().Trim() == profileName.ToLower().Trim())
                {
                    found = true;
                }
            }

            if (found == true)
            {
                MessageBox.Show("This profile name already exist!", "Profile", MessageBoxButton.OK, MessageBoxImage.Error);

            }
            else
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");
                XmlElement root = xmlDoc.DocumentElement;

                // Child order matters. Name must come first, because the constructor, deletion and
                // this method read FirstChild.FirstChild as a profile's name.
                XmlElement playerElement = xmlDoc.CreateElement("Player");
                XmlElement nameElement = xmlDoc.CreateElement("Name");
                XmlElement imageElement = xmlDoc.CreateElement("Flag");
                XmlElement avatarElement = xmlDoc.CreateElement("Avatar");
                XmlElement levelElement = xmlDoc.CreateElement("Level");
                XmlElement countryElement = xmlDoc.CreateElement("Country");
                XmlElement IDElement = xmlDoc.CreateElement("ID");
                XmlElement wpElement = xmlDoc.CreateElement("Wp");
                XmlElement twpElement = xmlDoc.CreateElement("TWp");
               

                XmlText textnode1 = xmlDoc.CreateTextNode(profileName);
                XmlText textnode2 = xmlDoc.CreateTextNode(imflag);
                XmlText textnode3 = xmlDoc.CreateTextNode(avatars);
                XmlText textnode4 = xmlDoc.CreateTextNode("0");
                XmlText textnode5 = xmlDoc.CreateTextNode(country);
                XmlText textnode6 = xmlDoc.CreateTextNode(newID);
                XmlText textnode7 = xmlDoc.CreateTextNode(level);
                XmlText textnode8 = xmlDoc.CreateTextNode(tWp);
                
                playerElement.AppendChild(nameElement);
                playerElement.AppendChild(imageElement);
                playerElement.AppendChild(avatarElement);
                playerElement.AppendChild(levelElement);
                playerElement.AppendChild(countryElement);
                playerElement.AppendChild(IDElement);
                playerElement.AppendChild(wpElement);
                playerElement.AppendChild(twpElement);

                // textnode4 ("0") goes to Level, textnode7 (level, also "0") to Wp, and textnode8
                // to TWp, so all three counters start at "0".
                nameElement.AppendChild(textnode1);
                imageElement.AppendChild(textnode2);
                avatarElement.AppendChild(textnode3);
                levelElement.AppendChild(textnode4);
                countryElement.AppendChild(textnode5);
                IDElement.AppendChild(textnode6);
                wpElement.AppendChild(textnode7);
                twpElement.AppendChild(textnode8);
                

                // Appends the new Player after the root's last child. If the root is empty,
                // LastChild is null and InsertAfter places the node at the start, so it becomes
                // the only child.
                root.InsertAfter(playerElement, root.LastChild);

                // WORKING LIST
                LB_Allplayer1.Items.Add(profileName);


                // SAVING A PROFILE
                xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");



                // HIDE TEXT BOXES

                TB_Cr_Name1.Visibility = Visibility.Hidden;
                CB_Cr_country1.Visibility = Visibility.Hidden;
                LB_Cr_avatar1.Visibility = Visibility.Hidden;
                BT_Cr_Profile1.Visibility = Visibility.Hidden;
                BT_cancel1.Visibility = Visibility.Hidden;
                im_avatar.Visibility = Visibility.Hidden;
                LBl_avatar1.Visibility = Visibility.Hidden;
                LBl_profile1.Visibility = Visibility.Hidden;
                LBl_country.Visibility = Visibility.Hidden;
                // Re-enables the buttons that BT_createprofile1_Click disabled when the panel
                // opened.
                BT_createprofile1.IsEnabled = true;
                BT_deleteprofile1.IsEnabled = true;
                BT_editprofile1.IsEnabled = true;
                LB_Allplayer1.IsEnabled = true;
                
                // FOR DEFAULT PROFILE NEW SAVE GAME
                XmlDocument LastProfile = new XmlDocument();
                // Rereads the saved file and selects the name of its last Player, which is the
                // profile just appended. The selection handler then shows that profile's details.
                LastProfile.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");
                XmlElement latestRoot = LastProfile.DocumentElement;
                LB_Allplayer1.SelectedItem = latestRoot.LastChild.FirstChild.InnerText;

            }

        }

        /// <summary>
        /// Starts the mode chosen through LB_gameMode1, copies the chosen settings into the App's
        /// pv_ fields, then opens the next window and closes this one.
        /// </summary>
        private void BT_PlayStart1_Click(object sender, RoutedEventArgs e)
        {
            // LB_gameMode1 acts as the mode store, set by the ListBoxItem_*_Selected handlers.
            // Content other than "1", "2" or "3" matches no case, and nothing happens.
            String newGameMode = LB_gameMode1.Content.ToString().Trim();

            switch (newGameMode)
            {
                // A single game receives the profile, opponent, winning points and timer, with
                // pv_round "0", pv_result "9" and an empty pv_opp2.
                case "1": // SINGLE GAME
                    
                    //STORE THE VARIABLE
                    ((App)Application.Current).pv_profile = TB_playerName.Text;
                    ((App)Application.Current).pv_opp = TB_oppname1.Text;
                    ((App)Application.Current).pv_winningPt = CB_setWinPt1.Text;
                    ((App)Application.Current).pv_timer = CB_setTimer1.Text;
                    ((App)Application.Current).pv_round = "0";
                    ((App)Application.Current).pv_result = "9";
                    ((App)Application.Current).pv_opp2 = "";

                    // The next window is shown before Close, so there is always at least one
                    // window open during the switch.
                    Window1 single = new Window1();
                    single.Show();
                    this.Close();
                    break;
                // Qualification starts at round "1" and step "1" with pv_sflag "0". The load path
                // sets pv_sflag to "1" instead.
                case "2": // QUALIFICATION
                    //STORE THE VARIABLE
                    ((App)Application.Current).pv_profile = TB_playerName.Text;
                    ((App)Application.Current).pv_opp = TB_oppname1.Text;
                    ((App)Application.Current).pv_winningPt = CB_setWinPt1.Text;
                    ((App)Application.Current).pv_timer = CB_setTimer1.Text;
                    ((App)Application.Current).pv_round = "1";
                    ((App)Application.Current).pv_step = "1";
                    ((App)Application.Current).pv_result = "9";
                    ((App)Application.Current).pv_sflag = "0";

                    Qualification qua = new Qualification();
                    qua.Show();
                    this.Close();
                    break;
                case "3": // LOADING A GAME
                    // WHAT KIND?
                    String oppLoad = TB_oppname1.Text.Trim();

                    // Here TB_oppname1 holds the saved game's name, put there by
                    // ListBoxItem_LoadGame_Selected or LBx_savedGames1_SelectionChanged.
                    XmlDocument gmList = new XmlDocument();
                    gmList.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd");
                    // Each query picks one child of the Game whose Name equals the saved name,
                    // which XPathLiteral quotes. The path only matches Game elements under a Saved
                    // element. InnerText is read from every result without a null check, so the
                    // Game must contain Round, Step, Profile, Timer, WinPt, Result and all 31 Opp
                    // elements queried here.
                    XmlNode newRound = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Round");
                    XmlNode newStep = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Step");
                    XmlNode newProfile = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Profile");
                    XmlNode newTimer = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Timer");
                    XmlNode newWinPt = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/WinPt");
                    XmlNode newResult = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Result");
                    XmlNode newOpp1 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp1");
                    XmlNode newOpp2 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp2");
                    XmlNode newOpp3 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp3");
                    XmlNode newOpp4 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp4");
                    XmlNode newOpp5 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp5");
                    XmlNode newOpp6 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp6");
                    XmlNode newOpp7 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp7");
                    XmlNode newOpp8 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp8");
                    XmlNode newOpp9 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp9");
                    XmlNode newOpp10 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp10");
                    XmlNode newOpp11 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp11");
                    XmlNode newOpp12 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp12");
                    XmlNode newOpp13 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp13");
                    XmlNode newOpp14 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp14");
                    XmlNode newOpp15 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp15");
                    XmlNode newOpp16 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp16");
                    XmlNode newOpp21 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp21");
                    XmlNode newOpp22 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp22");
                    XmlNode newOpp23 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp23");
                    XmlNode newOpp24 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp24");
                    XmlNode newOpp25 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp25");
                    XmlNode newOpp26 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp26");
                    XmlNode newOpp27 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp27");
                    XmlNode newOpp28 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp28");
                    XmlNode newOpp31 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp31");
                    XmlNode newOpp32 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp32");
                    XmlNode newOpp33 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp33");
                    XmlNode newOpp34 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp34");
                    XmlNode newOpp41 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp41");
                    XmlNode newOpp42 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp42");
                    XmlNode newOpp51 = gmList.SelectSingleNode("//Saved/Game[Name=" + XPathLiteral(oppLoad) + "]/Opp51");

                    ((App)Application.Current).pv_round = newRound.InnerText;
                    ((App)Application.Current).pv_step = newStep.InnerText;
                    ((App)Application.Current).pv_profile = newProfile.InnerText;
                    ((App)Application.Current).pv_timer = newTimer.InnerText;
                    ((App)Application.Current).pv_winningPt = newWinPt.InnerText;
                    ((App)Application.Current).pv_result = newResult.InnerText;
                    ((App)Application.Current).pv_sflag = "1";
                    ((App)Application.Current).pv_opp1 = newOpp1.InnerText;
                    ((App)Application.Current).pv_opp2 = newOpp2.InnerText;
                    ((App)Application.Current).pv_opp3 = newOpp3.InnerText;
                    ((App)Application.Current).pv_opp4 = newOpp4.InnerText;
                    ((App)Application.Current).pv_opp5 = newOpp5.InnerText;
                    ((App)Application.Current).pv_opp6 = newOpp6.InnerText;
                    ((App)Application.Current).pv_opp7 = newOpp7.InnerText;
                    ((App)Application.Current).pv_opp8 = newOpp8.InnerText;
                    ((App)Application.Current).pv_opp9 = newOpp9.InnerText;
                    ((App)Application.Current).pv_opp10 = newOpp10.InnerText;
                    ((App)Application.Current).pv_opp11 = newOpp11.InnerText;
                    ((App)Application.Current).pv_opp12 = newOpp12.InnerText;
                    ((App)Application.Current).pv_opp13 = newOpp13.InnerText;
                    ((App)Application.Current).pv_opp14 = newOpp14.InnerText;
                    ((App)Application.Current).pv_opp15 = newOpp15.InnerText;
                    ((App)Application.Current).pv_opp16 = newOpp16.InnerText;
                    ((App)Application.Current).pv_opp21 = newOpp21.InnerText;
                    ((App)Application.Current).pv_opp22 = newOpp22.InnerText;
                    ((App)Application.Current).pv_opp23 = newOpp23.InnerText;
                    ((App)Application.Current).pv_opp24 = newOpp24.InnerText;
                    ((App)Application.Current).pv_opp25 = newOpp25.InnerText;
                    ((App)Application.Current).pv_opp26 = newOpp26.InnerText;
                    ((App)Application.Current).pv_opp27 = newOpp27.InnerText;
                    ((App)Application.Current).pv_opp28 = newOpp28.InnerText;
                    ((App)Application.Current).pv_opp31 = newOpp31.InnerText;
                    ((App)Application.Current).pv_opp32 = newOpp32.InnerText;
                    ((App)Application.Current).pv_opp33 = newOpp33.InnerText;
                    ((App)Application.Current).pv_opp34 = newOpp34.InnerText;
                    ((App)Application.Current).pv_opp41 = newOpp41.InnerText;
                    ((App)Application.Current).pv_opp42 = newOpp42.InnerText;
                    ((App)Application.Current).pv_opp51 = newOpp51.InnerText;

                    // The saved Step picks the window: "1" reopens Qualification and "3" opens
                    // Tournoi. For "2" or any other value, this window stays open and only the pv_
                    // fields have changed.
                    switch (newStep.InnerText)
                    {
                        
                        case "1":
                            Qualification quaL = new Qualification();
                            quaL.Show();
                            this.Close();
                            break;
                        case "2":

                            break;
                        case "3":

                            Tournoi comLr = new Tournoi();
                            comLr.Show();
                            this.Close();
                            break;

                    }


                    break;
            }

        }

        /// <summary>
        /// Deletes the selected profile from Start.xwgd and from the list after a yes/no
        /// confirmation.
        /// </summary>
        private void BT_deleteprofile1_Click(object sender, RoutedEventArgs e)
        {
            WPFMessageBoxResult myMsg;

            // At least one profile must remain, because the code below selects root.FirstChild
            // once the node is removed.
            if (LB_Allplayer1.Items.Count <= 1)
            {
                myMsg = WPFMessageBox.Show("WPF MessageBox", "You need to have at least 1 profile.", WPFMessageBoxButtons.OK, WPFMessageBoxImage.Alert);
            }
            else
            {
                myMsg = WPFMessageBox.Show("WPF MessageBox", "Do you really want to delete this profile?", "Confirmation", WPFMessageBoxButtons.YesNo, WPFMessageBoxImage.Question);

                if (myMsg == WPFMessageBoxResult.Yes)
                {

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");
                    XmlElement root = xmlDoc.DocumentElement;

                    // The trimmed selection must equal a Name text exactly for the XPath lookup to
                    // find the Player.
                    string selectedName = LB_Allplayer1.SelectedItem.ToString().Trim();

                    if (root.HasChildNodes)
                    {
                        // //Player searches the whole document, and RemoveChild then needs the
                        // match to be a direct child of the root.
                        XmlNode nodeToDelete = root.SelectSingleNode("//Player[Name=" + XPathLiteral(selectedName) + "]");
                        root.RemoveChild(nodeToDelete);
                        // RemoveChild has already run, so root.FirstChild is the first remaining
                        // profile. Selecting it before removing the list entry moves the selection
                        // off the deleted name and refreshes the profile panel.
                        LB_Allplayer1.SelectedItem = root.FirstChild.FirstChild.InnerText;
                        LB_Allplayer1.Items.Remove(selectedName);
                        xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");
                    }
                    else
                    {
                        LB_Allplayer1.SelectedItem = root.FirstChild.FirstChild.InnerText;
                        LB_Allplayer1.Items.Remove(selectedName);
                    }

                    LB_Allplayer1.SelectedItem = root.FirstChild.FirstChild.InnerText;
                    LB_Allplayer1.Items.Remove(selectedName);

                }
            }

        }

        /// <summary>
        /// Shows the preview for the chosen avatar. The Avatar whose ID equals the selection
        /// supplies a Path element, which is loaded as a relative image URI.
        /// </summary>
        private void LBx_selection_change1(object sender, SelectionChangedEventArgs e)
        {
            String SelectedAvatar = LB_Cr_avatar1.SelectedItem.ToString();

            //LOADING XML DOCUMENT
            XDocument xdoc = XDocument.Load("avatar.xwgd");

            // The stored profile avatar uses the "avatar\{ID}.png" form, while this preview reads
            // the separate Path element from avatar.xwgd.
            IEnumerable<XElement> varAvatar = from Avatar in xdoc.Descendants("Avatar").Where((Avatar) => Avatar.Element("ID").Value.Equals(SelectedAvatar.Trim())) let ProfileName = Avatar.Element("Path") select ProfileName;

            foreach (XElement avatar in varAvatar)
            {
                String x = avatar.Value;
                im_avatar.Source = new BitmapImage(new Uri(x, UriKind.Relative));

            }
        }

        /// <summary>
        /// Opens the same panel for editing, but shows BT_CR_edit1 in place of BT_Cr_Profile1. The
        /// panel is prefilled from the profile panel: the avatar ID comes from the current image's
        /// file name, so "avatar\Avatar1.png" gives "Avatar1".
        /// </summary>
        private void BT_editprofile1_Click(object sender, RoutedEventArgs e)
        {
            TB_Cr_Name1.Visibility = Visibility.Visible;
            // The name box stays disabled because the name is the key that BT_CR_edit1_Click uses
            // to find the Player.
            TB_Cr_Name1.IsEnabled = false;
            CB_Cr_country1.Visibility = Visibility.Visible;
            LB_Cr_avatar1.Visibility = Visibility.Visible;
            BT_CR_edit1.Visibility = Visibility.Visible;
            BT_cancel1.Visibility = Visibility.Visible;
            im_avatar.Visibility = Visibility.Visible;
            LBl_avatar1.Visibility = Visibility.Visible;
            LBl_country.Visibility = Visibility.Visible;
            BT_createprofile1.IsEnabled = false;
            BT_deleteprofile1.IsEnabled = false;
            BT_editprofile1.IsEnabled = false;
            LB_Allplayer1.IsEnabled = false;

            TB_Cr_Name1.Text = TB_playerName.Text.Trim();
            CB_Cr_country1.SelectedItem = LBl_ctryName1.Content.ToString().Trim();
            // Clearing before reloading keeps repeated opens from adding the same countries again.
            CB_Cr_country1.Items.Clear();
            // Country Selected
            XDocument xDoc = XDocument.Load("ctlist.xwgd");

            IEnumerable<XElement> ct = from Country in xDoc.Descendants("Country") let CtName = Country.Element("id") select CtName;
            foreach (XElement ctName in ct)
            {
                CB_Cr_country1.Items.Add(ctName.Value);
            }
            // Selects the profile's current country, read from the label that
            // LB_Allplayer1_SelectionChanged_1 filled.
            CB_Cr_country1.SelectedValue = LBl_ctryName1.Content.ToString().Trim();

            // Avatar Selected
            XDocument xxDoc = XDocument.Load("avatar.xwgd");
            // The avatar list is filled only while it is empty, so it never holds an ID twice.
            IEnumerable<XElement> ctav = from Avatar in xxDoc.Descendants("Avatar") let CtName = Avatar.Element("ID") select CtName;
            if (LB_Cr_avatar1.Items.Count == 0)
            foreach (XElement ctName in ctav)
            {
                LB_Cr_avatar1.Items.Add(ctName.Value);
            }    
            // The profile's own avatar, as its image shows it, so Save keeps it.
            LB_Cr_avatar1.SelectedItem = System.IO.Path.GetFileNameWithoutExtension(((BitmapImage)IM_playerSelected1.Source).UriSource.OriginalString);
        }

        /// <summary>
        /// Writes the edited country, flag and avatar into the matching Player in Start.xwgd, then
        /// reopens the start window so every list reflects the change.
        /// </summary>
        private void BT_CR_edit1_Click(object sender, RoutedEventArgs e)
        {
           
            string profileName = TB_Cr_Name1.Text.Trim();

            currentUser player = new currentUser();
            player.P_name = profileName;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");

                // All three paths need the Player to sit under a Profile element. When no Player
                // matches, node is null and the assignment below throws.
                XmlNode node = xmlDoc.SelectSingleNode("//Profile/Player[Name=" + XPathLiteral(profileName) + "]/Country");
                XmlNode node2 = xmlDoc.SelectSingleNode("//Profile/Player[Name=" + XPathLiteral(profileName) + "]/Flag");
                XmlNode node3 = xmlDoc.SelectSingleNode("//Profile/Player[Name=" + XPathLiteral(profileName) + "]/Avatar");

                node.InnerText = CB_Cr_country1.Text.Trim();
                // The flag path is rebuilt from the combo text in the same "im_flag\{country}.png"
                // form used at creation, so changing the country also changes the flag.
                node2.InnerText = string.Format("im_flag\\{0}.png", CB_Cr_country1.Text.Trim());
                node3.InnerText = string.Format("avatar\\{0}.png", LB_Cr_avatar1.SelectedValue.ToString());

                xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Start.xwgd");

                TB_Cr_Name1.Visibility = Visibility.Hidden;
                CB_Cr_country1.Visibility = Visibility.Hidden;
                LB_Cr_avatar1.Visibility = Visibility.Hidden;
                BT_Cr_Profile1.Visibility = Visibility.Hidden;
                BT_cancel1.Visibility = Visibility.Hidden;
                im_avatar.Visibility = Visibility.Hidden;
                LBl_avatar1.Visibility = Visibility.Hidden;
                LBl_profile1.Visibility = Visibility.Hidden;
                LBl_country.Visibility = Visibility.Hidden;
                BT_createprofile1.IsEnabled = true;
                BT_deleteprofile1.IsEnabled = true;
                BT_editprofile1.IsEnabled = true;
                LB_Allplayer1.IsEnabled = true;

                // A new Start1 rereads Start.xwgd and selects its first profile. The hiding above
                // only affects this window, which then closes.
                Start1 start = new Start1();
                start.Show();
                this.Close();
        }

        /// <summary>
        /// One cancel button serves both the create and edit panels, so it hides both. Countries
        /// are cleared, but avatar items stay, which is why the open handlers fill avatars only
        /// while that list is empty.
        /// </summary>
        private void BT_cancel1_Click(object sender, RoutedEventArgs e)
        {
            TB_Cr_Name1.Visibility = Visibility.Hidden;
            CB_Cr_country1.Visibility = Visibility.Hidden;
            LB_Cr_avatar1.Visibility = Visibility.Hidden;
            BT_Cr_Profile1.Visibility = Visibility.Hidden;
            BT_CR_edit1.Visibility = Visibility.Hidden;
            BT_cancel1.Visibility = Visibility.Hidden;
            im_avatar.Visibility = Visibility.Hidden;
            LBl_avatar1.Visibility = Visibility.Hidden;
            LBl_profile1.Visibility = Visibility.Hidden;
            LBl_country.Visibility = Visibility.Hidden;

            TB_Cr_Name1.Text = "";
            CB_Cr_country1.Items.Clear();
            BT_createprofile1.IsEnabled = true;
            BT_deleteprofile1.IsEnabled = true;
            BT_editprofile1.IsEnabled = true;
            LB_Allplayer1.IsEnabled = true;
        }

        /// <summary>
        /// Fills the opponent panel from the Opp element in Resp.xwgd whose Name equals the
        /// selection, using its Image, Flag, Level and Country children.
        /// </summary>
        private void LBx_oppList1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            String SelectedOpp = LBx_oppList1.SelectedItem.ToString();

            //LOADING XML DOCUMENT
            XDocument xDoc = XDocument.Load("Resp.xwgd");

            IEnumerable<XElement> varAvatar = from Opp in xDoc.Descendants("Opp").Where((Opp) => Opp.Element("Name").Value.Equals(SelectedOpp.Trim())) let ProfileName = Opp.Element("Image") select ProfileName;
            IEnumerable<XElement> varFlag = from Opp in xDoc.Descendants("Opp").Where((Opp) => Opp.Element("Name").Value.Equals(SelectedOpp.Trim())) let ProfileName = Opp.Element("Flag") select ProfileName;
            IEnumerable<XElement> varLevel = from Opp in xDoc.Descendants("Opp").Where((Opp) => Opp.Element("Name").Value.Equals(SelectedOpp.Trim())) let ProfileName = Opp.Element("Level") select ProfileName;
            IEnumerable<XElement> varCountryName = from Opp in xDoc.Descendants("Opp").Where((Opp) => Opp.Element("Name").Value.Equals(SelectedOpp.Trim())) let ProfileName = Opp.Element("Country") select ProfileName;

            // BT_PlayStart1_Click stores TB_oppname1 as pv_opp for a single game.
            TB_oppname1.Text = SelectedOpp;

            foreach (XElement avatar in varAvatar)
            {
                String x = avatar.Value;
                IM_oppSelected1.Source = new BitmapImage(new Uri(x, UriKind.Relative));

            }

            foreach (XElement pic in varFlag)
            {
                String x = pic.Value;
                IM_opp_Flag1.Source = new BitmapImage(new Uri(x, UriKind.Relative));

            }

            foreach (XElement levels in varLevel)
            {
                TB_opprLevel1.Text = levels.Value;

            }

            foreach (XElement country in varCountryName)
            {
                LBl_ctryNameOpp1.Content = country.Value;

            }
            // ANY PROFILE IN THE OPPONENT LIST FREE EDITION
            if (new player() { P_name = TB_oppname1.Text }.M_getEd() == "0")
            {
                // Reached when M_getEd, called on a player built from the opponent name, returns
                // "0". The lock image and text are shown and Play is disabled until another
                // opponent or mode is chosen.
                IM_globeStart1.Visibility = Visibility.Visible;
                IM_globeStart1.Source = new BitmapImage(new Uri("free_lock1.png", UriKind.Relative));
                TB_lockedFREE.Text = "Locked in the Free Edition";
                BT_PlayStart1.IsEnabled = false;
            }
            else
            {
                IM_globeStart1.Visibility = Visibility.Hidden;
                IM_globeStart1.Source = new BitmapImage(new Uri("globe_start.png", UriKind.Relative));
                TB_lockedFREE.Text = "";
                BT_PlayStart1.IsEnabled = true;
            }
        }

        /// <summary>
        /// Single-game mode sets LB_gameMode1 to "1", shows the opponent list and its details, and
        /// hides the saved-game controls.
        /// </summary>
        private void ListBoxItem_SingleGame_Selected(object sender, RoutedEventArgs e)
        {
            TB_select1.Text = "Select your opponent";
            BT_PlayStart1.IsEnabled = true;
            LB_gameMode1.Content = "1";
            LBx_oppList1.Visibility = Visibility.Visible;
            LB_levelOpp1.Visibility = Visibility.Visible;
            IM_opp_Flag1.Visibility = Visibility.Visible;
            TB_opprLevel1.Visibility = Visibility.Visible;
            LBl_ctryNameOpp1.Visibility = Visibility.Visible;
            // Assigning a different opponent first makes the default assignment a real change.
            // LBx_oppList1_SelectionChanged then runs again and refills TB_oppname1 and the
            // opponent images, which the World Cup and load modes overwrite.
            LBx_oppList1.SelectedItem = "Akand";
            LBx_oppList1.SelectedItem = "Adrian";
            IM_globeStart1.Visibility = Visibility.Hidden;
            LBx_savedGames1.Visibility = Visibility.Hidden;
            BT_deleteSaved1.Visibility = Visibility.Hidden;


        }

        /// <summary>
        /// World Cup mode sets LB_gameMode1 to "2" and has no opponent pick. TB_oppname1 becomes
        /// "World Cup", which case "2" copies into pv_opp. Play is enabled whatever lock state the
        /// opponent handler left.
        /// </summary>
        private void ListBoxItem_WorldCup_Selected(object sender, RoutedEventArgs e)
        {
            IM_globeStart1.Visibility = Visibility.Hidden;
            IM_globeStart1.Source = new BitmapImage(new Uri("globe_start.png", UriKind.Relative));
            TB_lockedFREE.Text = "";
            BT_PlayStart1.IsEnabled = true;
            TB_select1.Text = "";
            BT_PlayStart1.IsEnabled = true;
            LB_gameMode1.Content = "2";
            LBx_oppList1.Visibility = Visibility.Hidden;
            LB_levelOpp1.Visibility = Visibility.Hidden;

           
            LBx_savedGames1.Visibility = Visibility.Hidden;
            BT_deleteSaved1.Visibility = Visibility.Hidden;

            IM_opp_Flag1.Visibility = Visibility.Hidden;
            LBl_ctryNameOpp1.Visibility = Visibility.Hidden;
            TB_opprLevel1.Text = "";
            String imflag = "trophy.png";
            IM_oppSelected1.Source = new BitmapImage(new Uri(imflag, UriKind.Relative));
            TB_oppname1.Text = "World Cup";
            IM_globeStart1.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Load mode sets LB_gameMode1 to "3", hides the opponent controls and shows the saved-game
        /// list with its delete button.
        /// </summary>
        private void ListBoxItem_LoadGame_Selected(object sender, RoutedEventArgs e)
        {
            IM_globeStart1.Visibility = Visibility.Hidden;
            IM_globeStart1.Source = new BitmapImage(new Uri("globe_start.png", UriKind.Relative));
            TB_lockedFREE.Text = "";
            BT_PlayStart1.IsEnabled = true;

            // EXIST OR NOT
            LB_gameMode1.Content = "3";
            LBx_savedGames1.Visibility = Visibility.Visible;
            BT_deleteSaved1.Visibility = Visibility.Visible;

            LB_levelOpp1.Visibility = Visibility.Hidden;
            IM_opp_Flag1.Visibility = Visibility.Hidden;
            LBx_oppList1.Visibility = Visibility.Hidden;
            LBl_ctryNameOpp1.Visibility = Visibility.Hidden;
            IM_globeStart1.Visibility = Visibility.Hidden;
            LB_levelOpp1.Visibility = Visibility.Hidden;
            TB_opprLevel1.Visibility = Visibility.Hidden;

            
            // IN CASE OF NULL, EXIST IN XML
            string path1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd";

            // CHECKING THE CURRENT SELECTION
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path1);
            //Get the element node
            XmlElement element = xmlDoc.DocumentElement;

            XmlNodeList cn = element.ChildNodes;
            int tot = cn.Count;
            // With at least one saved game, the selected game's name becomes the load key in
            // TB_oppname1. SelectedItem is read without a null check, relying on the constructor
            // having preselected the first game.
            if (tot >= 1)
            {
                // closing or opening writing Label
                BT_PlayStart1.IsEnabled = true;
                TB_oppname1.Text = LBx_savedGames1.SelectedItem.ToString();
                TB_select1.Text = "Select the saved game";
            }
            else
            {
                // With no saved games, Play is disabled, so case "3" of BT_PlayStart1_Click cannot
                // run without a Game to read.
                TB_oppname1.Text = "No saved game";
                TB_select1.Text = "No saved game available";
                BT_deleteSaved1.Visibility = Visibility.Hidden;
                BT_PlayStart1.IsEnabled = false;
            }

            // END IN CASE OF NULL, EXIST IN XML


            IM_oppSelected1.Source = new BitmapImage(new Uri("load.png", UriKind.Relative));
                                                                                                        


        }

        /// <summary>
        /// Copies the Name of the Game matching the selection into TB_oppname1, the key used by
        /// case "3". It does nothing when Gm.xwgd is missing or its root has no child nodes. If no
        /// Game matches, TB_oppname1 keeps its previous text.
        /// </summary>
        private void LBx_savedGames1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string path1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd";
            if (File.Exists(path1))
            {

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path1);
                //Get the element node
                XmlElement element = xmlDoc.DocumentElement;

                XmlNodeList cn = element.ChildNodes;
                int tot = cn.Count;
                if (tot >= 1)
                {
                    String SelectedSavedGame = LBx_savedGames1.SelectedItem.ToString();

                    //LOADING XML DOCUMENT
                    XDocument xDoc = XDocument.Load(path1);


                    IEnumerable<XElement> varGame = from Gm in xDoc.Descendants("Game").Where((Gm) => Gm.Element("Name").Value.Equals(SelectedSavedGame.Trim())) let ProfileName = Gm.Element("Name") select ProfileName;



                        // SAVE NAME PARSE TO OPP
                        foreach (XElement game in varGame)
                        {
                            TB_oppname1.Text = game.Value;
                        }
                }
            }
        }

        /// <summary>
        /// Deletes the selected saved game from Gm.xwgd after a yes/no confirmation.
        /// </summary>
        private void BT_deleteSaved1_Click(object sender, RoutedEventArgs e)
        {
            WPFMessageBoxResult myMsg;
            myMsg = WPFMessageBox.Show("Confirmation", "Are you sure you want to delete this saved game?", WPFMessageBoxButtons.YesNo, WPFMessageBoxImage.Question);

            if (myMsg == WPFMessageBoxResult.Yes)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd");
                XmlElement root = xmlDoc.DocumentElement;

                string selectedName = LBx_savedGames1.SelectedItem.ToString().Trim();

                if (root.HasChildNodes)
                {
                    // //Game searches the whole document, and RemoveChild needs the match to be a
                    // direct child of the root. The file is saved before the list is updated.
                    XmlNode nodeToDelete = root.SelectSingleNode("//Game[Name=" + XPathLiteral(selectedName) + "]");
                    root.RemoveChild(nodeToDelete);

                    xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dowords\\Gm.xwgd");

                    XmlNodeList cn = root.ChildNodes;
                    int tot = cn.Count;
                    // If games remain, the first remaining name is selected before the deleted
                    // name leaves the list. This also updates TB_oppname1 through
                    // LBx_savedGames1_SelectionChanged.
                    if (tot >= 1)
                    {
                        LBx_savedGames1.SelectedItem = root.FirstChild.FirstChild.InnerText;
                        LBx_savedGames1.Items.Remove(selectedName);
                    }
                    else
                    {
                        // With no games left, a fresh Start1 loads the now-empty saved-game list
                        // and this window closes.
                        Start1 start = new Start1();
                        start.Show();
                        this.Close();
                    }
                }
            }
        }

        private void BT_exit1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Info opens without blocking, and this window stays open behind it.
        /// </summary>
        private void BT_info1_Click(object sender, RoutedEventArgs e)
        {
            Info info = new Info();
            info.Show();
            this.InvalidateVisual();
        }

        private void BT_brainteasers1_Click(object sender, RoutedEventArgs e)
        {
            // Hands a fixed web address to Process.Start.
            Process.Start("http://www.brainteasers.example");
        }

        /// <summary>
        /// Hands a second fixed web address to Process.Start.
        /// </summary>
        private void BT_freeComplete_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.brainteasers.example/dowords");
        }

       

    }
}
