using System;

namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche nur einige Attribute der Autos aufgreiffen soll
    /// </summary>
    public partial class ShortAuto
    {
        /// <summary>
        /// Copy of Auto without the Team navigation, suitable for display lists.
        /// </summary>
        public int AutoId { get; set; }

        public string Farbe { get; set; } = null!;

        public int? TeamId { get; set; }
    }
}
