/*
 * Entity for a track with an optional owning team; Veranstaltungs starts as an empty list, so
 * events can be added without a null check.
 */
using System.Collections.Generic;

namespace Dardabahn_WPF.Models;

public partial class Rennstrecke
{
  public Rennstrecke()
  {
    
  }

  public Rennstrecke(int rennstreckenid, int? teamid)
  {
    RennstreckenId = rennstreckenid;
    TeamId = teamid;
  }

  public int RennstreckenId { get; set; }

    public int? TeamId { get; set; }

    public virtual Team Team { get; set; }

    public virtual ICollection<Veranstaltung> Veranstaltungs { get; set; } = new List<Veranstaltung>();
}
