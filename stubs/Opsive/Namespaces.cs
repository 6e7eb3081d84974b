// Stand-in for the Opsive namespaces that the scripts import and use nothing of; each holds an internal type, as a namespace with no type does not reach another assembly.
namespace Opsive.UltimateCharacterController.Objects
{
    class Marker
    {
    }
}

namespace Opsive.UltimateCharacterController.Character.MovementTypes
{
    class Marker
    {
    }
}

namespace Opsive.UltimateCharacterController.Game
{
    class Marker
    {
    }
}

namespace Opsive.UltimateCharacterController.Camera
{
    class Marker
    {
    }
}

namespace Opsive.Shared.Events
{
    class Marker
    {
    }
}
