/*
 * Shows a start-up splash that prepares the profile folder and decides whether the player can go
 * straight on. If Start.xwgd already parses, the window opens Start1 and closes itself during
 * construction. Otherwise the file writers start a one-second DispatcherTimer that counts up on a
 * label and a progress bar. The Continue button appears once the bar reaches 15 and leads to the
 * same startgame step.
 */
namespace wordgame
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.IO;
    using System.Xml.Linq;
    using System.Security.Cryptography;
    using System.Windows.Threading;
    using System.Windows.Media.Animation;

    public partial class welcome1 : Window
    {
        /// <summary>
        /// Ensures Documents\Dowords holds a parsable Start.xwgd and Gm.xwgd. Any file that is
        /// missing or fails to parse is rewritten with defaults.
        /// </summary>
        public welcome1()
        { 
            InitializeComponent();
            string path = string.Format("{0}\\Dowords", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (Directory.Exists(path))
            {
                // Set only when Start.xwgd exists and loads. A rewritten or newly created file
                // therefore always goes through the timer and the Continue button.
                bool parsed = false;
                string str1_flname = string.Format("{0}\\Dowords\\Start.xwgd", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                if (File.Exists(str1_flname))
                {
                    try
                    {
                        // Load() is the method to open an XML document from disk.
                       XDocument.Load(str1_flname);

                       // startgame runs after the Gm.xwgd check below and outside this try, so
                       // an error in the main window doesn't overwrite Start.xwgd.
                       parsed = true;
                    }
                    catch (Exception)
                    {
                        // Absorb any load exception. If there is a problem, we just
                        // replace the file.
                        CreateStartFile();
                    }
                }
                else
                {
                    CreateStartFile();
                }
                string str3_flname = string.Format("{0}\\Dowords\\Gm.xwgd", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                if (File.Exists(str3_flname))
                {
                    // The loaded document is discarded; the load only tests whether Gm.xwgd
                    // parses.
                    try
                    {
                        // Load() is the method to open an XML document from disk.
                        XDocument.Load(str3_flname);
                    }
                    catch (Exception)
                    {
                        // Absorb any load exception. If there is a problem, we just
                        // replace the file.
                        CreateGmFile();
                    }
                }
                else
                {
                    CreateGmFile();
                }
                // Gm.xwgd has already been checked or rewritten by this point, so Start1 opens
                // only after both files are in place.
                if (parsed)
                {
                    startgame();
                }
            }
            else
            {
                // A new folder gets both default files but no immediate start, so the player waits
                // for the Continue button.
                Directory.CreateDirectory(path);
                CreateStartFile();
                CreateGmFile();
            }
        }

       private void CreateStartFile()
        {
            string str2_flname = string.Format("{0}\\Dowords\\Start.xwgd", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // StreamWriter on an existing path replaces its contents. The using block closes the
            // file so it is complete before any later read.
            using (StreamWriter newFile1 = new StreamWriter(str2_flname))
            {
                newFile1.WriteLine("<Profile>");
                newFile1.WriteLine("<Player>");
                newFile1.WriteLine("<Name>Profile1</Name>");
                newFile1.WriteLine("<Flag>im_flag\\Australia.png</Flag>");
                newFile1.WriteLine("<Avatar>avatar\\Avatar1.png</Avatar>");
                newFile1.WriteLine("<Level>0</Level>");
                newFile1.WriteLine("<Country>Australia</Country>");
                newFile1.WriteLine("<ID>1</ID>");
                newFile1.WriteLine("<Wp>0</Wp>");
                newFile1.WriteLine("<TWp>0</TWp>");
                newFile1.WriteLine("</Player>");
                newFile1.WriteLine("</Profile>");

            }
            // Each call starts its own timer and hooks its own stop on Closed, so every timer ends
            // when this window closes, including the close done by startgame.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // The label holds the counter as text, starting at 0, and the tick handler parses it
            // back each second.
            LB_timer1.Content = "0";
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            dispatcherTimer.Start();
            this.Closed += delegate { dispatcherTimer.Stop(); };
        }

       private void CreateGmFile()
       {
           string str4_flname = string.Format("{0}\\Dowords\\Gm.xwgd", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
           using (StreamWriter newFile1 = new StreamWriter(str4_flname))
           {
               // Writes an empty Saved root, a minimal document that XDocument.Load accepts on the
               // next start.
               newFile1.WriteLine("<Saved>");
               newFile1.WriteLine("</Saved>");

           }
           DispatcherTimer dispatcherTimer = new DispatcherTimer();
           dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
           LB_timer1.Content = "0";
           dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
           dispatcherTimer.Start();
           this.Closed += delegate { dispatcherTimer.Stop(); };
       }
        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
          // The bar shows the count from before this tick. On the first tick it gets 0 and the
          // label gets 1, so the bar reaches 15 on the sixteenth tick.
          progressBar1.Value = Convert.ToInt32(LB_timer1.Content);

          LB_timer1.Content = (Convert.ToInt32(LB_timer1.Content) + 1).ToString();

          // Nothing hides the button again or stops the count, so the button stays visible while
          // the timer keeps ticking.
          if (progressBar1.Value == 15)
          {
              BT_continue1.Visibility = Visibility.Visible; 
          }
        }

        private void startgame()
        {
            Start1 initiate1 = new Start1();
            initiate1.Show();
            this.Close();
        }

        private void BT_continue1_Click(object sender, RoutedEventArgs e)
        {
            startgame();
        }
    }
}
