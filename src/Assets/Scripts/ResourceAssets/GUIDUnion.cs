/*
 * Wraps a guid string, and each new instance starts with a fresh random Guid.
 */
using System;

namespace ResourceAssets
{
    [Serializable]
    public class GUIDUnion
    {
        public string value = Guid.NewGuid().ToString();
    }
}
