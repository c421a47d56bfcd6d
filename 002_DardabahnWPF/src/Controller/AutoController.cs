/*
 * Reads and writes car rows through a short-lived DardabahnContext per call, so no state is kept
 * between calls and no call order is needed. Each write marks the passed object's tracking state
 * and calls SaveChanges. Each read loads the whole Autos table into a list. Team filtering happens
 * in memory, and the short variant copies only id, colour and team into ShortAuto.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Dardabahn_WPF.Controller
{
    internal class AutoController
    {
        /// <summary>
        /// Fügt ein neues Auto hinzu
        /// </summary>
        public void Create(Auto a)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Marking the object Added attaches it to this fresh context and schedules an
                // INSERT, which SaveChanges runs before the context is disposed.
                context.Entry(a).State = EntityState.Added;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Liefert alle Autos zurück
        /// </summary>
        public List<Auto> ReadAll()
        {
            List<Auto> list = new List<Auto>();
            using (DardabahnContext context = new DardabahnContext())
            {
                // Enumerating the DbSet runs one query for the whole table. No Include is used, so
                // the Team navigation is not requested.
                foreach (Auto a in context.Autos)
                {
                    list.Add(a);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert alle Autos zurück, welche sich in einem bestimmten Team befinden
        /// </summary>
        public List<Auto> ReadByTeamID(int id)
        {
            List<Auto> list = new List<Auto>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Auto a in context.Autos)
                {
                    // The filter runs in C# over every row. A car with a null TeamId never equals
                    // id and is left out.
                    if (a.TeamId == id)
                        list.Add(a);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert alle Autos aber nur als ShortAuto-Objekte zurück, welche sich in einem bestimmten team befinden
        /// </summary>
        public List<ShortAuto> ReadByTeamIDkurz(int id)
        {
            List<ShortAuto> list = new List<ShortAuto>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Auto a in context.Autos)
                {
                    if (a.TeamId == id)
                    {
                        ShortAuto b = new ShortAuto()
                        {
                            AutoId = a.AutoId,
                            Farbe = a.Farbe,
                            TeamId = a.TeamId,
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
        public void Update(Auto a)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Modified marks every property as changed, so all columns of the row with this
                // AutoId are overwritten with the object's current values.
                context.Entry(a).State = EntityState.Modified;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht das Objekt
        /// </summary>
        public void Delete(Auto a)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(a).State = EntityState.Deleted;

                context.SaveChanges();
            }
        }
    }
}
