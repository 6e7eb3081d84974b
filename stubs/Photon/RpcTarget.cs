// Stand-in for Photon.Pun.RpcTarget.
namespace Photon.Pun
{
    /// <summary>
    /// Photon's enum has more targets.
    /// </summary>
    public enum RpcTarget
    {
        All,
        Others,
    }
}
