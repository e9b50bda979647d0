/*
 * Theme hook that App.OnStart calls once, choosing one method by theme.
 */
namespace GiaPhaViet.Helpers
{
    public interface IStatusBarStyleManager
    {
        void SetLightTheme();

        void SetDarkTheme();
    }
}
