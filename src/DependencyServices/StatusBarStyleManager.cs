/*
 * Switches the Android status bar between white with dark icons and black with light icons,
 * through the Xamarin.Forms DependencyService. Both methods do nothing below Android 11, queue
 * their work on the UI thread and share a helper that readies the current activity's window.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using GiaPhaViet.Droid.DependencyServices;
using GiaPhaViet.Helpers;
using Plugin.CurrentActivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Color = Android.Graphics.Color;
[assembly: Dependency(typeof(StatusBarStyleManager))]

namespace GiaPhaViet.Droid.DependencyServices
{
    public class StatusBarStyleManager : IStatusBarStyleManager
    {
        public void SetLightTheme()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Window w = GetCurrentWindow();

                    WindowInsetsControllerAppearance flag = WindowInsetsControllerAppearance.LightStatusBars;

                    // Value and mask are both LightStatusBars, so only that bit is set, which
                    // makes the status bar icons dark.
                    w.InsetsController?.SetSystemBarsAppearance((int)flag, (int)flag);
                    w.SetStatusBarColor(Color.White);
                });
            }
        }

        public void SetDarkTheme()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Window w = GetCurrentWindow();

                    // Value 0 under the same mask clears just that bit, so the icons turn light.
                    w.InsetsController?.SetSystemBarsAppearance(0, (int)WindowInsetsControllerAppearance.LightStatusBars);
                    w.SetStatusBarColor(Color.Black);
                });
            }
        }

        Window GetCurrentWindow()
        {
            var window = CrossCurrentActivity.Current.Activity.Window;
            // Unless translucency is cleared and this flag is added, SetStatusBarColor has no
            // effect.
            window.ClearFlags(WindowManagerFlags.TranslucentStatus);
            window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            return window;
        }

    }
}
