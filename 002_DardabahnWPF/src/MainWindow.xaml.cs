/*
 * Main window that fills the team and event selection boxes from the database and opens the other
 * windows. UpdateData runs once in the constructor after InitializeComponent, because the boxes it
 * fills exist only after that call. The event chosen in dataBox reaches the NoTeilnahme window
 * through the static VeranstaltungId field. That field must be set before the window is created,
 * because its constructor reads it.
 */
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Die in dataBox gewählte Veranstaltung, welche NoTeilnahme liest
        /// </summary>
        public static int VeranstaltungId;
        /// <summary>
        /// UpdateData replaces both lists with new lists from the controllers.
        /// </summary>
        private List<ShortTeam> teamList = new List<ShortTeam>();
        private List<ShortVeranstaltung> veranstaltungList = new List<ShortVeranstaltung>();

        /// <summary>
        /// Standart Mainwindow Constructor
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            UpdateData();
        }

        private void Button_Team_Click(object sender, RoutedEventArgs e)
        {
            // Show opens a non-modal window, and each click creates a new instance.
            new Team_Fenster().Show();
        }

        private void Button_Veranstaltung_Click(object sender, RoutedEventArgs e)
        {
            new Veranstaltung_Fenster().Show();
        }

        private void Button_Rennen_Click(object sender, RoutedEventArgs e)
        {
            new Rennen_Fenster().Show();
        }

        private void Button_NoTeilnahme_Click(object sender, RoutedEventArgs e)
        {
            if (dataBox.SelectedItem != null)
            {
                // The items come from veranstaltungList, so the cast yields a ShortVeranstaltung.
                VeranstaltungId = (dataBox.SelectedItem as ShortVeranstaltung).VeranstaltungsId;
                new NoTeilnahme().Show();
            }
            else
            {
                MessageBox.Show("Bitte Wähle eine Veranstaltung aus!");
            }
        }

        /// <summary>
        /// Aktualisiert die Team- und Veranstaltungslisten der Auswahlboxen
        /// </summary>
        public void UpdateData()
        {
            teamList.Clear();
            TeamController teamController = new TeamController();
            teamList = teamController.ReadAllkurz();
            // Clearing ItemsSource before assigning the new list detaches the previous list from
            // the box.
            teamBox.ItemsSource = null;
            teamBox.ItemsSource = teamList;
            // An empty team list leaves no selection; otherwise the first team is preselected.
            // dataBox gets no preselection, so an event must be picked before the NoTeilnahme
            // button opens its window.
            if (teamList.Count == 0)
                teamBox.SelectedIndex = -1;
            else
                teamBox.SelectedIndex = 0;
            veranstaltungList.Clear();
            VeranstaltungController con = new VeranstaltungController();
            veranstaltungList = con.ReadAllkurz();
            dataBox.ItemsSource = null;
            dataBox.ItemsSource = veranstaltungList;
        }
    }
}
