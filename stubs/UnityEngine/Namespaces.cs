// Stand-in for the UnityEngine namespaces that the scripts import and use nothing of; each holds an internal type, as a namespace with no type does not reach another assembly.
namespace UnityEngine.UI
{
    class Marker
    {
    }
}

namespace UnityEngine.Assertions
{
    class Marker
    {
    }
}
