using Dardabahn_WPF.Controller;
using Dardabahn_WPF.Models;
using System.Windows;

namespace Dardabahn_WPF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }

}
