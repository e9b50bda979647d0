// The start: plays Android's part. Arguments: the API level (30 when left out) and "dark" for dark mode.
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using GiaPhaViet.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

// Sets the API level and theme from the arguments and runs MainActivity's creation. It then prints
// the window's status bar color, appearance bits and flags, and each renderer's element, native
// view and background.
Build.VERSION.SdkInt = (BuildVersionCodes)(args.Length > 0 ? int.Parse(args[0]) : 30);
PlatformServices.RequestedTheme = args.Length > 1 && args[1] == "dark" ? OSAppTheme.Dark : OSAppTheme.Light;

var activity = new MainActivity();
activity.PerformCreate(null);

var window = activity.Window;
// InsetsController is null below API 30, so the appearance prints as none there.
var appearance = (WindowInsetsControllerAppearance?)window.InsetsController?.SystemBarsAppearance;
Console.WriteLine($"status bar: {window.StatusBarColor}, appearance {appearance?.ToString() ?? "none"}, flags {window.Flags}");
foreach (var renderer in activity.Renderers)
{
    var view = renderer.View;
    Console.WriteLine($"{renderer.Element.GetType().Name}: {view.GetType().Name}, background {view.Background}"
        + (view is TextView text ? $", font padding {text.IncludeFontPadding}" : ""));
}
