using System;

namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche nur einige Attribute der Veranstaltungen aufgreiffen soll
    /// </summary>
    public partial class ShortVeranstaltung
    {
        /// <summary>
        /// Only the key and the track id are copied, without the navigations.
        /// </summary>
        public int VeranstaltungsId { get; set; }

        public int? RennstreckenId { get; set; }
    }
}
