using Vellatix.UnityExtensions;
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>
    /// Health values replicated from server to clients as ghost fields.
    /// </summary>
    public struct HealthCD : IComponentData
    {
        [GhostField] public int health;
        [GhostField] public int maxHealth;
    }
    
    // allow this component to trigger healt addition/subtraction on max health change
    
    public struct MaxHealthChangeAffectHealthCD : IComponentData
    {
        /// <summary>
        /// Compared with maxHealth so a max-health change can raise or lower health; replicated to
        /// clients.
        /// </summary>
        [GhostField]
        public int previousMaxHealth;
    }
}
