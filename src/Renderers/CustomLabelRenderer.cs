/*
 * Removes Android's extra font padding above and below the text of Material-visual Labels, so
 * their height fits the glyphs more closely.
 */
using Android.Content;
using GiaPhaViet.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms;
[assembly: ExportRenderer(typeof(Label), typeof(CustomLabelRenderer), new[] { typeof(VisualMarker.MaterialVisual) })]

namespace GiaPhaViet.Droid.Renderers
{
    public class CustomLabelRenderer : LabelRenderer
    {
        public CustomLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            // The base call creates the native TextView that Control refers to.
            base.OnElementChanged(e);
            Control.SetIncludeFontPadding(false);
        }
    }
}
