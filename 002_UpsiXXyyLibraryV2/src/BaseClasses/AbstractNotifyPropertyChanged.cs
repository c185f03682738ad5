using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UpsiXXyyLibraryV2.BaseClasses
{
    /// <summary>
    /// Base of the data objects: SetField stores a value and, only when it differs from the old
    /// one, raises PropertyChanged with the name of the calling property.
    /// Values change on the serial port's thread while controls are bound to them, so each
    /// handler is called on the synchronization context it was added on (a window's thread),
    /// or directly where there is none. Every property also has a "NameChanged" event for
    /// bindings that look for one.
    /// </summary>
    [Serializable]
    [TypeDescriptionProvider(typeof(ChangedEventsProvider))]
    public abstract class AbstractNotifyPropertyChanged : INotifyPropertyChanged
    {
        [NonSerialized]
        private List<KeyValuePair<PropertyChangedEventHandler, SynchronizationContext>> handlers;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                lock (this)
                {
                    handlers = new List<KeyValuePair<PropertyChangedEventHandler, SynchronizationContext>>(handlers ?? Enumerable.Empty<KeyValuePair<PropertyChangedEventHandler, SynchronizationContext>>())
                    {
                        new KeyValuePair<PropertyChangedEventHandler, SynchronizationContext>(value, SynchronizationContext.Current),
                    };
                }
            }
            remove
            {
                lock (this)
                {
                    handlers = handlers?.Where(h => h.Key != value).ToList();
                }
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
            foreach (var handler in handlers ?? Enumerable.Empty<KeyValuePair<PropertyChangedEventHandler, SynchronizationContext>>())
            {
                if (handler.Value == null || handler.Value == SynchronizationContext.Current)
                {
                    handler.Key(this, args);
                }
                else
                {
                    handler.Value.Post(state => handler.Key(this, args), null);
                }
            }
        }

        /// <summary>
        /// Returns true when the value changed and the event was raised.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Adds a "NameChanged" event of type EventHandler for every property that has none.
        /// </summary>
        private class ChangedEventsProvider : TypeDescriptionProvider
        {
            public ChangedEventsProvider()
                : base(TypeDescriptor.GetProvider(typeof(object)))
            {
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new ChangedEventsDescriptor(base.GetTypeDescriptor(objectType, instance));
            }
        }

        private class ChangedEventsDescriptor : CustomTypeDescriptor
        {
            public ChangedEventsDescriptor(ICustomTypeDescriptor parent)
                : base(parent)
            {
            }

            public override EventDescriptorCollection GetEvents() => AddChangedEvents(base.GetEvents());

            public override EventDescriptorCollection GetEvents(Attribute[] attributes) => AddChangedEvents(base.GetEvents(attributes));

            private EventDescriptorCollection AddChangedEvents(EventDescriptorCollection events)
            {
                IEnumerable<EventDescriptor> changed = GetProperties().Cast<PropertyDescriptor>()
                    .Where(p => events.Find(p.Name + "Changed", false) == null)
                    .Select(p => new PropertyChangedEventDescriptor(p.Name));
                return new EventDescriptorCollection(events.Cast<EventDescriptor>().Concat(changed).ToArray());
            }
        }

        /// <summary>
        /// "NameChanged" over PropertyChanged: a handler is called when PropertyChanged names the
        /// property.
        /// </summary>
        private class PropertyChangedEventDescriptor : EventDescriptor
        {
            private readonly string propertyName;
            /// <summary>
            /// The wrapper added for each object, property and handler, so it can be removed
            /// through any descriptor of the same event.
            /// </summary>
            private static readonly Dictionary<Tuple<object, string, EventHandler>, PropertyChangedEventHandler> added = new Dictionary<Tuple<object, string, EventHandler>, PropertyChangedEventHandler>();

            public PropertyChangedEventDescriptor(string propertyName)
                : base(propertyName + "Changed", null)
            {
                this.propertyName = propertyName;
            }

            public override Type ComponentType => typeof(AbstractNotifyPropertyChanged);

            public override Type EventType => typeof(EventHandler);

            public override bool IsMulticast => true;

            public override void AddEventHandler(object component, Delegate value)
            {
                EventHandler handler = (EventHandler)value;
                PropertyChangedEventHandler wrapper = (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == propertyName)
                    {
                        handler(sender, EventArgs.Empty);
                    }
                };
                lock (added)
                {
                    added[Tuple.Create(component, propertyName, handler)] = wrapper;
                }
                ((AbstractNotifyPropertyChanged)component).PropertyChanged += wrapper;
            }

            public override void RemoveEventHandler(object component, Delegate value)
            {
                Tuple<object, string, EventHandler> key = Tuple.Create(component, propertyName, (EventHandler)value);
                lock (added)
                {
                    if (added.TryGetValue(key, out PropertyChangedEventHandler wrapper))
                    {
                        ((AbstractNotifyPropertyChanged)component).PropertyChanged -= wrapper;
                        added.Remove(key);
                    }
                }
            }
        }
    }
}
