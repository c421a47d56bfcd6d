/*
 * Reads and writes member rows, and each method opens and disposes its own DardabahnContext, so no
 * tracked state survives between calls. Create, Update and Delete attach the passed object with
 * the state Added, Modified or Deleted and commit at once with SaveChanges. The read methods load
 * the whole Mitglieds table and filter by team in memory. ReadByTeamIDkurz maps the matches to
 * ShortMitglied with name, age and team.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace Dardabahn_WPF.Controller
{
    internal class MitgliedController
    {
        /// <summary>
        /// Fügt ein neues Mitglield hinzu
        /// </summary>
        public void Create(Mitglied m)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(m).State = EntityState.Added;

                context.SaveChanges();
            }
        }
        /// <summary>
        /// Liefert alle Mitglieder zurück
        /// </summary>
        public List<Mitglied> ReadAll()
        {
            List<Mitglied> list = new List<Mitglied>();
            using (DardabahnContext context = new DardabahnContext())
            {
                // The list is filled before the context is disposed, so the returned entities are
                // detached. Later changes to them reach the database only through Update.
                foreach (Mitglied m in context.Mitglieds)
                {
                    list.Add(m);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert alle Mitglieder zurück, welche sich in einem bestimmten Team befinden
        /// </summary>
        public List<Mitglied> ReadByTeamID(int id)
        {
            List<Mitglied> list = new List<Mitglied>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Mitglied m in context.Mitglieds)
                {
                    // Filtering in C# means every member row is read even when only one team is
                    // wanted. A null TeamId matches no id.
                    if (m.TeamId == id)
                        list.Add(m);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert alle Mitglieder aber nur als ShortMitglied-Objekte zurück, welche sich in einem bestimmten team befinden
        /// </summary>
        public List<ShortMitglied> ReadByTeamIDkurz(int id)
        {
            List<ShortMitglied> list = new List<ShortMitglied>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Mitglied m in context.Mitglieds)
                {
                    if (m.TeamId == id)
                    {
                        // Only the five scalar fields are copied, so the result carries no Team
                        // reference.
                        ShortMitglied b = new ShortMitglied()
                        {
                            MitgliedId = m.MitgliedId,
                            Vorname = m.Vorname,
                            Nachname = m.Nachname,
                            Alter = m.Alter,
                            TeamId = m.TeamId,
                        };
                        list.Add(b);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Ersetzt
        /// </summary>
        public void Update(Mitglied m)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(m).State = EntityState.Modified;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht das Objekt
        /// </summary>
        public void Delete(Mitglied m)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Deleted schedules a DELETE of the row identified by MitgliedId. SaveChanges
                // throws if no row is affected.
                context.Entry(m).State = EntityState.Deleted;

                context.SaveChanges();
            }
        }
    }
}
