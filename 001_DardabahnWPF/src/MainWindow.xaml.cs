/*
 * Main window that lists teams and events and opens the child windows. All data goes through one
 * IO_Controller created in the constructor: its tc member serves teams, its vc member serves
 * events, and the controller is passed on to every child window. Each team button turns the
 * selected grid row into a Team, hands it to tc, and then calls UpdateData to reload the grid and
 * both combo boxes. Each child window is kept in a field, so a second click closes the open one
 * before showing a fresh one.
 */
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared with every child window opened from here, so they all work against the same
        /// controller.
        /// </summary>
        private IO_Controller ioc;
        /// <summary>
        /// Each field holds the one open instance of its child window. It is null until the
        /// window's button is first clicked and is replaced on every later click.
        /// </summary>
        private Team_Fenster TeamAuswahl = null;
        private Veranstaltung_Fenster VeranstaltungVerwaltung = null;
        private Rennen_Fenster RennenAuswertung = null;

        public MainWindow()
        {
            InitializeComponent();
            ioc = new IO_Controller();
            // UpdateData needs both the controls from InitializeComponent and the controller, so
            // it runs last.
            UpdateData();
        }

        private void Button_Create_Team_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Teams.SelectedItem != null)
                {
                    // The grid is bound to ReadAllkurz in UpdateData, so its rows are ShortTeam
                    // items.
                    ShortTeam selectedTeam = DataGrid_Teams.SelectedItem as ShortTeam;
                    // Only the name is taken from the row, and the id is passed as 0; what
                    // tc.Create does with that id is decided inside the controller.
                    Team team = new Team(0, selectedTeam.Name);
                    ioc.tc.Create(team);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Team ausgewählt!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Update_Team_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Teams.SelectedItem != null)
                {
                    ShortTeam selectedTeam = DataGrid_Teams.SelectedItem as ShortTeam;
                    // Update and Delete rebuild the Team from the row's own TeamId, so the action
                    // targets the team shown in that row.
                    Team team = new Team(selectedTeam.TeamId, selectedTeam.Name);
                    ioc.tc.Update(team);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Team ausgewählt!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Delete_Team_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Teams.SelectedItem != null)
                {
                    ShortTeam selectedTeam = DataGrid_Teams.SelectedItem as ShortTeam;
                    Team team = new Team(selectedTeam.TeamId, selectedTeam.Name);
                    ioc.tc.Delete(team);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Team ausgewählt!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Team_auswahl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The combo box holds team names (see UpdateData), so the team is looked up by
                // name. With no selection, the cast yields null and ReadByName receives null.
                Team selectedTeam = ioc.tc.ReadByName(ComboBox_Teams.SelectedItem as string);
                if (TeamAuswahl == null)
                {
                    TeamAuswahl = new Team_Fenster(ioc, selectedTeam);
                    TeamAuswahl.Show();
                }
                else
                {
                    // Closing before replacing keeps at most one team window referenced from this
                    // field.
                    TeamAuswahl.Close();
                    TeamAuswahl = new Team_Fenster(ioc, selectedTeam);
                    TeamAuswahl.Show();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Veranstaltung_Verwalten_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VeranstaltungVerwaltung == null)
                {
                    VeranstaltungVerwaltung = new Veranstaltung_Fenster(ioc);
                    VeranstaltungVerwaltung.Show();
                }
                else
                {
                    VeranstaltungVerwaltung.Close();
                    VeranstaltungVerwaltung = new Veranstaltung_Fenster(ioc);
                    VeranstaltungVerwaltung.Show();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Auswertung_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string selectedVeranstaltung = ComboBox_Veranstaltungen_Rennauswertung.SelectedItem as string;
                int id = 0;
                if (!string.IsNullOrEmpty(selectedVeranstaltung))
                {
                    // The id is rebuilt from every digit in the display text, which UpdateData
                    // builds as "Die <id> Veranstaltung". For "Die 12 Veranstaltung", id becomes 1
                    // and then 1*10+2 = 12. This works only while the surrounding words contain no
                    // digits.
                    foreach (char c in selectedVeranstaltung)
                    {
                        if (int.TryParse(c.ToString(), out int i)) { id = id * 10 + i; }
                    }
                    if (RennenAuswertung == null)
                    {
                        RennenAuswertung = new Rennen_Fenster(ioc, id);
                        RennenAuswertung.Show();
                    }
                    else
                    {
                        RennenAuswertung.Close();
                        RennenAuswertung = new Rennen_Fenster(ioc, id);
                        RennenAuswertung.Show();
                    }
                }
                else
                {
                    MessageBox.Show("Bitte Wähle eine Veranstaltung aus!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            UpdateData();
        }

        public void UpdateData()
        {
            try
            {
                // The grid source and both combo boxes are emptied first, so a refresh does not
                // append to the old entries.
                DataGrid_Teams.ItemsSource = null;
                ComboBox_Teams.Items.Clear();
                ComboBox_Veranstaltungen_Rennauswertung.Items.Clear();
                List<Veranstaltung> vlist = ioc.vc.ReadAll();
                foreach (Veranstaltung v in vlist)
                {
                    // Button_Auswertung_Click parses the event id back out of this display format,
                    // so the two must change together.
                    ComboBox_Veranstaltungen_Rennauswertung.Items.Add("Die " + v.VeranstaltungsId + " Veranstaltung");
                }
                List<Team> tlist = ioc.tc.ReadAll();
                foreach (Team t in tlist)
                {
                    ComboBox_Teams.Items.Add(t.Name.ToString());
                }
                // The grid gets the short team rows, while the combo box above is filled with
                // names from the full Team list.
                DataGrid_Teams.ItemsSource = ioc.tc.ReadAllkurz();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
