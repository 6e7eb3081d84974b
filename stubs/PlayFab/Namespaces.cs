// Stand-in for the PlayFab namespaces that the scripts import and use nothing of; each holds an internal type, as a namespace with no type does not reach another assembly.
namespace PlayFab.ClientModels
{
    class Marker
    {
    }
}

namespace PlayFab.Json
{
    class Marker
    {
    }
}

namespace PlayFab.MultiplayerModels
{
    class Marker
    {
    }
}
