using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System.Windows;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for NoTeilnahme.xaml
    /// </summary>
    public partial class NoTeilnahme : Window
    {
        /// <summary>
        /// Ein Fenster, welches verwendet wird um ein Team auszuwählen, welches bei einer Veranstaltung
        /// noch nicht mitspielt aber bei einem anderen Rennen schon anwesend war
        /// </summary>
        public NoTeilnahme()
        {
            // The listBox exists only after InitializeComponent, so Anzeigen has to run after it.
            InitializeComponent();
            Anzeigen();
        }
        public void Anzeigen()
        {
            TeilnahmeController te = new TeilnahmeController();
            // Reads the static MainWindow.VeranstaltungId, which must be set before this window is
            // opened.
            this.listBox.ItemsSource = te.ReadAllNoTeilnahme(MainWindow.VeranstaltungId);
        }
    }
}
