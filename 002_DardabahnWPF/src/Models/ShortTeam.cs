using System;

namespace Dardabahn_WPF.Models
{
    /// <summary>
    /// Eine Klasse, welche nur einige Attribute der Teams aufgreiffen soll
    /// </summary>
    public partial class ShortTeam
    {
        /// <summary>
        /// Only the id and name are copied, which is enough for the team selection box.
        /// </summary>
        public int TeamId { get; set; }

        public string Name { get; set; } = null!;
    }
}
