// Stand-in for Xamarin.Forms.Platform.Android, which needs a device: Forms.Init, the activity, the stock renderers.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(Entry), typeof(EntryRenderer))]
[assembly: ExportRenderer(typeof(Label), typeof(LabelRenderer))]
[assembly: ExportRenderer(typeof(Picker), typeof(PickerRenderer))]
[assembly: Dependency(typeof(SystemResourcesProvider))]

namespace Xamarin.Forms
{
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
        public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals) { }
    }

    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class PlatformServices : DispatchProxy
    {
        public static OSAppTheme RequestedTheme { get; set; }

        /// <summary>
        /// Answers only these three members and throws NotSupportedException for any other, whereas
        /// the Android services implement them all.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args) => targetMethod.Name switch
        {
            "BeginInvokeOnMainThread" => ((Action)args[0]).DynamicInvoke(), // at once: one thread here
            "GetAssemblies" => AppDomain.CurrentDomain.GetAssemblies(),
            "get_RequestedTheme" => RequestedTheme,
            _ => throw new NotSupportedException(targetMethod.Name)
        };
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public class FormsAppCompatActivity : Activity
    {
        public List<IVisualElementRenderer> Renderers { get; } = new List<IVisualElementRenderer>();

        /// <summary>
        /// Renders the page and every descendant at once into Renderers, which grows across calls,
        /// then raises start here; Android raises it when the activity itself starts.
        /// </summary>
        public void LoadApplication(Application application)
        {
            var page = application.MainPage;
            foreach (var element in ((IElementController)page).Descendants().Prepend(page))
            {
                if (Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, this) is { } renderer)
                {
                    renderer.SetElement((VisualElement)element);
                    Renderers.Add(renderer);
                }
            }
            application.SendStart();
        }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    public record ElementChangedEventArgs<TElement>(TElement OldElement, TElement NewElement) where TElement : Element;

    public class ViewRenderer<TView, TNativeView> : IVisualElementRenderer where TView : View where TNativeView : AView, new()
    {
        public ViewRenderer(Context context) { }

        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        AView IVisualElementRenderer.View => Control;

        public void SetElement(VisualElement element) =>
            OnElementChanged(new ElementChangedEventArgs<TView>(Element, Element = (TView)element));

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            // Makes the native view itself for the first element; Xamarin's ViewRenderer leaves
            // Control null until a subclass sets it.
            if (Control == null && e.NewElement != null)
                Control = new TNativeView();
        }
    }

    public class EntryRenderer(Context context) : ViewRenderer<Entry, EditText>(context);

    public class LabelRenderer(Context context) : ViewRenderer<Label, TextView>(context);

    public class PickerRenderer(Context context) : ViewRenderer<Picker, EditText>(context);

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color) =>
            new((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
