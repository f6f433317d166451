using System.Windows;

namespace FinishUpdateLauncher
{
    public partial class App : Application
    {
    }
}
