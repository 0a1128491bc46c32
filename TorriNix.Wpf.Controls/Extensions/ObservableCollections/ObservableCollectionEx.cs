/*
 * Forwards item property changes through one collection-level event. OnItemPropertyChanged is
 * subscribed to each INotifyPropertyChanged item as it enters and unsubscribed as it leaves. Add,
 * insert, remove, replace and move all reach OnCollectionChanged with their old and new items.
 * Clear is handled in ClearItems instead, because its reset notification carries no old items.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace TorriNix.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// Observable collection that also raises ItemPropertyChanged, with the item as sender, when a
    /// property of one of its items changes.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                // On a move the same item is in both lists, so it is unsubscribed and then
                // subscribed again, keeping one handler.
                foreach (var item in e.OldItems)
                {
                    Unsubscribe(item);
                }
            }
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    Subscribe(item);
                }
            }
            base.OnCollectionChanged(e);
        }

        protected override void ClearItems()
        {
            // This runs while Items still holds the items; after base.ClearItems they are gone.
            foreach (var item in Items)
            {
                Unsubscribe(item);
            }
            base.ClearItems();
        }

        private void Subscribe(object item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                // An item held twice is subscribed twice, so each of its changes is forwarded once
                // per occurrence, and removing one occurrence drops one handler.
                notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void Unsubscribe(object item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
