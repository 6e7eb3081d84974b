namespace ResourceAssets
{
    /// <summary>
    /// A player's choice of a resource, by its guid
    /// </summary>
    public class PlayerPreference
    {
        public GUIDUnion guid;

        public T GetPreference<T>(ResourcePreferenceKey<T> key) where T : SelfReferencingScriptableObject => GlobalGameData.Get<T>(guid).Value;
    }
}
