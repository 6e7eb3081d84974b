// Stand-in for Photon.Pun.PhotonView: an RPC calls the [PunRPC] method on the copies of this view (same ViewID) in this process.
using System.Linq;
using Photon.Realtime;
using UnityEngine;

namespace Photon.Pun
{
    public class PhotonView : MonoBehaviour
    {
        public int ViewID;
        public bool IsMine;
        MonoBehaviour[] rpcMonoBehaviours;

        public void RPC(string methodName, RpcTarget target, params object[] parameters) => Deliver(methodName, target == RpcTarget.All, parameters);
        /// <summary>
        /// targetPlayer is ignored: each other copy with this ViewID runs it, unlike Photon, which
        /// sends only to that player.
        /// </summary>
        public void RPC(string methodName, Player targetPlayer, params object[] parameters) => Deliver(methodName, false, parameters);

        public void RefreshRpcMonoBehaviourCache() => rpcMonoBehaviours = gameObject.components.OfType<MonoBehaviour>().ToArray();

        void Deliver(string methodName, bool toSender, object[] parameters)
        {
            foreach (var view in FindObjectsOfType<PhotonView>().Where(v => v.ViewID == ViewID && (toSender || v != this)))
            {
                if (view.rpcMonoBehaviours == null) view.RefreshRpcMonoBehaviourCache();
                foreach (var behaviour in view.rpcMonoBehaviours)
                    behaviour.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.IsDefined(typeof(PunRPC), true))?.Invoke(behaviour, parameters);
            }
        }
    }
}
