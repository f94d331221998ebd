// Stand-in for the WPF-UI package: only the colour extension that the launcher calls.
using System.Windows.Media;

namespace Wpf.Ui.Extensions
{
    public static class ColorExtensions
    {
        public static SolidColorBrush ToBrush(this Color color)
            => new SolidColorBrush(color);
    }
}
