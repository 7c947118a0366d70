// Stand-in for the Xamarin.Forms.GoogleMaps.Bindings package: behaviors that tie a page model's pins, polylines and camera requests to a Map.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Xamarin.Forms.GoogleMaps;

namespace Xamarin
{
    public static class FormsGoogleMapsBindings
    {
        // The behaviors need no set-up; the call only makes sure this assembly is loaded before XAML looks for them.
        public static void Init()
        {
        }
    }
}

namespace Xamarin.Forms.GoogleMaps.Bindings
{
    public sealed class AnimateCameraRequest
    {
        internal Map Map { get; set; }

        public Task AnimateCamera(CameraUpdate cameraUpdate, TimeSpan duration)
        {
            return Map?.AnimateCamera(cameraUpdate, duration) ?? Task.CompletedTask;
        }
    }

    // Shares the map's binding context, so bindings on the behavior read the page model.
    public abstract class MapBehavior : Behavior<Map>
    {
        protected Map Map { get; private set; }

        protected override void OnAttachedTo(Map map)
        {
            base.OnAttachedTo(map);
            Map = map;
            BindingContext = map.BindingContext;
            map.BindingContextChanged += OnMapBindingContextChanged;
            OnMapChanged();
        }

        protected override void OnDetachingFrom(Map map)
        {
            map.BindingContextChanged -= OnMapBindingContextChanged;
            Map = null;
            OnMapChanged();
            base.OnDetachingFrom(map);
        }

        protected abstract void OnMapChanged();

        void OnMapBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = Map.BindingContext;
        }
    }

    // Mirrors a bound collection into one of the map's collections, following its changes.
    public abstract class CollectionBehavior : MapBehavior
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(IEnumerable), typeof(CollectionBehavior), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CollectionBehavior)bindable).OnValueChanged(oldValue, newValue));

        public IEnumerable Value
        {
            get => (IEnumerable)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        protected abstract IList Target(Map map);

        protected override void OnMapChanged() => Mirror(this, null);

        void OnValueChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= Mirror;
            }
            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += Mirror;
            }
            Mirror(this, null);
        }

        void Mirror(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Map == null)
            {
                return;
            }
            var target = Target(Map);
            target.Clear();
            foreach (var item in Value ?? new object[0])
            {
                target.Add(item);
            }
        }
    }

    public class BindingPinsBehavior : CollectionBehavior
    {
        protected override IList Target(Map map) => (IList)map.Pins;
    }

    public class BindingPolylinesBehavior : CollectionBehavior
    {
        protected override IList Target(Map map) => (IList)map.Polylines;
    }

    public class AnimateCameraBehavior : MapBehavior
    {
        public static readonly BindableProperty RequestProperty = BindableProperty.Create(nameof(Request), typeof(AnimateCameraRequest), typeof(AnimateCameraBehavior), null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                if (oldValue is AnimateCameraRequest oldRequest)
                {
                    oldRequest.Map = null;
                }
                ((AnimateCameraBehavior)bindable).OnMapChanged();
            });

        public AnimateCameraRequest Request
        {
            get => (AnimateCameraRequest)GetValue(RequestProperty);
            set => SetValue(RequestProperty, value);
        }

        protected override void OnMapChanged()
        {
            if (Request != null)
            {
                Request.Map = Map;
            }
        }
    }
}
