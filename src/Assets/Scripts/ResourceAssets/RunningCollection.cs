/*
 * Holds one PlayerPreference in a ValueHolder, as filled by GetRunningCollection.
 */
namespace ResourceAssets
{
    public class RunningCollection
    {
        public ValueHolder<PlayerPreference> Preference;
    }
}
