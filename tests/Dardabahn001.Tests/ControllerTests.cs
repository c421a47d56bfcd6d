/*
 * Exercises the part 001 controllers end to end: each test builds the rows it needs through the
 * helper methods, then creates, reads, updates and deletes through the shared ioc. Results are
 * mostly read back through a fresh IO_Controller, so a check sees what another controller instance
 * gets back and not only the objects the test wrote. Failures are detected by clearing
 * MessageBox.Last before a call and checking afterwards that the controller reported a message.
 * The helpers build the chain the tests rely on: Team, then Rennstrecke, then Veranstaltung, then
 * Teilnahme.
 */
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System;
using System.Linq;
using System.Windows;
using Xunit;

namespace Dardabahn001.Tests
{
    /// <summary>
    /// Runs part 001's controllers through one IO_Controller, as MainWindow hands it to every
    /// window, against the dardabahn database of .ci/run. Each test makes its own teams and events.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own
        /// IO_Controller and shares none with the others.
        /// </summary>
        private readonly IO_Controller ioc = new IO_Controller();

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID to the prefix, so "Team" yields a
        /// 12-character name that lets name lookups and Contains checks pick out this test's row in
        /// a shared database.
        /// </summary>
        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

        private Team NewTeam()
        {
            // Id 0 is passed in, and the tests then rely on Create leaving the id the database
            // assigned in team.TeamId.
            Team team = new Team(0, Unique("Team"));
            ioc.tc.Create(team);
            return team;
        }

        private Veranstaltung NewVeranstaltung(Team team)
        {
            // A Veranstaltung needs a Rennstrecke, and a Rennstrecke belongs to a team, so the
            // event is built on a new track of the given team.
            Rennstrecke rennstrecke = new Rennstrecke(0, team.TeamId);
            ioc.rsc.Create(rennstrecke);
            Veranstaltung veranstaltung = new Veranstaltung(0, rennstrecke.RennstreckenId);
            ioc.vc.Create(veranstaltung);
            return veranstaltung;
        }

        private Teilnahme NewTeilnahme(Team team, Veranstaltung veranstaltung)
        {
            Teilnahme teilnahme = new Teilnahme(0, DateTime.Now, team.TeamId, veranstaltung.VeranstaltungsId);
            ioc.tec.Create(teilnahme);
            return teilnahme;
        }

        [Fact]
        public void Teams_CreateReadUpdateDelete()
        {
            Team team = NewTeam();
            Assert.Contains(ioc.tc.ReadAll(), t => t.Name == team.Name);
            Assert.Contains(ioc.tc.ReadAllkurz(), t => t.TeamId == team.TeamId && t.Name == team.Name);
            Assert.Equal(team.TeamId, ioc.tc.ReadByName(team.Name).TeamId);

            string neu = Unique("Neu");
            ioc.tc.Update(new Team(team.TeamId, neu));
            // The lookup is by the new name and goes through a fresh controller, so it passes only
            // if the rename was stored under the same id.
            Assert.Equal(team.TeamId, new IO_Controller().tc.ReadByName(neu).TeamId);

            ioc.tc.Delete(new Team(team.TeamId, neu));
            Assert.DoesNotContain(new IO_Controller().tc.ReadAllkurz(), t => t.TeamId == team.TeamId);

            // Clearing Last first means the assertion sees only the message from the next call; an
            // Update with id -1 is expected to report and not throw.
            MessageBox.Last = null;
            ioc.tc.Update(new Team(-1, neu));
            Assert.Equal("Team nicht gefunden.", MessageBox.Last);
        }

        [Fact]
        public void Mitglieder_CreateReadUpdateDelete()
        {
            Team team = NewTeam();
            Team other = NewTeam();
            Mitglied mitglied = new Mitglied(0, "Anna", "Berg", 20, team.TeamId);
            ioc.mc.Create(mitglied);
            Assert.Contains(ioc.mc.ReadByTeamIDkurz(team.TeamId), m => m.MitgliedId == mitglied.MitgliedId);
            // The second team has no members, which shows ReadByTeamIDkurz filters by team.
            Assert.Empty(ioc.mc.ReadByTeamIDkurz(other.TeamId));

            // The new TeamId points to the other team, yet the next lines still find the member
            // under the first team with the new names and age, so the test expects Update to leave
            // TeamId unchanged.
            ioc.mc.Update(new Mitglied(mitglied.MitgliedId, "Berta", "Tal", 31, other.TeamId));
            ShortMitglied gelesen = Assert.Single(new IO_Controller().mc.ReadByTeamIDkurz(team.TeamId));
            // The (int?) cast makes both tuples the same type, so Assert.Equal compares them as
            // values against the nullable Alter.
            Assert.Equal(("Berta", "Tal", (int?)31), (gelesen.Vorname, gelesen.Nachname, gelesen.Alter));

            ioc.mc.Delete(mitglied);
            Assert.Empty(new IO_Controller().mc.ReadByTeamIDkurz(team.TeamId));

            MessageBox.Last = null;
            // Deleting the same member a second time is expected to report "Mitglied nicht
            // gefunden." and not throw.
            ioc.mc.Delete(mitglied);
            Assert.Equal("Mitglied nicht gefunden.", MessageBox.Last);

            MessageBox.Last = null;
            // Team id -1 matches no team, so Create must report; the valid Create that follows
            // must still succeed, leaving exactly Dora under the team.
            ioc.mc.Create(new Mitglied(0, "Carl", "Ohne", 40, -1));
            Assert.NotNull(MessageBox.Last);
            ioc.mc.Create(new Mitglied(0, "Dora", "Hof", 22, team.TeamId));
            Assert.Single(new IO_Controller().mc.ReadByTeamIDkurz(team.TeamId));
        }

        [Fact]
        public void Autos_CreateReadUpdateDelete()
        {
            Team team = NewTeam();
            Auto auto = new Auto(0, "Rot", team.TeamId);
            ioc.ac.Create(auto);
            Assert.Equal(auto.AutoId, Assert.Single(ioc.ac.ReadByTeamIDkurz(team.TeamId)).AutoId);

            ioc.ac.Update(new Auto(auto.AutoId, "Blau", team.TeamId));
            Assert.Equal("Blau", Assert.Single(new IO_Controller().ac.ReadByTeamIDkurz(team.TeamId)).Farbe);

            ioc.ac.Delete(auto);
            Assert.Empty(new IO_Controller().ac.ReadByTeamIDkurz(team.TeamId));

            MessageBox.Last = null;
            // As with members, a failed Create for team -1 must report and must not stop the next
            // valid Create.
            ioc.ac.Create(new Auto(0, "Gelb", -1));
            Assert.NotNull(MessageBox.Last);
            ioc.ac.Create(new Auto(0, "Gelb", team.TeamId));
            Assert.Single(new IO_Controller().ac.ReadByTeamIDkurz(team.TeamId));
        }

        [Fact]
        public void Rennstrecken_CreateReadDelete()
        {
            Team team = NewTeam();
            Rennstrecke rennstrecke = new Rennstrecke(0, team.TeamId);
            ioc.rsc.Create(rennstrecke);
            Assert.Equal(rennstrecke.RennstreckenId, Assert.Single(ioc.rsc.ReadbyTeamIDkurz(team.TeamId)).RennstreckenId);

            MessageBox.Last = null;
            // Deleting an unknown id must report and leave the team's existing track in place.
            ioc.rsc.Delete(new Rennstrecke(-1, team.TeamId));
            Assert.NotNull(MessageBox.Last);
            Assert.Single(new IO_Controller().rsc.ReadbyTeamIDkurz(team.TeamId));

            ioc.rsc.Delete(rennstrecke);
            Assert.Empty(new IO_Controller().rsc.ReadbyTeamIDkurz(team.TeamId));

            // A track that an event uses must not be deleted: the Delete reports, the track stays,
            // and one more Create brings the team's count to 2.
            Rennstrecke belegt = new Rennstrecke(0, team.TeamId);
            ioc.rsc.Create(belegt);
            new IO_Controller().vc.Create(new Veranstaltung(0, belegt.RennstreckenId));
            MessageBox.Last = null;
            ioc.rsc.Delete(belegt);
            Assert.NotNull(MessageBox.Last);
            ioc.rsc.Create(new Rennstrecke(0, team.TeamId));
            Assert.Equal(2, new IO_Controller().rsc.ReadbyTeamIDkurz(team.TeamId).Count);
        }

        [Fact]
        public void Veranstaltungen_und_Teilnahmen_CreateReadUpdateDelete()
        {
            Team team = NewTeam();
            Veranstaltung veranstaltung = NewVeranstaltung(team);
            Rennstrecke andere = new Rennstrecke(0, team.TeamId);
            ioc.rsc.Create(andere);
            Assert.Contains(ioc.vc.ReadAllkurz(), v => v.VeranstaltungsId == veranstaltung.VeranstaltungsId);
            ioc.vc.Update(new Veranstaltung(veranstaltung.VeranstaltungsId, andere.RennstreckenId));
            Assert.Contains(new IO_Controller().vc.ReadAllkurz(), v => v.VeranstaltungsId == veranstaltung.VeranstaltungsId && v.RennstreckenId == andere.RennstreckenId);
            MessageBox.Last = null;
            // Moving the event to track -1 must report.
            ioc.vc.Update(new Veranstaltung(veranstaltung.VeranstaltungsId, -1));
            Assert.NotNull(MessageBox.Last);

            DateTime alt = new DateTime(2020, 1, 1);
            Teilnahme teilnahme = new Teilnahme(0, alt, team.TeamId, veranstaltung.VeranstaltungsId);
            ioc.tec.Create(teilnahme);
            // A Teilnahme created with a 2020 date reads back with exactly that date.
            Assert.Contains(ioc.tec.ReadAllkurz(), t => t.TeilnahmeId == teilnahme.TeilnahmeId && t.Datum == alt);
            // vorher is taken one second before the Update, which passes the 2020 date again; the
            // check holds only if the stored Datum was set to about the time of the Update rather
            // than kept.
            DateTime vorher = DateTime.Now.AddSeconds(-1);
            ioc.tec.Update(new Teilnahme(teilnahme.TeilnahmeId, alt, team.TeamId, veranstaltung.VeranstaltungsId));
            Assert.True(new IO_Controller().tec.ReadAllkurz().Single(t => t.TeilnahmeId == teilnahme.TeilnahmeId).Datum >= vorher);

            // The Teilnahme is deleted before its event, so the event is no longer referenced when
            // it is deleted.
            ioc.tec.Delete(teilnahme);
            Assert.DoesNotContain(new IO_Controller().tec.ReadAllkurz(), t => t.TeilnahmeId == teilnahme.TeilnahmeId);
            ioc.vc.Delete(veranstaltung);
            Assert.DoesNotContain(new IO_Controller().vc.ReadAllkurz(), v => v.VeranstaltungsId == veranstaltung.VeranstaltungsId);
        }

        [Fact]
        public void Rennauswertung_ZeigtNurRennenDerVeranstaltung()
        {
            Team team = NewTeam();
            Team zweites = NewTeam();
            Veranstaltung veranstaltung = NewVeranstaltung(team);
            Veranstaltung andere = NewVeranstaltung(team);
            Teilnahme erste = NewTeilnahme(team, veranstaltung);
            Teilnahme zweite = NewTeilnahme(zweites, veranstaltung);
            // fremde belongs to the other event, and its Rennen must not show in the result for
            // veranstaltung.
            Teilnahme fremde = NewTeilnahme(team, andere);
            foreach (Teilnahme t in new[] { erste, zweite, fremde })
            {
                // The Rennen are written straight through rc's context and saved together below.
                ioc.rc.ctx.Rennens.Add(new Rennen { Startzeit = 1.5f, Endzeit = 13.75f, Szenarien = "", TeilnahmeId = t.TeilnahmeId });
            }
            ioc.rc.ctx.SaveChanges();

            var anzeige = new IO_Controller().rc.ReadAllAnzeigebyVeranstaltung(veranstaltung.VeranstaltungsId);
            // Both teams of veranstaltung appear, and fremde does not; the expected order holds
            // while ids rise in creation order.
            Assert.Equal(new int?[] { team.TeamId, zweites.TeamId }, anzeige.Select(r => r.TeamId).OrderBy(id => id));
            // 13.75 minus 1.5 is 12.25, so the test expects Rundenzeit to be Endzeit minus
            // Startzeit.
            Assert.All(anzeige, r => Assert.Equal(12.25f, r.Rundenzeit));
            Assert.All(anzeige, r => Assert.Equal(veranstaltung.VeranstaltungsId, r.VeranstaltungsId));
        }

        [Fact]
        public void KeineTeilnahme_ListetTeamsOhneRennen()
        {
            Team ohneRennen = NewTeam();
            Team mitRennen = NewTeam();
            Veranstaltung veranstaltung = NewVeranstaltung(ohneRennen);
            // ohneRennen takes part without a race, and mitRennen takes part with one.
            NewTeilnahme(ohneRennen, veranstaltung);
            Teilnahme gefahren = NewTeilnahme(mitRennen, veranstaltung);
            ioc.rc.ctx.Rennens.Add(new Rennen { Startzeit = 1, Endzeit = 2, Szenarien = "", TeilnahmeId = gefahren.TeilnahmeId });
            ioc.rc.ctx.SaveChanges();

            var namen = ioc.tec.ReadAllNoTeilnahme(veranstaltung.VeranstaltungsId).Select(n => n.Name);
            // Exact equality: for part 001, only teams that take part in this event without a
            // Rennen are listed, so teams from other tests do not appear.
            Assert.Equal(new[] { ohneRennen.Name }, namen);
        }
    }
}
