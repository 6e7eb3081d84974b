/*
 * An empty class that TriggerHook stores per player id.
 */
namespace Skin
{
    public class Skin
    {
    }
}
