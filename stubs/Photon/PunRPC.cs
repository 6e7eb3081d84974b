// Stand-in for Photon.Pun.PunRPC: marks the methods that an RPC may call.
namespace Photon.Pun
{
    public class PunRPC : System.Attribute
    {
    }
}
