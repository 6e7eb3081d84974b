using System;

namespace CG.Network.SPUN
{
    /// <summary>
    /// Turns the object arrays that come over the network back into typed arrays
    /// </summary>
    public static class ConvertUtility
    {
        public static int[] ArrayToIntArray(object[] array) => array == null ? null : Array.ConvertAll(array, o => (int)o);
        public static sbyte[] ArrayToSByteArray(object[] array) => array == null ? null : Array.ConvertAll(array, o => (sbyte)o);
    }
}
