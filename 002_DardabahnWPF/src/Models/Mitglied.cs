/*
 * Member entity with first and last name, an optional age and an optional team.
 */
namespace Dardabahn_WPF.Models;

public partial class Mitglied
{
    public int MitgliedId { get; set; }

    public string Vorname { get; set; } = null!;

    public string Nachname { get; set; } = null!;

    public int? Alter { get; set; }

    public int? TeamId { get; set; }

    public virtual Team? Team { get; set; }
}
