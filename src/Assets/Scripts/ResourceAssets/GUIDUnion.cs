using System;

namespace ResourceAssets
{
    public class GUIDUnion
    {
        public readonly Guid value = Guid.NewGuid();
    }
}
