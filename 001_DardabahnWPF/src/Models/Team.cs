/*
 * Root entity of the model; its four collections start empty and fill from the foreign keys of
 * Auto, Mitglied, Rennstrecke and Teilnahme when related rows load. Its only constructor takes
 * teamId and name, and EF Core binds those columns through it by name.
 */
using System.Collections.Generic;

namespace Dardabahn_WPF.Models;

public partial class Team
{
  public Team(int teamId, string name)
  {
    TeamId = teamId;
    Name = name;
  }

  public int TeamId { get; set; }

    public string Name { get; set; }

    public virtual ICollection<Auto> Autos { get; set; } = new List<Auto>();

    public virtual ICollection<Mitglied> Mitglieds { get; set; } = new List<Mitglied>();

    public virtual ICollection<Rennstrecke> Rennstreckes { get; set; } = new List<Rennstrecke>();

    public virtual ICollection<Teilnahme> Teilnahmes { get; set; } = new List<Teilnahme>();
}
