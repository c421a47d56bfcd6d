/*
 * Race evaluation window for one event id, passed in by the main window. UpdateData fills the grid
 * from rc.ReadAllAnzeigebyVeranstaltung and zeroes times according to each row's scenario. Each of
 * the three winner buttons re-reads the rows and applies its own rule: the lowest mean of a team's
 * best three lap times, the second-slowest lap time among rows without a scenario, or the latest
 * start time among DNF rows. The result appears in a message box.
 */
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for Rennen_Fenster.xaml
    /// </summary>
    public partial class Rennen_Fenster : Window
    {
        IO_Controller ioc;
        int id;
        /// <summary>
        /// At most one NoTeilnahme window is referenced; each click closes it and opens a fresh one
        /// for the same event.
        /// </summary>
        private NoTeilnahme noTeilnahme = null;

        public Rennen_Fenster(IO_Controller ioc, int id)
        {
            InitializeComponent();
            this.ioc = ioc;
            this.id = id;
            UpdateData();
        }

        private void Button_Gewinn1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var rennenAnzeigen = ioc.rc.ReadAllAnzeigebyVeranstaltung(id);
                // Rows are grouped per team, so each team is scored only on its own lap times.
                var gruppierteZeiten = rennenAnzeigen
                    .GroupBy(r => r.TeamId)
                    .ToList();

                Dictionary<int?, float?> durchschnittZeiten = new Dictionary<int?, float?>();

                foreach (var gruppe in gruppierteZeiten)
                {
                    // Only positive lap times count, so zero times are ignored, and the three
                    // smallest are kept. For example, 10, 15, 11 and 12 leave 10, 11 and 12.
                    var besteDreiZeiten = gruppe
                        .Where(r => r.Rundenzeit > 0)
                        .OrderBy(r => r.Rundenzeit)
                        .Take(3)
                        .ToList();

                    // A team with fewer than three valid times gets no entry and cannot win.
                    if (besteDreiZeiten.Count == 3) // Sicherstellen, dass es drei gültige Zeiten gibt
                    {
                        var durchschnitt = besteDreiZeiten.Average(r => r.Rundenzeit);
                        durchschnittZeiten[gruppe.Key] = durchschnitt;
                    }
                }

                if (durchschnittZeiten.Count > 0)
                {
                    // The lowest average wins; with 10, 11 and 12, the mean shown is 11.00.
                    var gewinner = durchschnittZeiten.OrderBy(kvp => kvp.Value).First();
                    MessageBox.Show($"Team: {gewinner.Key} hat gewonnen mit einem Mittelwert von {gewinner.Value:F2} Sekunden!!! :)");
                }
                else
                {
                    MessageBox.Show("KEINER HAT GEWONNEN!!! :)");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler: " + ex.Message);
            }
        }

        private void Button_Gewinn2_Click(object sender, RoutedEventArgs e)
        {
            RennenAnzeige Gewinner = null;
            List<RennenAnzeige> list = new List<RennenAnzeige>();
            foreach (RennenAnzeige r in ioc.rc.ReadAllAnzeigebyVeranstaltung(id))
            {
                // The condition keeps exactly the rows whose Szenarien is null or empty.
                if (!(r.Szenarien != string.Empty && r.Szenarien != null) || r.Szenarien == "")
                {
                    list.Add(r);
                }
            }
            // At least two rows are needed because the winner is taken from index 1.
            if (list.Count < 2)
            {
                MessageBox.Show("KEINER HAT GEWONNEN!!! :)");
                return;
            }
            try
            {
                // Sorted slowest first, index 1 holds the second-slowest lap time. For 14, 12 and
                // 9 seconds, the team with 12 wins.
                list = list.OrderByDescending(x => x.Rundenzeit).ToList();
                Gewinner = list[1];
                MessageBox.Show($"Team: {Gewinner.TeamId} hat gewonnen, weil es die zweit langsamste Zeit ({Gewinner.Rundenzeit} sek) hat!!! :)");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void Button_Gewinn3_Click(object sender, RoutedEventArgs e)
        {
            RennenAnzeige Gewinner = null;
            List<RennenAnzeige> list = new List<RennenAnzeige>();
            foreach (RennenAnzeige r in ioc.rc.ReadAllAnzeigebyVeranstaltung(id))
            {
                // Only rows marked DNF take part in this rule.
                if (r.Szenarien == "DNF")
                {
                    list.Add(r);
                }
            }
            if (list.Count < 1)
            {
                MessageBox.Show("KEINER HAT GEWONNEN!!! :)");
                return;
            }
            try
            {
                // The DNF row with the largest Startzeit comes first and wins.
                list = list.OrderByDescending(x => x.Startzeit).ToList();
                Gewinner = list[0];
                MessageBox.Show($"Team: {Gewinner.TeamId} hat gewonnen, weil es DNF hat und die langsamste Zeit ({Gewinner.Startzeit} sek) hat!!! :)");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void NoTeilnahmeBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (noTeilnahme == null)
                {
                    noTeilnahme = new NoTeilnahme(ioc, id);
                    noTeilnahme.Show();
                }
                else
                {
                    noTeilnahme.Close();
                    noTeilnahme = new NoTeilnahme(ioc, id);
                    noTeilnahme.Show();
                }
            }
            catch { MessageBox.Show("Fenster konnte nicht geöffnet werden!"); }
        }

        public void UpdateData()
        {
            // Clearing the source first makes the grid drop its old rows before the new list is
            // set.
            DataGrid_Rennen.ItemsSource = null;
            List<RennenAnzeige> ra = ioc.rc.ReadAllAnzeigebyVeranstaltung(id);
            List<RennenAnzeige> reAnz = new List<RennenAnzeige>();
            foreach (RennenAnzeige r in ra)
            {
                // FR and DNS rows show all three times as 0, DNF rows keep Startzeit but show
                // Endzeit and Rundenzeit as 0, and rows with an empty scenario are shown
                // unchanged. Rows with any other value, including null, are left out of the grid.
                // The zeroing changes the RennenAnzeige objects in the list returned by the
                // controller.
                if (r.Szenarien == "FR" || r.Szenarien == "DNS")
                {
                    r.Rundenzeit = 0;
                    r.Startzeit = 0;
                    r.Endzeit = 0;
                    reAnz.Add(r);
                }
                else if (r.Szenarien == "DNF")
                {
                    r.Endzeit = 0;
                    r.Rundenzeit = 0;
                    reAnz.Add(r);
                }
                else if (r.Szenarien == "")
                {
                    reAnz.Add(r);
                }
            }


            DataGrid_Rennen.ItemsSource = reAnz;
        }
    }
}
