/*
 * WPF application class whose startup override only runs the base startup behaviour.
 */
using System.Windows;

namespace ModeThemes
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
        }
    }
}
