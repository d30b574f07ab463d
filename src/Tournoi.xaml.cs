/*
 * Window that opens a fixed web page from a click handler.
 */
using System.Windows;
using System.Windows.Controls;

using System.Diagnostics;

namespace wordgame
{
    /// <summary>
    /// Logique d'interaction pour Tournoi.xaml
    /// </summary>
    public partial class Tournoi : Window
    {
        public Tournoi()
        {
            this.InitializeComponent();
        }


        private void BT_freeComplete_Click(object sender, RoutedEventArgs e)
        {
            // Process.Start hands the address to the system, which opens it in the default
            // browser.
            Process.Start("http://www.gamesite.example/dowords");
        }
    }
}
