/*
 * Team id and name, without Team's four child collections.
 */
namespace Dardabahn_WPF.Models;

public partial class ShortTeam
{
    public int TeamId { get; set; }

    public string Name { get; set; }
}
