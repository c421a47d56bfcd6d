/*
 * Entity for an event on an optional Rennstrecke; Teilnahmes starts empty and collects the
 * participations whose VeranstaltungsId points here.
 */
using System.Collections.Generic;

namespace Dardabahn_WPF.Models;

public partial class Veranstaltung
{
    public Veranstaltung() {
        
    }

    public Veranstaltung(int veranstaltungsid, int? rennstreckenid)
    {
      VeranstaltungsId = veranstaltungsid;
      RennstreckenId = rennstreckenid;
    }

    public int VeranstaltungsId { get; set; }

    public int? RennstreckenId { get; set; }

    public virtual Rennstrecke Rennstrecken { get; set; }

    public virtual ICollection<Teilnahme> Teilnahmes { get; set; } = new List<Teilnahme>();
}
