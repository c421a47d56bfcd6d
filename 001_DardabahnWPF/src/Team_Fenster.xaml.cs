/*
 * Lets the user manage the members, cars and tracks of one team in three grids. Each button
 * handler reads the selected short row, rebuilds a full model carrying the window's team key,
 * passes it to the matching ioc controller member and reloads every grid through UpdateData.
 * Create handlers use key 0, while update and delete keep the row's key. Every handler catches any
 * exception and shows only its message.
 */
using System;
using System.Windows;
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;

namespace Dardabahn_WPF
{
    public partial class Team_Fenster : Window
    {
        private IO_Controller ioc;
        /// <summary>
        /// Team the window is bound to for its lifetime; its TeamId filters all three grids and is
        /// set on every object the handlers send.
        /// </summary>
        private Team SelectedTeam;

        public Team_Fenster(IO_Controller ioc, Team SelectedTeam)
        {
            // InitializeComponent must come first because UpdateData fills the grids it creates,
            // and SelectedTeam must be stored before UpdateData reads its TeamId; a null team
            // makes that read throw, which leaves the grids empty and shows a message.
            InitializeComponent();
            this.ioc = ioc;
            this.SelectedTeam = SelectedTeam;
            UpdateData();
        }

        #region Aktionen Mitglied:
        /// <summary>
        /// Adds a copy of the selected member: names and age come from the row, the key is 0
        /// instead of the row's key, and the team key is SelectedTeam's.
        /// </summary>
        private void Button_Create_Mitglied_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Mitglieder.SelectedItem != null)
                {
                    // If the selected item is not a ShortMitglied, as yields null and the next
                    // line throws, which the catch reports like any other error.
                    ShortMitglied smitglied = DataGrid_Mitglieder.SelectedItem as ShortMitglied;
                    Mitglied mitglied = new Mitglied(0, smitglied.Vorname, smitglied.Nachname, smitglied.Alter, SelectedTeam.TeamId);
                    ioc.mc.Create(mitglied);
                    // Reached only when the controller call returns normally; if it throws,
                    // control jumps to the catch and the grids keep their old rows.
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Mitglied ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Keeps the row's MitgliedId, unlike create, and overwrites the team key with
        /// SelectedTeam.TeamId before calling ioc.mc.Delete.
        /// </summary>
        private void Button_Delete_Mitglied_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Mitglieder.SelectedItem != null)
                {
                    ShortMitglied smitglied = DataGrid_Mitglieder.SelectedItem as ShortMitglied;
                    Mitglied mitglied = new Mitglied(smitglied.MitgliedId, smitglied.Vorname, smitglied.Nachname, smitglied.Alter, SelectedTeam.TeamId);
                    ioc.mc.Delete(mitglied);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Mitglied ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same reconstruction as delete, including the team key from SelectedTeam, handed to
        /// ioc.mc.Update.
        /// </summary>
        private void Button_Update_Mitglied_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Mitglieder.SelectedItem != null)
                {
                    ShortMitglied smitglied = DataGrid_Mitglieder.SelectedItem as ShortMitglied;
                    Mitglied mitglied = new Mitglied(smitglied.MitgliedId, smitglied.Vorname, smitglied.Nachname, smitglied.Alter, SelectedTeam.TeamId);
                    ioc.mc.Update(mitglied);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Mitglied ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Aktionen Auto:
        /// <summary>
        /// Adds a car copying only the row's Farbe, with key 0 and SelectedTeam's key.
        /// </summary>
        private void Button_Create_Auto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Autos.SelectedItem != null)
                {
                    ShortAuto sauto = DataGrid_Autos.SelectedItem as ShortAuto;
                    Auto auto = new Auto(0, sauto.Farbe, SelectedTeam.TeamId);
                    ioc.ac.Create(auto);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Auto ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the selected car from its AutoId and Farbe plus this window's team key; the
        /// update handler below differs only in calling ioc.ac.Update.
        /// </summary>
        private void Button_Delete_Auto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Autos.SelectedItem != null)
                {
                    ShortAuto sauto = DataGrid_Autos.SelectedItem as ShortAuto;
                    Auto auto = new Auto(sauto.AutoId,sauto.Farbe,SelectedTeam.TeamId);
                    ioc.ac.Delete(auto);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Auto ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Button_Update_Auto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Autos.SelectedItem != null)
                {
                    ShortAuto sauto = DataGrid_Autos.SelectedItem as ShortAuto;
                    Auto auto = new Auto(sauto.AutoId,sauto.Farbe,SelectedTeam.TeamId);
                    ioc.ac.Update(auto);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast kein Auto ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Aktionen Rennstrecke:
        private void Button_Create_Rennstrecke_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Rennstrecken.SelectedItem != null)
                {
                    ShortRennstrecke srennstrecke = DataGrid_Rennstrecken.SelectedItem as ShortRennstrecke;
                    Rennstrecke rennstrecke = new Rennstrecke(0, SelectedTeam.TeamId);
                    ioc.rsc.Create(rennstrecke);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Rennstrecke ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sends a track holding only the selected row's RennstreckenId and this window's team key
        /// to ioc.rsc.Delete.
        /// </summary>
        private void Button_Delete_Rennstrecke_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Rennstrecken.SelectedItem != null)
                {
                    ShortRennstrecke srennstrecke = DataGrid_Rennstrecken.SelectedItem as ShortRennstrecke;
                    Rennstrecke rennstrecke = new Rennstrecke(srennstrecke.RennstreckenId, SelectedTeam.TeamId);
                    ioc.rsc.Delete(rennstrecke);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Rennstrecke ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Reloads all three grids with the short rows for SelectedTeam.TeamId. Every ItemsSource
        /// is cleared first so each grid rebinds even if a read method returns the same collection
        /// instance. If a read throws, the grids after it stay null: a failure in the car read, for
        /// example, leaves cars and tracks empty while members are already filled.
        /// </summary>
        public void UpdateData()
        {
            try
            {
                DataGrid_Mitglieder.ItemsSource = null;
                DataGrid_Autos.ItemsSource = null;
                DataGrid_Rennstrecken.ItemsSource = null;
                DataGrid_Mitglieder.ItemsSource = ioc.mc.ReadByTeamIDkurz(SelectedTeam.TeamId);
                DataGrid_Autos.ItemsSource = ioc.ac.ReadByTeamIDkurz(SelectedTeam.TeamId);
                DataGrid_Rennstrecken.ItemsSource = ioc.rsc.ReadbyTeamIDkurz(SelectedTeam.TeamId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
