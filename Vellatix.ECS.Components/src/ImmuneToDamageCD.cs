/*
 * Holds a state enum and an effect override; both are replicated to ghosts of every prefab type,
 * though not for child entities.
 */
using Vellatix.ECS.Components.Generated;
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    [GhostComponent(PrefabType = GhostPrefabType.All,
                    SendDataForChildEntity = false)]
    public struct ImmuneToDamageCD : IComponentData
    {
        [GhostField]
        public ImmuneToDamageState Value;

        [GhostField]
        public EffectID effectIDOverride;
    }
}
