using System.Collections.ObjectModel;

namespace TallaRen.Vesta.Common.Extensions
{
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Adds the items one by one (one notification each).
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                collection.Add(item);
            }
        }

        public static void RemoveRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                collection.Remove(item);
            }
        }

        /// <summary>
        /// Replaces the contents with the items of the list that are of type T; a null list
        /// leaves the collection empty.
        /// </summary>
        public static void SetCollection<T>(this ObservableCollection<T> collection, List<object>? value)
        {
            collection.Clear();
            collection.AddCollection(value);
        }

        /// <summary>
        /// Appends the items of the list that are of type T and skips the others; a null list adds
        /// nothing.
        /// </summary>
        public static void AddCollection<T>(this ObservableCollection<T> collection, List<object>? value)
        {
            value?.ForEach(item =>
            {
                if (item is T derivedItem)
                {
                    collection.Add(derivedItem);
                }
            });
        }
    }
}
