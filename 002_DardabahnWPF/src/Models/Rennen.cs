/*
 * Race entity with start and end times, an optional Teilnahme, and a Szenarien text that
 * RennenController sums into a lap time.
 */
namespace Dardabahn_WPF.Models;

public partial class Rennen
{
    public int RennenId { get; set; }

    public float? Startzeit { get; set; }

    public float? Endzeit { get; set; }

    public string? Szenarien { get; set; }

    public int? TeilnahmeId { get; set; }

    public virtual Teilnahme? Teilnahme { get; set; }
}
