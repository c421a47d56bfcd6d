/*
 * Three-column Auto projection filled by ReadByTeamIDkurz, without the Team navigation.
 */
namespace Dardabahn_WPF.Models;

public partial class ShortAuto
{
    public int AutoId { get; set; }

    public string Farbe { get; set; }

    public int? TeamId { get; set; }
}
