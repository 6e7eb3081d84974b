namespace ResourceAssets
{
    /// <summary>
    /// The keys under which a player's chosen resources stand in its custom properties
    /// </summary>
    public enum PlayerPreferenceKey
    {
        Color,
        JetpackTrail,
    }
}
