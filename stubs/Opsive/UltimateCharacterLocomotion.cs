// Stand-in for Opsive's UltimateCharacterLocomotion: the character's abilities, numbered as it wakes, and its look source.
using Opsive.UltimateCharacterController.Character.Abilities;
using UnityEngine;

namespace Opsive.UltimateCharacterController.Character
{
    public class UltimateCharacterLocomotion : MonoBehaviour
    {
        public Ability[] Abilities = new Ability[0];
        public ILookSource ActiveLookSource;
        public Vector3 LookPosition;

        public void Awake()
        {
            for (var i = 0; i < Abilities.Length; i++)
                Abilities[i].Index = i;
        }
    }
}
