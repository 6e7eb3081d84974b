// Stand-in for Photon.Pun.PhotonStream: the values sent, or the incoming ones read in order.
using System.Collections.Generic;

namespace Photon.Pun
{
    public class PhotonStream
    {
        readonly List<object> values;
        int readIndex;

        public PhotonStream(bool write, params object[] incomingData)
        {
            IsWriting = write;
            values = new List<object>(incomingData);
        }

        public bool IsWriting { get; }
        public void SendNext(object obj) => values.Add(obj);
        public object ReceiveNext() => values[readIndex++];
        public object[] ToArray() => values.ToArray();
    }
}
