// Stand-in for Opsive's Ability: its active state and the start data that the network hands it.
namespace Opsive.UltimateCharacterController.Character.Abilities
{
    public class Ability
    {
        public int Index;
        public bool HasExtendedStartData;
        public sbyte[] ExtendedStartData;
        public int[] StartData;
        public bool FixedUpdateEnabled;

        public virtual bool IsActive { get; set; }

        public void StartAbilityFromNetwork() => IsActive = true;

        public void ExtendedStartFromNetwork(int[] startData, sbyte[] extendedStartData)
        {
            StartData = startData;
            ExtendedStartData = extendedStartData;
        }

        public bool IsFixedUpdateEnabled() => FixedUpdateEnabled;

        public virtual void FixedUpdate()
        {
        }
    }
}
