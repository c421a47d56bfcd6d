/*
 * Manages team rows, opening a new DardabahnContext for every call so no entities stay tracked
 * between calls. Writes attach the passed Team with the state Added, Modified or Deleted and save
 * at once. Reads return full Team entities, ShortTeam copies with id and name, or one team looked
 * up by name. ReadAllkurz is also used by TeilnahmeController for name lookups and by MainWindow
 * for its team selection box.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Dardabahn_WPF.Controller
{
    internal class TeamController
    {
        /// <summary>
        /// Fügt ein neues Team hinzu
        /// </summary>
        public void Create(Team t)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(t).State = EntityState.Added;

                context.SaveChanges();
            }
        }
        /// <summary>
        /// Liefert alle Teams zurück
        /// </summary>
        public List<Team> ReadAll()
        {
            List<Team> list = new List<Team>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Team t in context.Teams)
                {
                    list.Add(t);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert alle Teams zurück, welche ein kuezeres Objekt darstellen
        /// </summary>
        public List<ShortTeam> ReadAllkurz()
        {
            List<ShortTeam> list = new List<ShortTeam>();
            using (DardabahnContext context = new DardabahnContext())
            {
                foreach (Team t in context.Teams)
                {
                    // Only id and name are copied, so the result holds none of the team's cars,
                    // members, tracks or participations.
                    ShortTeam tt = new ShortTeam()
                    {
                        TeamId = t.TeamId,
                        Name = t.Name
                    };
                    list.Add(tt);
                }
                return list;
            }
        }
        /// <summary>
        /// Liefert ein Bestimmtes Team
        /// </summary>
        public Team ReadByName(string name)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // FirstOrDefault runs in the database and returns null when no team has this name.
                // With several matches, only the first row returned is used.
                return context.Teams.FirstOrDefault(x => x.Name == name);
            }
        }
        /// <summary>
        /// Ersetzt
        /// </summary>
        public void Update(Team T)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                // Modified writes every scalar column of the row with this TeamId from the passed
                // object.
                context.Entry(T).State = EntityState.Modified;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht das Objekt
        /// </summary>
        public void Delete(Team T)
        {
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Entry(T).State = EntityState.Deleted;

                context.SaveChanges();
            }
        }
    }
}
