/*
 * Creates, lists, updates and deletes events, and each call uses a fresh DardabahnContext that is
 * disposed when it returns. ReadAllkurz copies every event into a ShortVeranstaltung with its id
 * and track id, and MainWindow binds that list to its event selection box. Writes set the passed
 * object's state and save immediately.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace Dardabahn_WPF.Controller
{
    internal class VeranstaltungController
    {
        /// <summary>
        /// Fügt eine neue Veranstaltung hinzu
        /// </summary>
        public void Create(Veranstaltung v)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(v).State = EntityState.Added;

                context.SaveChanges();
            }
        }
        /// <summary>
        /// Liefert alle Veranstaltungen zurück
        /// </summary>
        public List<Veranstaltung> ReadAll()
        {
            List<Veranstaltung> list = new List<Veranstaltung>();
            using (DardabahnContext context = new DardabahnContext())
            {
                // The full table is read into memory. No Include is used, so the Rennstrecken
                // navigation is not requested.
                foreach (Veranstaltung m in context.Veranstaltungs)
                {
                    list.Add(m);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert alle Veranstaltungen aber nur als ShortVeranstaltung-Objekte zurück
        /// </summary>
        public List<ShortVeranstaltung> ReadAllkurz()
        {
            List<ShortVeranstaltung> list = new List<ShortVeranstaltung>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Veranstaltung v in context.Veranstaltungs)
                {

                    // Each copy holds only the event id and the optional track id, and no
                    // Teilnahme data is carried.
                    list.Add(new ShortVeranstaltung()
                    {
                        VeranstaltungsId = v.VeranstaltungsId,
                        RennstreckenId = v.RennstreckenId,
                    });
                }
                return list;
            }
        }
        /// <summary>
        /// Ersetzt
        /// </summary>
        public void Update(Veranstaltung v)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Modified overwrites every column of the row with this VeranstaltungsId, whose
                // key is declared in DardabahnContext.OnModelCreating.
                context.Entry(v).State = EntityState.Modified;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht das Objekt
        /// </summary>
        public void Delete(Veranstaltung v)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Deleted removes the row by VeranstaltungsId when SaveChanges runs.
                context.Entry(v).State = EntityState.Deleted;

                context.SaveChanges();
            }
        }

    }
}
