/*
 * Runs MainActivity under a chosen API level and theme, then checks the status bar state and the
 * native views built for the Material page. Start seeds the window with TranslucentStatus and,
 * from API 30, an appearance before PerformCreate, so tests can tell which bits the app changes
 * and which it keeps.
 */
using System.Linq;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using GiaPhaViet.Droid;
using GiaPhaViet.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Color = Android.Graphics.Color;

public class JobTests
{
    /// <summary>
    /// Android's appearance bits; the navigation bar bit is seeded only to show that it survives.
    /// </summary>
    const int LightStatusBars = 8, LightNavigationBars = 16;

    static MainActivity Start(int api, OSAppTheme theme = OSAppTheme.Light, int appearance = 0)
    {
        Build.VERSION.SdkInt = (BuildVersionCodes)api;
        PlatformServices.RequestedTheme = theme;
        var activity = new MainActivity();
        activity.Window.AddFlags(WindowManagerFlags.TranslucentStatus);
        // Mask -1 replaces every bit, so appearance 16 gives 0 & ~-1 | 16 & -1 = 16.
        activity.Window.InsetsController?.SetSystemBarsAppearance(appearance, -1);
        activity.PerformCreate(null);
        return activity;
    }

    [Fact]
    public void LightThemeSetsWhiteBarAndLightStatusBarBitOnly()
    {
        var window = Start(30, appearance: LightNavigationBars).Window;

        Assert.Equal(Color.White, window.StatusBarColor);
        // 8 | 16 = 24: the status bar bit is added and the seeded navigation bit is kept.
        Assert.Equal(LightStatusBars | LightNavigationBars, window.InsetsController.SystemBarsAppearance);
        // Only the draw flag remains, so the TranslucentStatus set in Start was cleared.
        Assert.Equal(WindowManagerFlags.DrawsSystemBarBackgrounds, window.Flags);
    }

    [Fact]
    public void DarkThemeSetsBlackBarAndClearsLightStatusBarBitOnly()
    {
        var window = Start(31, OSAppTheme.Dark, LightStatusBars | LightNavigationBars).Window;

        Assert.Equal(Color.Black, window.StatusBarColor);
        // The seeded 24 loses the status bar bit, leaving 16.
        Assert.Equal(LightNavigationBars, window.InsetsController.SystemBarsAppearance);
    }

    [Theory]
    [InlineData(OSAppTheme.Light)]
    [InlineData(OSAppTheme.Dark)]
    public void BelowApi30WindowIsLeftAsItWas(OSAppTheme theme)
    {
        var window = Start(29, theme).Window;

        // The default color has every channel at zero, so no color was set.
        Assert.Equal(default, window.StatusBarColor);
        Assert.Equal(WindowManagerFlags.TranslucentStatus, window.Flags);
    }

    [Fact]
    public void MaterialEntryIsTransparentAndDefaultEntryKeepsStockRenderer()
    {
        var activity = Start(30);
        var entry = activity.Renderers.OfType<CustomEntryRenderer>().Single();
        // White with zero alpha replaces the theme's underline background.
        Assert.Equal(new ColorDrawable(new Color(255, 255, 255, 0)), entry.Control.Background);

        // A page without the Material visual gets the stock renderer, appended last to the same
        // list.
        activity.LoadApplication(new Application { MainPage = new ContentPage { Content = new Entry() } });
        var stock = Assert.IsType<EntryRenderer>(activity.Renderers.Last());
        Assert.IsType<Drawable>(stock.Control.Background);
    }

    [Fact]
    public void MaterialLabelHasNoFontPadding()
    {
        Assert.False(Start(30).Renderers.OfType<CustomLabelRenderer>().Single().Control.IncludeFontPadding);
    }

    [Fact]
    public void MaterialPickerHasBorderlessGradientBackground()
    {
        var picker = Start(30).Renderers.OfType<CustomPickerRenderer>().Single();

        var background = Assert.IsType<GradientDrawable>(picker.Control.Background);
        // Zero width and a transparent color, so no border is drawn.
        Assert.Equal((0, Color.Transparent), (background.StrokeWidth, background.StrokeColor));
    }
}
