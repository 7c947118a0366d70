using Driven.Controls;
using Driven.Droid.CustomRenderers;
using Driven.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

// Each renderer against the Driven control it is written for. CalenderViewRenderer and
// PaymentOptionFrameRenderer have no Driven control (the payment options use plain Frames), so
// they stay unregistered rather than replace the renderer of every View or Frame.
[assembly: ExportRenderer(typeof(LargeEntry), typeof(CustomEntryRenderer))]
[assembly: ExportRenderer(typeof(LargeLabel), typeof(LargeLabelWithRightArrowRenderer))]
[assembly: ExportRenderer(typeof(CircleImage), typeof(CircleImageRenderer))]
[assembly: ExportRenderer(typeof(CustomViewCell), typeof(CustomViewCellRenderer))]
[assembly: ExportRenderer(typeof(Driven.Controls.ListView), typeof(Driven.Droid.CustomRenderers.ListViewRenderer))]
[assembly: ExportRenderer(typeof(PdfView), typeof(PdfViewRenderer))]
[assembly: ExportRenderer(typeof(GradientBoxView), typeof(GradientBoxViewRenderer))]
[assembly: ExportRenderer(typeof(StripeCardInputWidget), typeof(StripeCardInputWidgetRenderer))]

// Resolved by a RoutingEffect as "Driven.ShadowEffect".
[assembly: ResolutionGroupName("Driven")]
[assembly: ExportEffect(typeof(ShadowEffect), nameof(ShadowEffect))]
