/*
 * Defines design-time sample data: a root object holding an observable collection of items that
 * have one bool and three string properties, each raising change notifications. The root
 * constructor loads a XAML resource into itself, which is how the collection gets filled when that
 * resource exists. Both notifying classes keep their subscribers in a single delegate field that
 * add and remove update through compare-and-swap loops, so concurrent subscriptions are not lost.
 * Raising an event reads that field and invokes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Xml.Serialization;
using System.Xaml;

namespace Expression.Blend.SampleData.SampleDataSource
{
    public class SampleDataSource: INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the combined subscriber list; Combine and Remove build a new delegate each time,
        /// so the field is swapped to a new value rather than changed in place.
        /// </summary>
        private PropertyChangedEventHandler _PropertyChangedHandlers;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandlers;
                PropertyChangedEventHandler propertyChangedHandlers = this._PropertyChangedHandlers;
                // Combines the handler with a snapshot and publishes only if the field still
                // equals that snapshot. Otherwise CompareExchange returns the newer value, which
                // becomes the next snapshot. Example: two threads both read null, one publishes A,
                // the other's exchange fails and returns A, so it retries and publishes A plus B.
                do
                {
                    oldHandlers = propertyChangedHandlers;
                    PropertyChangedEventHandler newHandlers = (PropertyChangedEventHandler)Delegate.Combine(oldHandlers, value);
                    propertyChangedHandlers = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChangedHandlers, newHandlers, oldHandlers);
                }
                while (propertyChangedHandlers != oldHandlers);
            }
            remove
            {
                PropertyChangedEventHandler oldHandlers;
                PropertyChangedEventHandler propertyChangedHandlers = this._PropertyChangedHandlers;
                do
                {
                    oldHandlers = propertyChangedHandlers;
                    // Removing a handler that was never added leaves the list unchanged, and
                    // removing the last one yields null.
                    PropertyChangedEventHandler newHandlers = (PropertyChangedEventHandler)Delegate.Remove(oldHandlers, value);
                    propertyChangedHandlers = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChangedHandlers, newHandlers, oldHandlers);
                }
                while (propertyChangedHandlers != oldHandlers);
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the field is null and nothing is raised.
            if ((this._PropertyChangedHandlers != null))
            {
                this._PropertyChangedHandlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public SampleDataSource()
        {
            // Any failure while locating or loading the resource is swallowed, leaving the
            // collection empty.
            try
            {
                Uri resourceLocater = new Uri("/WpfApplication1;component/SampleData/SampleDataSource/SampleDataSource.xaml", System.UriKind.Relative);
                // LoadComponent is reached only when a stream is found for the resource URI.
                if ((Application.GetResourceStream(resourceLocater) != null))
                {
                    Application.LoadComponent(this, resourceLocater);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Created once and exposed without a setter, so loaded XAML and bindings fill this same
        /// instance instead of replacing it.
        /// </summary>
        private ItemCollection _Collection = new ItemCollection();
        public ItemCollection Collection
        {
            get
            {
                return this._Collection;
            }
        }
    }

    /// <summary>
    /// Row type shown in the grid; the dynamic column in MainWindow binds its Property2.
    /// </summary>
    public class Item: INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _PropertyChangedHandlers;
        /// <summary>
        /// Uses the same compare-and-swap subscription scheme as SampleDataSource.PropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandlers;
                PropertyChangedEventHandler propertyChangedHandlers = this._PropertyChangedHandlers;
                do
                {
                    oldHandlers = propertyChangedHandlers;
                    PropertyChangedEventHandler newHandlers = (PropertyChangedEventHandler)Delegate.Combine(oldHandlers, value);
                    propertyChangedHandlers = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChangedHandlers, newHandlers, oldHandlers);
                }
                while (propertyChangedHandlers != oldHandlers);
            }
            remove
            {
                PropertyChangedEventHandler oldHandlers;
                PropertyChangedEventHandler propertyChangedHandlers = this._PropertyChangedHandlers;
                do
                {
                    oldHandlers = propertyChangedHandlers;
                    PropertyChangedEventHandler newHandlers = (PropertyChangedEventHandler)Delegate.Remove(oldHandlers, value);
                    propertyChangedHandlers = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChangedHandlers, newHandlers, oldHandlers);
                }
                while (propertyChangedHandlers != oldHandlers);
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((this._PropertyChangedHandlers != null))
            {
                this._PropertyChangedHandlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// String properties start empty rather than null, and Property2 starts false.
        /// </summary>
        private string _Property1 = string.Empty;
        public string Property1
        {
            get
            {
                return this._Property1;
            }
            set
            {
                // Assigning the current value raises no event. Strings compare by content, so a
                // new but equal string is ignored.
                if ((this._Property1 != value))
                {
                    this._Property1 = value;
                    this.OnPropertyChanged("Property1");
                }
            }
        }

        private bool _Property2 = false;
        public bool Property2
        {
            get
            {
                return this._Property2;
            }
            set
            {
                // Only a real flip between true and false notifies the bound checkbox column.
                if ((this._Property2 != value))
                {
                    this._Property2 = value;
                    this.OnPropertyChanged("Property2");
                }
            }
        }

        private string _Property3 = string.Empty;
        public string Property3
        {
            get
            {
                return this._Property3;
            }
            set
            {
                if ((this._Property3 != value))
                {
                    this._Property3 = value;
                    this.OnPropertyChanged("Property3");
                }
            }
        }

        private string _Property4 = string.Empty;
        public string Property4
        {
            get
            {
                return this._Property4;
            }
            set
            {
                if ((this._Property4 != value))
                {
                    this._Property4 = value;
                    this.OnPropertyChanged("Property4");
                }
            }
        }
    }
    /// <summary>
    /// Gives XAML a non-generic type name for the item collection.
    /// </summary>
    public class ItemCollection : ObservableCollection<Item>
    {
    }
}
