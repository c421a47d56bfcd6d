using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System.Windows;
using System.Windows.Controls;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for Veranstaltung_Fenster.xaml
    /// </summary>
    public partial class Veranstaltung_Fenster : Window
    {
        /// <summary>
        /// Standart Konstruktor
        /// </summary>
        public Veranstaltung_Fenster()
        {
            // Builds the controls declared in the XAML file.
            InitializeComponent();
        }

        /// <summary>
        /// Refresh hook with the same name as in the other windows.
        /// </summary>
        public void UpdateData()
        {
        }
    }
}
