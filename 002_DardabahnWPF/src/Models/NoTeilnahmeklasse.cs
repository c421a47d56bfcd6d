namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche dient um die Team_ids und die dadzugehoerigen Namen zu der Veranstaltung anzuzeigen
    /// </summary>
    internal class NoTeilnahmeklasse
    {
        /// <summary>
        /// Holds 0 when the participation has no team.
        /// </summary>
        public int TeamId { get; set; }
        public string Name { get; set; }
    }
}
