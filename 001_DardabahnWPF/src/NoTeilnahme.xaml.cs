/*
 * Read-only window that shows the rows returned by tec.ReadAllNoTeilnahme for one event id. The
 * grid is filled once in the constructor and again whenever Anzeigen is called.
 */
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System.Windows;
using System.Windows.Controls;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for NoTeilnahme.xaml
    /// </summary>
    public partial class NoTeilnahme : Window
    {
        IO_Controller ioc;
        int VeranstaltungId;
        public NoTeilnahme(IO_Controller ioc, int VeranstaltungId)
        {
            InitializeComponent();
            this.ioc = ioc;
            this.VeranstaltungId = VeranstaltungId;
            Anzeigen();
        }
        public void Anzeigen()
        {
            KeineTeilnahmeDG.ItemsSource = ioc.tec.ReadAllNoTeilnahme(VeranstaltungId);
        }
    }
}
