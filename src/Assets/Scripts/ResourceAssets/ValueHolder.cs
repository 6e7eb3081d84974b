/*
 * A mutable box for one T, shared by reference between its readers.
 */
namespace ResourceAssets
{
    public class ValueHolder<T>
    {
        public T Value;
    }
}
