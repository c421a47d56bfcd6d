/*
 * Entity for one race under a Teilnahme; Startzeit and Endzeit are nullable floats with three
 * decimal places.
 */
namespace Dardabahn_WPF.Models;

public partial class Rennen
{
    public Rennen() {
        
    }
    public int RennenId { get; set; }

    public float? Startzeit { get; set; }

    public float? Endzeit { get; set; }

    public string Szenarien { get; set; }

    public int? TeilnahmeId { get; set; }

    public virtual Teilnahme Teilnahme { get; set; }
}
