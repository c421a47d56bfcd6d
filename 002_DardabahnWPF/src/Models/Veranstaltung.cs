/*
 * Event entity held on an optional race track, with the participations that refer to it.
 */
using System.Collections.Generic;

namespace Dardabahn_WPF.Models;

public partial class Veranstaltung
{
    public int VeranstaltungsId { get; set; }

    public int? RennstreckenId { get; set; }


    public virtual Rennstrecke? Rennstrecken { get; set; }

    public virtual ICollection<Teilnahme> Teilnahmes { get; set; } = new List<Teilnahme>();
}
