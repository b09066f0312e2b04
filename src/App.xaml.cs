using System.Windows;
using System.Xaml;

namespace Project_Dark_Launcher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        
    }
}
