/*
 * Menu item for one accent color. Its command is created on first read, reused after that, and can
 * always run. When run, it stores Name as the theme preference if preferences exist, then applies
 * the theme by Name in either case.
 */
using System.Windows.Input;
using System.Windows.Media;
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    public class AccentColorMenuData
    {
        public string Name { get; set; }
        public SolidColorBrush ColorBrush { get; set; }
        public ICommand ChangeAccentCommand
        {
            get => changeAccentCommand ?? (changeAccentCommand =
                new SimpleCommand { CanExecuteDelegate = x => true, ExecuteDelegate = x => ChangeAccent()});
        }

        private ICommand changeAccentCommand;

        private void ChangeAccent()
        {
            //Note: CommonDataStatic.Preferences may be null.
            if (CommonDataStatic.Preferences != null)
                CommonDataStatic.Preferences.ApplicationThemeName = Name;

            ThemeManagerHelper.ApplyTheme(Name);
        }
    }
}
