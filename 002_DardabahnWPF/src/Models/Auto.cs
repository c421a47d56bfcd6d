/*
 * Car entity with a colour and an optional owning team.
 */
namespace Dardabahn_WPF.Models;

public partial class Auto
{
    public int AutoId { get; set; }

    public string Farbe { get; set; } = null!;

    public int? TeamId { get; set; }

    public virtual Team? Team { get; set; }
}
