/*
 * Builds display rows for the races of one event by pairing each Rennen with its Teilnahme and
 * computing a lap time from the race's Szenarien text. For each race, every Teilnahme is scanned,
 * and a row is emitted when that Teilnahme belongs to the requested event and is the race's own.
 * The Szenarien string loses its first and last character and is split into semicolon-separated
 * key=value entries. The numeric values of all entries except three excluded keys are summed into
 * Rundenzeit.
 */
using Dardabahn_WPF.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dardabahn_WPF.Controller
{
    internal class RennenController
    {
        /// <summary>
        /// liefert alle Rennen, welche an einer bestimmten Veranstaltung stattgefunden haben
        /// </summary>
        public List<RennenAnzeige> ReadAllAnzeigebyVeranstaltung(int Veranstaltungsid)
        {
            int rundenzeit = 0;
            List<RennenAnzeige> rennen = new List<RennenAnzeige>();
            using (DardabahnContext context = new DardabahnContext())
            {
                int[] werte = new int[7];
                // Rennens is materialized with ToList, so its reader is closed before the inner
                // loop queries Teilnahmes. That inner query runs again for every race.
                foreach (Rennen r in context.Rennens.ToList())
                {
                    foreach (Teilnahme t in context.Teilnahmes)
                    {
                        if (Veranstaltungsid == t.VeranstaltungsId)
                            if (t.TeilnahmeId == r.TeilnahmeId)
                            {
                                RennenAnzeige rs = new RennenAnzeige()
                                {
                                    RennenId = r.RennenId,
                                    Startzeit = r.Startzeit,
                                    Endzeit = r.Endzeit,
                                    Szenarien = r.Szenarien,
                                    TeilnahmeId = r.TeilnahmeId,
                                    TeamId = t.TeamId,
                                    VeranstaltungsId = t.VeranstaltungsId
                                };
                                // Removes one character at each end, so "{A=3;B=x=4;Fahrtzeit=9}"
                                // becomes "A=3;B=x=4;Fahrtzeit=9". Empty parts from doubled or
                                // trailing semicolons are dropped after the split.
                                rs.Szenarien = rs.Szenarien[1..];
                                rs.Szenarien = rs.Szenarien[..^1];
                                string[] array;
                                array = rs.Szenarien.Split(";");
                                array = array.Where(x => !string.IsNullOrEmpty(x)).ToArray();
                                int anzahl = 0;
                                // werte and rundenzeit are reset for each matching race, so sums
                                // never carry over from the previous row.
                                werte = new int[7];
                                rundenzeit = 0;
                                if (array.Length > 0)
                                {
                                    foreach (string s in array)
                                    {
                                        string[] Arr = s.Split("=");
                                        // Entries with these three keys are skipped entirely. In
                                        // the example, A=3 stores 3, B=x=4 fails on "x" and stores
                                        // its third part 4, and Fahrtzeit=9 is skipped.
                                        if (Arr[0] != "Fahrtzeit (inkl Untersttzung)" && Arr[0] != "(Tergetdistanz eingehalten)" && Arr[0] != "Fahrtzeit") 
                                        {
                                            try
                                            {
                                                // Only seven slots exist. Once anzahl reaches 7 the
                                                // write throws, both catches swallow it, and every
                                                // further value is ignored.
                                                werte[anzahl] = Convert.ToInt32(Arr[1]);
                                                anzahl++;
                                            }
                                            catch
                                            {
                                                // If neither part parses, the entry is skipped and
                                                // anzahl stays unchanged.
                                                try
                                                {
                                                    werte[anzahl] = Convert.ToInt32(Arr[2]);
                                                    anzahl++;
                                                }
                                                catch { }

                                            }

                                        }
                                    }
                                }
                                // Unused slots are still zero, so the sum covers only stored
                                // values. For the example, Rundenzeit is 3 + 4 = 7.
                                foreach (int i in werte)
                                {
                                    rundenzeit = rundenzeit + i;
                                }
                                rs.Rundenzeit = rundenzeit;
                                rennen.Add(rs);
                            }
                    }
                }
                return rennen;
            }
        }
    }
}
