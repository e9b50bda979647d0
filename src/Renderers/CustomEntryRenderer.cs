/*
 * Makes Material-visual Entry controls on Android draw no background, which removes the native
 * underline and fill.
 */
using Android.Content;
using Android.Graphics.Drawables;
using GiaPhaViet.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
[assembly: ExportRenderer(typeof(Entry), typeof(CustomEntryRenderer), new[] { typeof(VisualMarker.MaterialVisual) })]

namespace GiaPhaViet.Droid.Renderers
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Skips when there is no native control or the element is being detached, since
            // NewElement is null on teardown.
            if (Control == null || e.NewElement == null)
            {
                return;
            }

            Control.Background = new ColorDrawable(Color.Transparent.ToAndroid());
        }
    }
}
