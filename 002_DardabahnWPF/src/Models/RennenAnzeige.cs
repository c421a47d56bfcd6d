namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche dient um alle benoetigten Informationen zusammenzufügen für das Rennenanzeigefenster
    /// </summary>
    public partial class RennenAnzeige
    {
        /// <summary>
        /// Combines Rennen fields with TeamId and VeranstaltungsId taken from the linked Teilnahme.
        /// </summary>
        public int RennenId { get; set; }

        public float? Startzeit { get; set; }

        public float? Endzeit { get; set; }
        /// <summary>
        /// The sum of the numeric scenario values, computed in RennenController rather than stored
        /// in the database.
        /// </summary>
        public float? Rundenzeit { get; set; }
        public string? Szenarien { get; set; }

        public int? TeilnahmeId { get; set; }
        public int? TeamId { get; set; }
        public int? VeranstaltungsId { get; set; }

    }
}
