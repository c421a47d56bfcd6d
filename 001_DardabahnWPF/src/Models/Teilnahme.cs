/*
 * Entity linking a Team to a Veranstaltung on a date, with its Rennen rows under it. Both foreign
 * keys and Datum are nullable, so a row can lack any of them. Rennens starts empty, so races can
 * be added before saving.
 */
using System;
using System.Collections.Generic;

namespace Dardabahn_WPF.Models;

public partial class Teilnahme
{
    public Teilnahme()
    {
        
    }

    public Teilnahme(int teilnahmeid, DateTime? datum, int? teamid, int? veranstaltungsid)
    {
      TeilnahmeId = teilnahmeid;
      Datum = datum;
      TeamId = teamid;
      VeranstaltungsId = veranstaltungsid;
    }

    public int TeilnahmeId { get; set; }

    public DateTime? Datum { get; set; }

    public int? TeamId { get; set; }

    public int? VeranstaltungsId { get; set; }

    public virtual Team Team { get; set; }

    public virtual Veranstaltung Veranstaltungs { get; set; }

    public virtual ICollection<Rennen> Rennens { get; set; } = new List<Rennen>();
}
