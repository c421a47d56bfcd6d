/*
 * Mitglied columns without the Team navigation, for lists that need no related data.
 */
namespace Dardabahn_WPF.Models;

public partial class ShortMitglied
{
    public int MitgliedId { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public int? Alter { get; set; }

    public int? TeamId { get; set; }
}
