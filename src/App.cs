/*
 * Builds one Material-visual page with a label, an entry and a two-item picker. On start it asks
 * the DependencyService for the platform's status bar manager and styles the bar by theme.
 */
using GiaPhaViet.Helpers;
using Xamarin.Forms;

namespace GiaPhaViet
{
    public class App : Application
    {
        public App()
        {
            MainPage = new ContentPage
            {
                Visual = VisualMarker.Material,
                Content = new StackLayout
                {
                    Children =
                    {
                        new Label { Text = "Gia phả Việt" },
                        new Entry { Placeholder = "Họ và tên" },
                        new Picker { Title = "Giới tính", Items = { "Nam", "Nữ" } }
                    }
                }
            };
        }

        protected override void OnStart()
        {
            var statusBar = DependencyService.Get<IStatusBarStyleManager>();
            // Only Dark takes this branch; Light and Unspecified both get the light style.
            if (RequestedTheme == OSAppTheme.Dark)
            {
                statusBar.SetDarkTheme();
            }
            else
            {
                statusBar.SetLightTheme();
            }
        }
    }
}
