/*
 * Holds one car entry: its key, its Farbe text, a nullable team key that lets a car belong to no
 * team, and a Team reference.
 */
namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Einrichtung der Tabelle Auto in der Datenbank.
    /// </summary>
    public class Auto
    {
        public int AutoId { get; set; }
        public string Farbe { get; set; }
        public int? TeamId { get; set; }
        public virtual Team Team { get; set; }

        public Auto()
        {
        }

        public Auto(int autoid, string farbe, int? teamid)
        {
            AutoId = autoid;
            Farbe = farbe;
            TeamId = teamid;
        }
    }
}
