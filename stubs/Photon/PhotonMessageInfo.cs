// Stand-in for Photon.Pun.PhotonMessageInfo: nothing of it is read.
namespace Photon.Pun
{
    public struct PhotonMessageInfo
    {
    }
}
