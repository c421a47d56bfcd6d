/*
 * Veranstaltung id and track id, without navigation properties.
 */
namespace Dardabahn_WPF.Models;

public partial class ShortVeranstaltung
{
    public int VeranstaltungsId { get; set; }

    public int? RennstreckenId { get; set; }
}
