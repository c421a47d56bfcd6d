using System;

namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche nur einige Attribute der Mitglieder aufgreiffen soll
    /// </summary>
    public partial class ShortMitglied
    {
        /// <summary>
        /// Copy of Mitglied without the Team navigation, so nothing related is loaded for display.
        /// </summary>
        public int MitgliedId { get; set; }

        public string Vorname { get; set; } = null!;

        public string Nachname { get; set; } = null!;

        public int? Alter { get; set; }

        public int? TeamId { get; set; }
    }
}
