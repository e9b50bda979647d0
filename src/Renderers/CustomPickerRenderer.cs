/*
 * Gives Material-visual Pickers on Android an empty background drawable in place of the native
 * one, so no border or underline is drawn.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using GiaPhaViet.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Graphics.Drawables.GradientDrawable;
[assembly: ExportRenderer(typeof(Picker), typeof(CustomPickerRenderer), new[] { typeof(VisualMarker.MaterialVisual) })]

namespace GiaPhaViet.Droid.Renderers
{
    public class CustomPickerRenderer : PickerRenderer
    {
        public CustomPickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control == null || e.NewElement == null)
            {
                return;
            }

            // A new GradientDrawable has no fill color, and the zero-width transparent stroke adds
            // no outline, so it paints nothing.
            GradientDrawable gradient = new GradientDrawable();
            gradient.SetStroke(0, Android.Graphics.Color.Transparent);

            Control.SetBackground(gradient);
        }
    }
}
