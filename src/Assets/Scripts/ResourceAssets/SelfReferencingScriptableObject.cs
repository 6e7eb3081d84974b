using UnityEngine;

namespace ResourceAssets
{
    /// <summary>
    /// An asset that knows its own guid and can be found by it in GlobalGameData
    /// </summary>
    public class SelfReferencingScriptableObject : ScriptableObject
    {
        public GUIDUnion guid;

        public void Awake()
        {
            if (guid == null)
                guid = new GUIDUnion();
            GlobalGameData.Register(this);
        }
    }
}
