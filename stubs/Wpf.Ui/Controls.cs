// Stand-in for the WPF-UI package: only the button type that the launcher's views use.
namespace Wpf.Ui.Controls
{
    public class Button : System.Windows.Controls.Button
    {
    }
}
