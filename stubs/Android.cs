// Stand-in for Android: the device (API level, one window) and the Mono.Android members that the app calls.
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace Android.OS
{
    public enum BuildVersionCodes { R = 30 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Settable here so callers pick the API level; on Android it is read-only.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; }
        }
    }

    public class Bundle { }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Does nothing here; in Mono.Android it refreshes the app's generated resource ids.
        /// </summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android.Content
{
    public class Context { }
}

namespace Android.App
{
    public class Activity : Content.Context
    {
        public Window Window { get; } = new Window();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
    }
}

namespace Android.Graphics
{
    public readonly record struct Color(byte R, byte G, byte B, byte A)
    {
        public static Color White => new(255, 255, 255, 255);
        public static Color Black => new(0, 0, 0, 255);
        public static Color Transparent => new(0, 0, 0, 0);
    }
}

namespace Android.Graphics.Drawables
{
    public record Drawable;

    public record ColorDrawable(Color Color) : Drawable;

    public record GradientDrawable : Drawable
    {
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }

        public void SetStroke(int width, Color color) => (StrokeWidth, StrokeColor) = (width, color);
    }
}

namespace Android.Views
{
    [System.Flags]
    public enum WindowManagerFlags : uint { TranslucentStatus = 0x04000000, DrawsSystemBarBackgrounds = 0x80000000 }

    public enum WindowInsetsControllerAppearance { LightStatusBars = 8 }

    public interface IWindowInsetsController
    {
        int SystemBarsAppearance { get; }
        void SetSystemBarsAppearance(int appearance, int mask);
    }

    public class Window : IWindowInsetsController
    {
        public WindowManagerFlags Flags { get; private set; }
        public Color StatusBarColor { get; private set; }
        public int SystemBarsAppearance { get; private set; }

        // The window is its own insets controller, which first exists on API 30.
        public IWindowInsetsController InsetsController => Build.VERSION.SdkInt >= BuildVersionCodes.R ? this : null;

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        /// <summary>
        /// Stores the color whatever the flags are; on Android the color only shows while the
        /// window draws system bar backgrounds and TranslucentStatus is clear.
        /// </summary>
        public void SetStatusBarColor(Color color) => StatusBarColor = color;

        public void SetSystemBarsAppearance(int appearance, int mask) =>
            SystemBarsAppearance = SystemBarsAppearance & ~mask | appearance & mask;
    }

    public class View
    {
        // A plain Drawable stands for the theme's background (an EditText's underline).
        public Drawable Background { get; set; } = new Drawable();

        public void SetBackground(Drawable background) => Background = background;
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public bool IncludeFontPadding { get; private set; } = true;

        public void SetIncludeFontPadding(bool includePad) => IncludeFontPadding = includePad;
    }

    public class EditText : TextView { }
}
