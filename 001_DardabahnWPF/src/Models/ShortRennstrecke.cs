/*
 * Only a Rennstrecke's id and team id, with no navigation or event list.
 */
namespace Dardabahn_WPF.Models;

public partial class ShortRennstrecke
{
    public int RennstreckenId { get; set; }

    public int? TeamId { get; set; }
}
