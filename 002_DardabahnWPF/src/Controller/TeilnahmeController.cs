/*
 * Creates, updates and deletes participation rows. It also reads them either as short copies or as
 * a list of teams outside a given event. Each method uses its own DardabahnContext.
 * ReadAllNoTeilnahme also asks TeamController for team names, which opens a second context while
 * the first one is still reading.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Dardabahn_WPF.Controller
{
    internal class TeilnahmeController
    {
        /// <summary>
        /// Erstellt ein Teilnahmeobjekt
        /// </summary>
        public void Create(Teilnahme T)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(T).State = EntityState.Added;

                context.SaveChanges();
            }
        }
        /// <summary>
        /// Liefert alle Teilnahmen zurück, welche ein kuezeres Objekt darstellen
        /// </summary>
        public List<ShortTeilnahme> ReadAllkurz()
        {
            List<ShortTeilnahme> list = new List<ShortTeilnahme>();
            using (DardabahnContext context = new DardabahnContext())
            {
                // Every Teilnahme row is read, and each copy keeps its date, team id and event id.
                foreach (Teilnahme t in context.Teilnahmes)
                {
                    ShortTeilnahme tt = new ShortTeilnahme()
                    {
                        TeilnahmeId = t.TeilnahmeId,
                        Datum = t.Datum,
                        TeamId = t.TeamId,
                        VeranstaltungsId = t.VeranstaltungsId
                    };
                    list.Add(tt);
                }
                return list;
            }
        }
        /// <summary>
        /// Returns one entry per Teilnahme whose VeranstaltungsId differs from the given id,
        /// including rows with a null VeranstaltungsId. A team with several such rows appears
        /// several times. A team that also takes part in the given event can still appear.
        /// </summary>
        public List<NoTeilnahmeklasse> ReadAllNoTeilnahme(int VeranstaltungId)
        {
            List<NoTeilnahmeklasse> list = new List<NoTeilnahmeklasse>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Teilnahme t in context.Teilnahmes)
                {
                    if (t.VeranstaltungsId != VeranstaltungId)
                    {
                        // A new TeamController and a full read of the team table happen for every
                        // matching row, so n matching rows cause n extra queries.
                        TeamController tc = new TeamController();
                        // A null TeamId is shown as 0, and an entry without a known team has no name.
                        list.Add(new NoTeilnahmeklasse { TeamId = t.TeamId ?? 0,Name = tc.ReadAllkurz().FirstOrDefault(x => x.TeamId == t.TeamId)?.Name });
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Ersetzt ein Objekt
        /// </summary>
        public void Update(Teilnahme T)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Modified writes every column of the row with this TeilnahmeId, including Datum,
                // TeamId and VeranstaltungsId.
                context.Entry(T).State = EntityState.Modified;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht das Objekt
        /// </summary>
        public void Delete(Teilnahme T)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(T).State = EntityState.Deleted;

                context.SaveChanges();
            }
        }
    }
}
