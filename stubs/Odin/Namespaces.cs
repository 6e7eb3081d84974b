// Stand-in for the Odin Inspector namespace that the scripts import and use nothing of; each holds an internal type, as a namespace with no type does not reach another assembly.
namespace Sirenix.OdinInspector
{
    class Marker
    {
    }
}
