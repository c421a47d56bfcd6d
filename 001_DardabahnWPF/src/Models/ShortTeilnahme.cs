/*
 * Teilnahme columns without the Team, Veranstaltungs or Rennens navigations.
 */
using System;

namespace Dardabahn_WPF.Models;

public partial class ShortTeilnahme
{
    public int TeilnahmeId { get; set; }

    public DateTime? Datum { get; set; }

    public int? TeamId { get; set; }

    public int? VeranstaltungsId { get; set; }
}
