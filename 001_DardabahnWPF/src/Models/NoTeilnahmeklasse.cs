/*
 * Pairs a team id with a name, and has none of Team's navigation collections.
 */
namespace Dardabahn_WPF.Models
{
  class NoTeilnahmeklasse
  {
    public int TeamId { get; set; }
    public string Name { get; set; }

    public NoTeilnahmeklasse()
    {
        
    }

    public NoTeilnahmeklasse(int teamid, string name, int teilnahmeid)
    {
      TeamId = teamid;
      Name = name;
    }
  }
}
