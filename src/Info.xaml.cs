/*
 * Shows an about window with the running assembly's version, plus a button that opens a web page
 * and then closes the window.
 */
namespace wordgame
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;

    public partial class Info : Window
    {
        public Info()
        {
            InitializeComponent();
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string about = "Version " + version.Major + "." + version.Minor + "." + version.Build + "";
            TB_version1.Text = about;
        }
        
        private void BT_link1_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.puzzlehome.example");
            this.Close();
        }
    }
}
