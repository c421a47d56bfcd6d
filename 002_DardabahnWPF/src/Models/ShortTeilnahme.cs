using System;

namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche nur einige Attribute der Teilnahmen aufgreiffen soll
    /// </summary>
    public partial class ShortTeilnahme
    {
        public int TeilnahmeId { get; set; }

        /// <summary>
        /// Copied unchanged, so it may be null.
        /// </summary>
        public DateTime? Datum { get; set; }

        public int? TeamId { get; set; }

        public int? VeranstaltungsId { get; set; }
    }
}
