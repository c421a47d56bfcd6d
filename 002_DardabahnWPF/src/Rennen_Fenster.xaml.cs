using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for Rennen_Fenster.xaml
    /// </summary>
    public partial class Rennen_Fenster : Window
    {
        /// <summary>
        /// Ein Fenster, welches der Änderung als auch dem anlgegen von Rennen dient
        /// </summary>
        public Rennen_Fenster()
        {
            // Builds the controls declared in the XAML file.
            InitializeComponent();
        }

        /// <summary>
        /// Refresh hook, kept so that all windows expose the same UpdateData method.
        /// </summary>
        public void UpdateData()
        {
        }
    }
}
