using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace TallaRen.Vesta.Common.Extensions
{
    /// <summary>
    /// ObservableCollection whose bulk operations change all items first and then raise a single
    /// Reset notification, so bound grids redraw once per batch instead of once per item.
    /// </summary>
    public class SilentObservableCollection<T> : ObservableCollection<T>
    {
        public SilentObservableCollection()
        {
        }

        public SilentObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            CheckReentrancy();

            // The items are read before the collection changes, so a query over this collection
            // may be passed in.
            var list = items.ToList();
            if (list.Count == 0)
            {
                return;
            }

            foreach (var item in list)
            {
                Items.Add(item);
            }

            RaiseReset();
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            CheckReentrancy();

            var list = items.ToList();
            var removed = false;
            foreach (var item in list)
            {
                removed |= Items.Remove(item);
            }

            if (removed)
            {
                RaiseReset();
            }
        }

        /// <summary>
        /// Appends the items and then drops the oldest ones from the start until at most
        /// <paramref name="maxCount"/> remain; one notification for the whole change.
        /// </summary>
        public void FIFO(IEnumerable<T> items, int maxCount)
        {
            CheckReentrancy();

            foreach (var item in items.ToList())
            {
                Items.Add(item);
            }

            while (Items.Count > maxCount)
            {
                Items.RemoveAt(0);
            }

            RaiseReset();
        }

        private void RaiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
