/*
 * Lets the user manage events and participations, each listed in full in its own grid with no team
 * filter. Every button handler turns the selected short row into a full Veranstaltung or Teilnahme
 * through an object initializer, passes it to the matching ioc.vc or ioc.tec method and reloads
 * both grids through UpdateData. Create handlers use key 0 and copy the row's other keys. All
 * handlers report any exception in a message box.
 */
using System;
using System.Windows;
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;

namespace Dardabahn_WPF
{
    public partial class Veranstaltung_Fenster : Window
    {
        /// <summary>
        /// Shared controller access, set once in the constructor before the first UpdateData call
        /// needs it.
        /// </summary>
        private IO_Controller ioc;

        public Veranstaltung_Fenster(IO_Controller ioc)
        {
            // InitializeComponent must run before UpdateData, which assigns the ItemsSource of
            // grids created here.
            InitializeComponent();
            this.ioc = ioc;
            UpdateData();
        }
        #region Aktionen Veranstaltung:
        /// <summary>
        /// Adds an event copying only the selected row's RennstreckenId; the key is 0, and any
        /// Veranstaltung property not named in the initializer keeps its type default.
        /// </summary>
        private void Button_Create_Veranstaltung_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Veranstaltung.SelectedItem != null)
                {
                    // A selected item that is not a ShortVeranstaltung gives null here, so the
                    // next property read throws and lands in the catch.
                    ShortVeranstaltung sveranstaltung = DataGrid_Veranstaltung.SelectedItem as ShortVeranstaltung;
                    Veranstaltung veranstaltung = new Veranstaltung
                    {
                        VeranstaltungsId = 0,
                        RennstreckenId = sveranstaltung.RennstreckenId,
                    };
                    ioc.vc.Create(veranstaltung);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Veranstaltung ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Keeps the row's VeranstaltungsId and RennstreckenId; the delete handler below builds the
        /// same object and calls ioc.vc.Delete instead.
        /// </summary>
        private void Button_Update_Veranstaltung_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Veranstaltung.SelectedItem != null)
                {
                    ShortVeranstaltung sveranstaltung = DataGrid_Veranstaltung.SelectedItem as ShortVeranstaltung;
                    Veranstaltung veranstaltung = new Veranstaltung
                    {
                        VeranstaltungsId = sveranstaltung.VeranstaltungsId,
                        RennstreckenId = sveranstaltung.RennstreckenId,
                    };
                    ioc.vc.Update(veranstaltung);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Veranstaltung ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Button_Delete_Veranstaltung_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Veranstaltung.SelectedItem != null)
                {
                    ShortVeranstaltung sveranstaltung = DataGrid_Veranstaltung.SelectedItem as ShortVeranstaltung;
                    Veranstaltung veranstaltung = new Veranstaltung
                    {
                        VeranstaltungsId = sveranstaltung.VeranstaltungsId,
                        RennstreckenId = sveranstaltung.RennstreckenId,
                    };
                    ioc.vc.Delete(veranstaltung);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Veranstaltung ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Aktionen Teilnahme:
        /// <summary>
        /// Adds a participation for the row's event and team keys, with key 0 and Datum set to the
        /// current local time at the click.
        /// </summary>
        private void Button_Create_Teilnahme_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Teilnahme.SelectedItem != null)
                {
                    ShortTeilnahme steilnahme = DataGrid_Teilnahme.SelectedItem as ShortTeilnahme;
                    Teilnahme teilnahme = new Teilnahme
                    {
                        TeilnahmeId = 0,
                        Datum = DateTime.Now,
                        VeranstaltungsId = steilnahme.VeranstaltungsId,
                        TeamId = steilnahme.TeamId
                    };
                    ioc.tec.Create(teilnahme);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Teilnahme ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Button_Update_Teilnahme_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Teilnahme.SelectedItem != null)
                {
                    ShortTeilnahme steilnahme = DataGrid_Teilnahme.SelectedItem as ShortTeilnahme;
                    // Update also sets Datum to DateTime.Now, so the object passed to
                    // ioc.tec.Update carries the click time, not a date taken from the grid row;
                    // the delete handler below builds its object the same way.
                    Teilnahme teilnahme = new Teilnahme
                    {
                        TeilnahmeId = steilnahme.TeilnahmeId,
                        Datum = DateTime.Now,
                        VeranstaltungsId = steilnahme.VeranstaltungsId,
                        TeamId = steilnahme.TeamId
                    };
                    ioc.tec.Update(teilnahme);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Teilnahme ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Button_Delete_Teilnahme_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_Teilnahme.SelectedItem != null)
                {
                    ShortTeilnahme steilnahme = DataGrid_Teilnahme.SelectedItem as ShortTeilnahme;
                    Teilnahme teilnahme = new Teilnahme
                    {
                        TeilnahmeId = steilnahme.TeilnahmeId,
                        Datum = DateTime.Now,
                        VeranstaltungsId = steilnahme.VeranstaltungsId,
                        TeamId = steilnahme.TeamId
                    };
                    ioc.tec.Delete(teilnahme);
                    UpdateData();
                }
                else
                {
                    MessageBox.Show("Du hast keine Teilnahme ausgewählt!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Reloads both grids with every short row from ReadAllkurz. Clearing both ItemsSource
        /// values first makes each grid rebind even if the same collection comes back. If the event
        /// read throws, both grids stay empty, while a failure in the participation read leaves
        /// only that grid empty.
        /// </summary>
        public void UpdateData()
        {
            try
            {
                DataGrid_Veranstaltung.ItemsSource = null;
                DataGrid_Teilnahme.ItemsSource = null;
                DataGrid_Veranstaltung.ItemsSource = ioc.vc.ReadAllkurz();
                DataGrid_Teilnahme.ItemsSource = ioc.tec.ReadAllkurz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
