/*
 * Exercises the part 002 controllers, creating a new controller for each call; unlike part 001, a
 * Veranstaltung is created without a Rennstrecke, and results are checked straight after each
 * write. One test covers the selection lists and the list of teams not taking part. Another checks
 * how races of one event are summed, and the last runs a member through create, update and delete.
 */
using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System;
using System.Linq;
using Xunit;

namespace Dardabahn002.Tests
{
    /// <summary>
    /// Runs part 002's controllers, each of which opens its own context, against the Dardabahn
    /// database of .ci/run. Each test makes its own teams and events.
    /// </summary>
    public class ControllerTests
    {
        private static Team NewTeam()
        {
            // An object initializer leaves TeamId unset; the tests rely on Create filling it in.
            Team team = new Team { Name = "Team" + Guid.NewGuid().ToString("N")[..8] };
            new TeamController().Create(team);
            return team;
        }

        private static Veranstaltung NewVeranstaltung()
        {
            Veranstaltung veranstaltung = new Veranstaltung();
            new VeranstaltungController().Create(veranstaltung);
            return veranstaltung;
        }

        private static Teilnahme NewTeilnahme(Team team, Veranstaltung veranstaltung)
        {
            Teilnahme teilnahme = new Teilnahme { Datum = DateTime.Now, TeamId = team.TeamId, VeranstaltungsId = veranstaltung.VeranstaltungsId };
            new TeilnahmeController().Create(teilnahme);
            return teilnahme;
        }

        [Fact]
        public void Auswahlboxen_und_KeineTeilnahme()
        {
            Team anderswo = NewTeam();
            Team nurHier = NewTeam();
            Veranstaltung veranstaltung = NewVeranstaltung();
            Veranstaltung andere = NewVeranstaltung();
            NewTeilnahme(anderswo, andere);
            NewTeilnahme(nurHier, veranstaltung);
            // A Teilnahme with no team at the other event; it shows up below as an entry with
            // TeamId 0 and Name null.
            new TeilnahmeController().Create(new Teilnahme { Datum = DateTime.Now, VeranstaltungsId = andere.VeranstaltungsId });

            var teams = new TeamController().ReadAllkurz();
            Assert.Contains(teams, t => t.TeamId == anderswo.TeamId && t.Name == anderswo.Name);
            Assert.Contains(teams, t => t.TeamId == nurHier.TeamId && t.Name == nurHier.Name);
            var ids = new VeranstaltungController().ReadAllkurz().Select(v => v.VeranstaltungsId);
            Assert.Contains(veranstaltung.VeranstaltungsId, ids);
            Assert.Contains(andere.VeranstaltungsId, ids);

            // For part 002, the list holds teams that have no Teilnahme at this event: anderswo
            // takes part only elsewhere and is listed, while nurHier is not; Contains is used
            // because other tests' teams appear as well.
            var namen = new TeilnahmeController().ReadAllNoTeilnahme(veranstaltung.VeranstaltungsId).Select(n => n.Name);
            Assert.Contains(anderswo.Name, namen);
            Assert.DoesNotContain(nurHier.Name, namen);
            Assert.Contains(new TeilnahmeController().ReadAllNoTeilnahme(veranstaltung.VeranstaltungsId), n => n.TeamId == 0 && n.Name == null);
        }

        [Fact]
        public void Rennliste_SummiertSzenarienDerVeranstaltung()
        {
            Team team = NewTeam();
            Veranstaltung veranstaltung = NewVeranstaltung();
            Veranstaltung andere = NewVeranstaltung();
            Teilnahme hier = NewTeilnahme(team, veranstaltung);
            Teilnahme dort = NewTeilnahme(team, andere);
            // The Rennen are saved through a separate context, which using disposes after
            // SaveChanges.
            using (DardabahnContext context = new DardabahnContext())
            {
                context.Rennens.Add(new Rennen { Szenarien = "[Hindernis=3;Fahrtzeit=20;Kurve=x=4;]", TeilnahmeId = hier.TeilnahmeId });
                context.Rennens.Add(new Rennen { Szenarien = "[Hindernis=1;]", TeilnahmeId = dort.TeilnahmeId });
                context.SaveChanges();
            }

            // Only the Rennen of hier may appear; the test expects the scenario text without its
            // brackets and a Rundenzeit of 7 for it.
            RennenAnzeige rennen = Assert.Single(new RennenController().ReadAllAnzeigebyVeranstaltung(veranstaltung.VeranstaltungsId));
            Assert.Equal(7f, rennen.Rundenzeit);
            Assert.Equal(team.TeamId, rennen.TeamId);
            Assert.Equal("Hindernis=3;Fahrtzeit=20;Kurve=x=4;", rennen.Szenarien);
        }

        [Fact]
        public void Mitglieder_CreateUpdateDelete()
        {
            Team team = NewTeam();
            MitgliedController mc = new MitgliedController();
            Mitglied mitglied = new Mitglied { Vorname = "Anna", Nachname = "Berg", Alter = 20, TeamId = team.TeamId };
            mc.Create(mitglied);
            Assert.Equal("Anna", Assert.Single(mc.ReadByTeamIDkurz(team.TeamId)).Vorname);

            // The same tracked object is changed and passed back to Update through the one
            // controller mc.
            mitglied.Vorname = "Berta";
            mc.Update(mitglied);
            Assert.Equal("Berta", Assert.Single(mc.ReadByTeamIDkurz(team.TeamId)).Vorname);

            mc.Delete(mitglied);
            Assert.Empty(mc.ReadByTeamIDkurz(team.TeamId));
        }
    }
}
