/*
 * Reads, creates and deletes race track rows, and each call uses its own DardabahnContext that is
 * disposed afterwards. ReadAll returns full entities. ReadbyTeamIDkurz loads every track and
 * keeps, as ShortRennstrecke, only those whose TeamId equals the given id. Create and Delete mark
 * the passed object's state and commit immediately.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Dardabahn_WPF.Controller
{
    internal class RennstreckeController
    {
        /// <summary>
        /// liefert alle Rennstrecken
        /// </summary>
        public List<Rennstrecke> ReadAll()
        {
            List<Rennstrecke> list = new List<Rennstrecke>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Rennstrecke r in context.Rennstreckes)
                {
                    list.Add(r);
                }
                return list;
            }
        }
        /// <summary>
        /// liefert alle Rennstrecken eines bestimmten Teams
        /// </summary>
        public List<ShortRennstrecke> ReadbyTeamIDkurz(int id)
        {
            List<ShortRennstrecke> list = new List<ShortRennstrecke>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Rennstrecke r in context.Rennstreckes)
                {
                    // A track with a null TeamId matches no id. The comparison runs in memory
                    // after all rows are read.
                    if (r.TeamId == id)
                    {
                        ShortRennstrecke n = new ShortRennstrecke()
                        {
                            RennstreckenId = r.RennstreckenId,
                            TeamId = r.TeamId,
                        };
                        list.Add(n);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// legt eine neue Rennstrecke fest
        /// </summary>
        public void Create(Rennstrecke r)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Added schedules an INSERT of the object, and SaveChanges commits it before the
                // context is disposed.
                context.Entry(r).State = EntityState.Added;

                context.SaveChanges();
            }
        }
        /// <summary>
        /// Löscht das Objekt
        /// </summary>
        public void Delete(Rennstrecke r)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Deleted removes the row with this RennstreckenId. That key is declared
                // explicitly in DardabahnContext.OnModelCreating.
                context.Entry(r).State = EntityState.Deleted;

                context.SaveChanges();
            }
        }
    }
}
