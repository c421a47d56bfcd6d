/*
 * Entity for a team member; the full constructor sets every column but not the Team navigation,
 * and the empty one serves EF Core and object initializers.
 */
namespace Dardabahn_WPF.Models;

public partial class Mitglied
{
  public Mitglied()
  {
    
  }

  public Mitglied(int mitgliedid, string vorname, string nachname, int? alter, int? teamid)
  {
    MitgliedId = mitgliedid;
    Vorname = vorname;
    Nachname = nachname;
    Alter = alter;
    TeamId = teamid;
  }

  public int MitgliedId { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public int? Alter { get; set; }

    public int? TeamId { get; set; }

    public virtual Team Team { get; set; }
}
