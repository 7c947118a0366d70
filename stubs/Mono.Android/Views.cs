// Stand-in for Mono.Android (the Android runtime API): Android.Graphics, Views, Widget and Webkit; views keep their state and children, windows their flags, nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b, int a)
        {
            argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff);
        }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static implicit operator int(Color color) => color.argb;

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xff000000));
        public static Color White => new Color(unchecked((int)0xffffffff));
        public static Color Gray => new Color(unchecked((int)0xff888888));
    }

    public class Canvas : Java.Lang.Object
    {
        int saveCount = 1;

        public Canvas(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        public int Save() => saveCount++;
        public void Restore() => saveCount--;
        /// <summary>
        /// This always returns true and leaves the clip unchanged, while Android narrows the clip
        /// and returns false when the result is empty.
        /// </summary>
        public bool ClipPath(Path path) => true;
        public void DrawPath(Path path, Paint paint)
        {
        }

        public void DrawPaint(Paint paint)
        {
        }

        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint)
        {
        }
    }

    public class Path : Java.Lang.Object
    {
        public enum Direction
        {
            Cw,
            Ccw,
        }

        /// <summary>
        /// The body is empty, so the path stays empty, unlike Android, where a closed circle
        /// contour is added.
        /// </summary>
        public void AddCircle(float x, float y, float radius, Direction dir)
        {
        }
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style
        {
            Fill,
            Stroke,
            FillAndStroke,
        }

        public bool AntiAlias { get; set; }
        public bool Dither { get; set; }
        public float StrokeWidth { get; set; }
        public Color Color { get; set; }
        public Style PaintStyle { get; private set; }
        public Shader Shader { get; private set; }

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }

        public Shader SetShader(Shader shader)
        {
            Shader = shader;
            return shader;
        }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; }
        public float Top { get; }
        public float Right { get; }
        public float Bottom { get; }
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode
        {
            Clamp,
            Repeat,
            Mirror,
        }
    }

    public class LinearGradient : Shader
    {
        /// <summary>
        /// Every argument is ignored and nothing is kept, unlike Android, where the shader holds
        /// the line, the colours and the tile mode.
        /// </summary>
        public LinearGradient(float x0, float y0, float x1, float y1, int color0, int color1, TileMode tile)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    using Android.Graphics;

    public class Drawable : Java.Lang.Object
    {
        public Drawable()
        {
        }

        internal Drawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}

namespace Android.Views
{
    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Secure = 8192,
    }

    // The activity's window; its flags are kept (FLAG_SECURE keeps the screen out of screenshots and the recents list).
    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        protected View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Context Context { get; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public Drawable Background { get; private set; }
        public LayerType LayerType { get; private set; }
        public ViewGroup Parent { get; internal set; }

        /// <summary>
        /// Only Width and Height are set; Android also sets the view's edges and calls
        /// OnSizeChanged and OnLayout.
        /// </summary>
        public void Layout(int l, int t, int r, int b)
        {
            Width = r - l;
            Height = b - t;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void SetBackground(Drawable background)
        {
            Background = background;
        }

        public virtual void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public virtual void SetLayerType(LayerType layerType, Paint paint)
        {
            LayerType = layerType;
        }

        /// <summary>
        /// Only DispatchDraw runs here; Android's draw also draws the background, calls OnDraw and
        /// draws the foreground.
        /// </summary>
        public virtual void Draw(Canvas canvas)
        {
            DispatchDraw(canvas);
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        /// <summary>
        /// A child that already has a parent is added without a check, while Android throws
        /// IllegalStateException for such a child.
        /// </summary>
        public virtual void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in children.ToArray())
                DrawChild(canvas, child, Environment.TickCount);
        }

        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            child.Draw(canvas);
            return false;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        protected LinearLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }
    }

    public abstract class AbsListView : ViewGroup
    {
        protected AbsListView(Context context) : base(context)
        {
        }

        public int SelectorResourceId { get; private set; }
        public Color CacheColorHint { get; set; }

        public void SetSelector(int resID)
        {
            SelectorResourceId = resID;
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context)
        {
        }
    }

    public class CalendarView : FrameLayout
    {
        public CalendarView(Context context) : base(context)
        {
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        /// <summary>
        /// Only the address is kept; nothing is loaded and no WebViewClient or WebChromeClient
        /// callbacks run, unlike Android.
        /// </summary>
        public virtual void LoadUrl(string url)
        {
            Url = url;
        }
    }
}
