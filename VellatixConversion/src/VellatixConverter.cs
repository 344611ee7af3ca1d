using System;
using Unity.Entities;
using UnityEngine;

namespace VellatixConversion
{
    /// <summary>
    /// Base of every converter: the conversion hands it the entity of the GameObject being
    /// converted, and it writes components to that entity.
    /// </summary>
    public abstract class VellatixConverter
    {
        internal GameObjectConversion conversion;
        internal Entity entity;

        internal abstract Type AuthoringType { get; }
        internal abstract void ConvertAuthoring(Component authoring);

        protected EntityManager EntityManager => conversion.entityManager;
        protected BlobAssetStore BlobAssetStore => conversion.blobAssetStore;

        protected void AddComponentData<T>(T componentData) where T : struct, IComponentData =>
            EntityManager.AddComponentData(entity, componentData);

        /// <summary>
        /// Adds the component with its default value unless the entity has it already; an
        /// enableable component starts enabled or disabled as asked.
        /// </summary>
        protected void EnsureHasComponent<T>(bool enabled = true) where T : struct, IComponentData
        {
            if (!EntityManager.HasComponent<T>(entity))
                EntityManager.AddComponent<T>(entity);
            if (typeof(IEnableableComponent).IsAssignableFrom(typeof(T)))
                EntityManager.SetComponentEnabled<T>(entity, enabled);
        }

        protected void EnsureHasBuffer<T>() where T : struct, IBufferElementData
        {
            if (!EntityManager.HasBuffer<T>(entity))
                EntityManager.AddBuffer<T>(entity);
        }

        protected void AddToBuffer<T>(T element) where T : struct, IBufferElementData =>
            EntityManager.GetBuffer<T>(entity).Add(element);

        /// <summary>
        /// Converts the prefab GameObject (once) into a prefab entity and returns it.
        /// </summary>
        protected Entity GetPrefabDependency(GameObject prefab) => conversion.GetPrefabEntity(prefab);
    }

    /// <summary>
    /// A converter for one authoring component type.
    /// </summary>
    public abstract class SingleAuthoringComponentConverter<TAuthoring> : VellatixConverter where TAuthoring : Component
    {
        internal override Type AuthoringType => typeof(TAuthoring);
        internal override void ConvertAuthoring(Component authoring) => Convert((TAuthoring)authoring);

        protected abstract void Convert(TAuthoring authoring);
    }
}
