using Unity.Entities;
using UnityEngine;

namespace VellatixConversion
{
    /// <summary>
    /// Runs on every converted GameObject after all converters, so it sees every component they
    /// added.
    /// </summary>
    public abstract class VellatixPostConverter
    {
        internal GameObjectConversion conversion;

        protected EntityManager EntityManager => conversion.entityManager;

        protected Entity GetEntity(GameObject gameObject) => conversion.GetEntity(gameObject);

        public virtual void PostConvert(GameObject authoring)
        {
        }
    }
}
