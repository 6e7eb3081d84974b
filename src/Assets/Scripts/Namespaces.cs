namespace CG.Object
{
}

namespace CG.Core.Inventory
{
}
