namespace ResourceAssets
{
    /// <summary>
    /// Says which kind of resource a preference gives
    /// </summary>
    public class ResourcePreferenceKey
    {
        public static readonly ResourcePreferenceKey<ColorScheme> Color = new ResourcePreferenceKey<ColorScheme>();
        public static readonly ResourcePreferenceKey<PlayerJetpackTrailDef> Trail = new ResourcePreferenceKey<PlayerJetpackTrailDef>();
    }

    public class ResourcePreferenceKey<T> : ResourcePreferenceKey where T : SelfReferencingScriptableObject
    {
    }
}
