using System;

namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche nur einige Attribute der Rennstrecken aufgreiffen soll
    /// </summary>
    public partial class ShortRennstrecke
    {
        /// <summary>
        /// Only the key and the owning team are copied, without the navigations.
        /// </summary>
        public int RennstreckenId { get; set; }

        public int? TeamId { get; set; }
    }
}
