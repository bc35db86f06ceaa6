using System.Windows;
using System.Windows.Media;

namespace Welvatro.UI.DataAccess
{
    /// <summary>
    /// Applies the accent colour chosen in the menu to the running WPF application.
    /// </summary>
    public static class ThemeManagerHelper
    {
        /// <summary>
        /// The theme is named by its accent colour ("Blue", "#FF1BA1E2"); its colour and brush
        /// become the application's AccentColor and AccentColorBrush resources.
        /// </summary>
        public static void ApplyTheme(string themeName)
        {
            if (Application.Current == null)
            {
                return;
            }

            var color = (Color)ColorConverter.ConvertFromString(themeName);
            Application.Current.Resources["AccentColor"] = color;
            Application.Current.Resources["AccentColorBrush"] = new SolidColorBrush(color);
        }
    }
}
