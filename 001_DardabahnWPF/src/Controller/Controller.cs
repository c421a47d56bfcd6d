/*
 * Gives a WPF front end create, read, update and delete access to one Entity Framework Core
 * context through one controller class per table. IO_Controller builds a single DardabahnContext
 * and hands it to every controller, so they all share one change tracker and one connection. Reads
 * return entities or slim projections, and return null if the query throws. Writes save right
 * away; on any exception they show the message in a MessageBox and clear the shared change tracker
 * instead of rethrowing, so callers get no error signal beyond the dialog.
 */
using Dardabahn_WPF.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dardabahn_WPF.Controller
{
    /// <summary>
    /// Single entry point for the UI; the controller fields are internal, so only code in this
    /// assembly reaches them.
    /// </summary>
    public class IO_Controller
    {
        /// <summary>
        /// One context for the lifetime of this object; every controller below holds a reference to
        /// this same instance, not its own copy.
        /// </summary>
        DardabahnContext ctx;


        internal AutoController ac;
        internal MitgliedController mc;
        internal RennenController rc;
        internal RennstreckeController rsc;
        internal TeamController tc;
        internal TeilnahmeController tec;
        internal VeranstaltungController vc;

        public IO_Controller()
        {

            // The context has to exist before the controllers, because each constructor only
            // stores the reference it is given.
            ctx = new DardabahnContext();

            ac = new AutoController(ctx);
            mc = new MitgliedController(ctx);
            rc = new RennenController(ctx);
            rsc = new RennstreckeController(ctx);
            tc = new TeamController(ctx);
            tec = new TeilnahmeController(ctx);
            vc = new VeranstaltungController(ctx);
        }
    }

    /// <summary>
    /// Works on the Mitglieds set; read methods return null on failure, so callers must tell null
    /// apart from an empty list.
    /// </summary>
    internal class MitgliedController
    {
        internal DardabahnContext ctx;
        public MitgliedController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }
        /// <summary>
        /// Adds and saves right away. If SaveChanges fails, the shared context's change tracker is
        /// cleared, so the entity is not tried again by a later SaveChanges from any controller.
        /// </summary>
        public void Create(Mitglied m)
        {
            try
            {

                ctx.Mitglieds.Add(m);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        /// <summary>
        /// Loads the whole table with no filter; on an exception the MessageBox is shown and null
        /// comes back instead of a list.
        /// </summary>
        public List<Mitglied> ReadAll()
        {
            try
            {
                return ctx.Mitglieds.ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Filters on the server by TeamId; an id with no members gives an empty list, not null.
        /// </summary>
        public List<Mitglied> ReadByTeamID(int id)
        {
            List<Mitglied> m;
            try
            {

                m = ctx.Mitglieds.Where(x => x.TeamId == id).ToList();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                m = null;
            }
            return m;
        }
        /// <summary>
        /// Returns only the five columns copied into ShortMitglied rather than whole tracked
        /// entities.
        /// </summary>
        public List<ShortMitglied> ReadByTeamIDkurz(int id)
        {
            List<ShortMitglied> m;
            try
            {
                var mitg = from M in ctx.Mitglieds
                           select new ShortMitglied
                           {
                               MitgliedId = M.MitgliedId,
                               Vorname = M.Vorname,
                               Nachname = M.Nachname,
                               Alter = M.Alter,
                               TeamId = M.TeamId
                           };

                // The filter is added to the projected query before ToList, so it still becomes
                // part of the single database query and uses the TeamId copied into the
                // projection.
                m = mitg.Where(M => M.TeamId == id).ToList();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                m = null;
            }
            return m;
        }
        /// <summary>
        /// Looks the row up by MitgliedId and copies only Vorname, Nachname and Alter from the
        /// argument; TeamId and any other field of m are not written.
        /// </summary>
        public void Update(Mitglied m)
        {
            try
            {
                var getMitglied = ctx.Mitglieds.FirstOrDefault(M => M.MitgliedId == m.MitgliedId);

                if (getMitglied != null)
                {
                    getMitglied.Vorname = m.Vorname;
                    getMitglied.Nachname = m.Nachname;
                    getMitglied.Alter = m.Alter;

                    // Update on an entity the context already tracks marks it Modified, so
                    // SaveChanges writes every mapped column of this row, not just the three
                    // changed ones.
                    ctx.Mitglieds.Update(getMitglied);
                    ctx.SaveChanges();
                }
                else
                {
                    MessageBox.Show("Mitglied nicht gefunden.");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // Clear detaches every tracked entity, including ones loaded by earlier reads
                // through any controller, not only this Mitglied.
                ctx.ChangeTracker.Clear();
            }
        }

        /// <summary>
        /// Deletes by key: the row is fetched again by MitgliedId, so m itself does not need to be
        /// tracked by this context.
        /// </summary>
        public void Delete(Mitglied m)
        {
            try
            {
                var getMitglied = ctx.Mitglieds.FirstOrDefault(M => M.MitgliedId == m.MitgliedId);

                if (getMitglied != null)
                {
                    ctx.Mitglieds.Remove(getMitglied);
                    ctx.SaveChanges();
                }
                else
                {
                    MessageBox.Show("Mitglied nicht gefunden.");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
    }
    /// <summary>
    /// Read-only access to races joined with their participation rows.
    /// </summary>
    internal class RennenController
    {
        internal DardabahnContext ctx;
        public RennenController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }
        /// <summary>
        /// Returns the races of one event; the event id lives on Teilnahme, not on Rennen, so the
        /// join is needed before filtering.
        /// </summary>
        public List<RennenAnzeige> ReadAllAnzeigebyVeranstaltung(int Veranstaltungsid)
        {
            List<RennenAnzeige> Ausgabe;
            try
            {
                // Inner join on TeilnahmeId; the int? cast makes both key types match
                // Rennen.TeilnahmeId, and a Rennen whose TeilnahmeId matches no Teilnahme is left
                // out. Rundenzeit is end minus start, e.g. start 10:00:00 and end 10:01:30 give 1
                // minute 30 seconds. The Where on VeranstaltungsId runs after the projection, on
                // the copied field.
                Ausgabe = ctx.Teilnahmes
                    .Join(
                    ctx.Rennens,
                    teilnahme => (int?)teilnahme.TeilnahmeId,
                    rennen => rennen.TeilnahmeId,
                    (teilnahme, rennen) => new RennenAnzeige
                    {
                        RennenId = rennen.RennenId,
                        Startzeit = rennen.Startzeit,
                        Endzeit = rennen.Endzeit,
                        Rundenzeit = rennen.Endzeit - rennen.Startzeit,
                        Szenarien = rennen.Szenarien,
                        TeilnahmeId = teilnahme.TeilnahmeId,
                        TeamId = teilnahme.TeamId,
                        VeranstaltungsId = teilnahme.VeranstaltungsId
                    })
                    .Where(x => x.VeranstaltungsId == Veranstaltungsid).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Ausgabe = null;
            }

            return Ausgabe;
        }
    }
    /// <summary>
    /// Works on the Rennstreckes set with the same error pattern as the other controllers.
    /// </summary>
    internal class RennstreckeController
    {
        internal DardabahnContext ctx;
        public RennstreckeController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }
        public List<Rennstrecke> ReadAll()
        {
            try
            {
                return ctx.Rennstreckes.ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Projects each track to its id and TeamId, then keeps those whose TeamId equals id; a
        /// team without tracks yields an empty list.
        /// </summary>
        public List<ShortRennstrecke> ReadbyTeamIDkurz(int id)
        {
            List<ShortRennstrecke> Ausgabe;
            try
            {
                var Rennstecken = from r in ctx.Rennstreckes
                                  select new ShortRennstrecke
                                  {
                                      RennstreckenId = r.RennstreckenId,
                                      TeamId = r.TeamId
                                  };

                Ausgabe = Rennstecken.Where(R => R.TeamId == id).ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                Ausgabe = null;
            }
            return Ausgabe;
        }
        /// <summary>
        /// Same add-then-save flow as MitgliedController.Create, including clearing the shared
        /// tracker if saving fails.
        /// </summary>
        public void Create(Rennstrecke r)
        {
            try
            {
                ctx.Rennstreckes.Add(r);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        /// <summary>
        /// Fetches the row by RennstreckenId and removes it; unlike MitgliedController there is no
        /// separate not-found branch with its own message.
        /// </summary>
        public void Delete(Rennstrecke r)
        {
            try
            {

                Rennstrecke rs = ctx.Rennstreckes.Where(R => R.RennstreckenId == r.RennstreckenId).FirstOrDefault();

                ctx.Rennstreckes.Remove(rs);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
    }
    /// <summary>
    /// Works on the Teams set; ReadAllkurz and ReadByName serve lists and name lookups without
    /// loading full entity graphs.
    /// </summary>
    internal class TeamController
    {
        internal DardabahnContext ctx;
        public TeamController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }
        public void Create(Team t)
        {
            try
            {

                ctx.Teams.Add(t);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        public List<Team> ReadAll()
        {
            try
            {
                return ctx.Teams.ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Only TeamId and Name are copied into each ShortTeam.
        /// </summary>
        public List<ShortTeam> ReadAllkurz()
        {
            List<ShortTeam> T;
            try
            {
                T = (from Ts in ctx.Teams
                     select new ShortTeam
                     {
                         TeamId = Ts.TeamId,
                         Name = Ts.Name
                     }).ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                T = null;
            }
            return T;
        }
        /// <summary>
        /// Returns the first team whose Name equals name exactly as the query compares it, or null;
        /// null also comes back after an exception, so the two cases look the same to a caller.
        /// </summary>
        public Team ReadByName(string name)
        {
            Team t;
            try
            {
                t = ctx.Teams.Where(x => x.Name == name).FirstOrDefault();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                t = null;
            }
            return t;
        }

        /// <summary>
        /// Only Name is taken from the argument; the team is located by TeamId, so that key must be
        /// set on T.
        /// </summary>
        public void Update(Team T)
        {
            try
            {
                var getTeam = ctx.Teams.FirstOrDefault(t => t.TeamId == T.TeamId);

                if (getTeam != null)
                {
                    getTeam.Name = T.Name;

                    ctx.Teams.Update(getTeam);
                    ctx.SaveChanges();
                }
                else
                {
                    MessageBox.Show("Team nicht gefunden.");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }

        /// <summary>
        /// A TeamId with no row is ignored without any message, unlike MitgliedController.Delete.
        /// </summary>
        public void Delete(Team T)
        {
            try
            {
                var getTeam = ctx.Teams.FirstOrDefault(t => t.TeamId == T.TeamId);

                if (getTeam != null)
                {
                    ctx.Teams.Remove(getTeam);
                    ctx.SaveChanges();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }


    }

    /// <summary>
    /// Works on Teilnahmes, the link between a team and an event.
    /// </summary>
    internal class TeilnahmeController
    {
        internal DardabahnContext ctx;
        public TeilnahmeController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }
        public void Create(Teilnahme T)
        {
            try
            {
                ctx.Teilnahmes.Add(T);
                ctx.SaveChanges();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        /// <summary>
        /// Copies four columns per participation into ShortTeilnahme; no filter is applied.
        /// </summary>
        public List<ShortTeilnahme> ReadAllkurz()
        {
            List<ShortTeilnahme> T;
            try
            {
                T = (from Ts in ctx.Teilnahmes
                     select new ShortTeilnahme
                     {
                         TeilnahmeId = Ts.TeilnahmeId,
                         VeranstaltungsId = Ts.VeranstaltungsId,
                         Datum = Ts.Datum,
                         TeamId = Ts.TeamId
                     }).ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                T = null;
            }
            return T;
        }
        /// <summary>
        /// Lists teams that are registered for the given event through a Teilnahme that has no
        /// Rennen row yet.
        /// </summary>
        public List<NoTeilnahmeklasse> ReadAllNoTeilnahme(int VeranstaltungId)
        {
            List<NoTeilnahmeklasse> NoTeilnahmeKlasse;

            try
            {
                // The left join keeps Teilnahme rows without a matching race and IS NULL keeps
                // only those; {0} is filled from VeranstaltungId as a parameter by FromSqlRaw, not
                // pasted into the text. A team with two such Teilnahme rows for this event appears
                // twice.
                NoTeilnahmeKlasse = ctx.Teams
                    .FromSqlRaw("SELECT t.Team_ID,t.Name,tn.Teilnahme_ID FROM team t JOIN teilnahme tn ON t.Team_ID = tn.Team_ID LEFT JOIN rennen r ON tn.Teilnahme_ID = r.Teilnahme_ID WHERE tn.Veranstaltungs_ID = {0} AND r.Rennen_ID IS NULL", VeranstaltungId)
                    .Select(t => new NoTeilnahmeklasse
                    {
                        TeamId = t.TeamId,
                        Name = t.Name
                    })
                    .ToList();
            }
            catch (Exception)
            {
                // A fixed text is shown here instead of the exception message, so the underlying
                // database error is not displayed.
                MessageBox.Show("Fehler beim Lesen der NoTeilnahme!");
                NoTeilnahmeKlasse = null;
            }

            return NoTeilnahmeKlasse;


        }
        /// <summary>
        /// Reloads the row by TeilnahmeId, then copies VeranstaltungsId and TeamId from T; if no
        /// row matches, t is null and the first assignment throws into the catch.
        /// </summary>
        public void Update(Teilnahme T)
        {
            try
            {
                Teilnahme t = ctx.Teilnahmes.Where(t => t.TeilnahmeId == T.TeilnahmeId).FirstOrDefault();
                t.VeranstaltungsId = T.VeranstaltungsId;
                // Datum is set to the current local time on every update; any Datum carried by T
                // is not used.
                t.Datum = DateTime.Now;
                t.TeamId = T.TeamId;
                ctx.Teilnahmes.Update(t);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        /// <summary>
        /// Removes by key after a fresh lookup, so the argument only needs a correct TeilnahmeId.
        /// </summary>
        public void Delete(Teilnahme T)
        {
            try
            {
                Teilnahme t = ctx.Teilnahmes.Where(t => t.TeilnahmeId == T.TeilnahmeId).FirstOrDefault();
                ctx.Teilnahmes.Remove(t);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
    }

    /// <summary>
    /// Works on the Veranstaltungs set with the same save-or-clear pattern.
    /// </summary>
    internal class VeranstaltungController
    {
        internal DardabahnContext ctx;
        public VeranstaltungController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }
        public void Create(Veranstaltung v)
        {
            try
            {

                ctx.Veranstaltungs.Add(v);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        public List<Veranstaltung> ReadAll()
        {
            try
            {
                return ctx.Veranstaltungs.ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Each ShortVeranstaltung carries just the event id and its track id.
        /// </summary>
        public List<ShortVeranstaltung> ReadAllkurz()
        {
            List<ShortVeranstaltung> t;
            try
            {
                t = (from v in ctx.Veranstaltungs
                     select new ShortVeranstaltung
                     {
                         VeranstaltungsId = v.VeranstaltungsId,
                         RennstreckenId = v.RennstreckenId
                     }).ToList();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                t = null;
            }
            return t;
        }
        /// <summary>
        /// Only RennstreckenId is copied from v; the row is found by VeranstaltungsId, and a
        /// missing row leaves V null so the assignment throws into the catch.
        /// </summary>
        public void Update(Veranstaltung v)
        {
            try
            {
                Veranstaltung V = ctx.Veranstaltungs.Where(V => V.VeranstaltungsId == v.VeranstaltungsId).FirstOrDefault();
                V.RennstreckenId = v.RennstreckenId;
                ctx.Veranstaltungs.Update(V);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ctx.ChangeTracker.Clear();
            }
        }
        /// <summary>
        /// Looks the event up by VeranstaltungsId and removes it in one SaveChanges.
        /// </summary>
        public void Delete(Veranstaltung v)
        {
            try
            {
                Veranstaltung V = ctx.Veranstaltungs.Where(V => V.VeranstaltungsId == v.VeranstaltungsId).FirstOrDefault();
                ctx.Veranstaltungs.Remove(V);
                ctx.SaveChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // As in the other write methods, clearing drops all pending and tracked entities
                // of the shared context, so later saves from any controller start clean.
                ctx.ChangeTracker.Clear();
            }
        }


    }
}
