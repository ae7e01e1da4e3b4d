using System.Windows;

namespace gccheck
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {
    }
}
