namespace TallaRen.Vesta.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on each item of a snapshot of the source, so the action may change the
        /// collection the items came from.
        /// </summary>
        public static void ForEachM<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source.ToList())
            {
                action(item);
            }
        }
    }
}
