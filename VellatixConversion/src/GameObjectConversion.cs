/*
 * Convert builds one GameObjectConversion whose dictionary maps each GameObject to its entity, so
 * a GameObject reached twice, as a root or as a prefab a converter asks for through
 * GetPrefabEntity, is converted once. GetEntity runs the matching converters and then registers
 * any EntityMonoBehaviour in the shared Manager.memory. LinkedEntityGroup buffers and post
 * converters follow only after every root is converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity.Entities;
using UnityEngine;

namespace VellatixConversion
{
    /// <summary>
    /// Turns authoring GameObjects into entities: every converter whose authoring type the
    /// GameObject carries converts it, then every post converter runs on each converted
    /// GameObject. Converters are found in the game's assembly and the loaded assemblies that
    /// use it. A GameObject's EntityMonoBehaviour is linked to its entity.
    /// </summary>
    public class GameObjectConversion
    {
        private static readonly Assembly Game = typeof(GameObjectConversion).Assembly;

        /// <summary>
        /// Scanned once on first use, so assemblies loaded later are never searched; sorting by
        /// full name fixes the order that converters and post converters run in.
        /// </summary>
        private static readonly Type[] Types = AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => a == Game || a.GetReferencedAssemblies().Any(r => r.FullName == Game.FullName))
            .SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract).OrderBy(t => t.FullName).ToArray();
        private static readonly Type[] ConverterTypes = Types.Where(typeof(VellatixConverter).IsAssignableFrom).ToArray();
        private static readonly Type[] PostConverterTypes = Types.Where(typeof(VellatixPostConverter).IsAssignableFrom).ToArray();

        internal readonly EntityManager entityManager;
        internal readonly BlobAssetStore blobAssetStore;
        private readonly Dictionary<GameObject, Entity> entities = new Dictionary<GameObject, Entity>();

        private GameObjectConversion(EntityManager entityManager, BlobAssetStore blobAssetStore)
        {
            this.entityManager = entityManager;
            this.blobAssetStore = blobAssetStore;
        }

        /// <summary>
        /// Converts the scene's GameObjects into the EntityManager's world and returns their
        /// entities. Each gets a LinkedEntityGroup that starts with itself.
        /// </summary>
        public static Entity[] Convert(EntityManager entityManager, BlobAssetStore blobAssetStore, params GameObject[] gameObjects)
        {
            var conversion = new GameObjectConversion(entityManager, blobAssetStore);
            // Converters may add further GameObjects, such as prefabs, to the dictionary; only the
            // passed ones are returned and get a LinkedEntityGroup.
            var result = gameObjects.Select(conversion.GetEntity).ToArray();
            foreach (var entity in result)
                entityManager.AddBuffer<LinkedEntityGroup>(entity).Add(new LinkedEntityGroup { Value = entity });
            // The key snapshot is taken again for each post converter type, so GameObjects that a
            // post converter reaches through GetEntity are seen by later types, and the dictionary
            // is never changed while it is being enumerated.
            foreach (var postConverter in PostConverterTypes)
                foreach (var gameObject in conversion.entities.Keys.ToArray())
                {
                    var converter = (VellatixPostConverter)Activator.CreateInstance(postConverter);
                    converter.conversion = conversion;
                    converter.PostConvert(gameObject);
                }
            return result;
        }

        internal Entity GetEntity(GameObject gameObject)
        {
            if (entities.TryGetValue(gameObject, out var entity))
                return entity;
            entity = entityManager.CreateEntity();
            // Stored before the converters run, so a converter that asks for this same GameObject
            // gets this entity back instead of recursing.
            entities[gameObject] = entity;
            foreach (var component in gameObject.GetComponents())
                foreach (var type in ConverterTypes)
                {
                    var converter = (VellatixConverter)Activator.CreateInstance(type);
                    // A new converter is created for each component and type; IsInstanceOfType
                    // also matches components derived from the authoring type.
                    if (!converter.AuthoringType.IsInstanceOfType(component))
                        continue;
                    converter.conversion = this;
                    converter.entity = entity;
                    converter.ConvertAuthoring(component);
                }
            if (gameObject.TryGetComponent(out EntityMonoBehaviour entityMono))
                Manager.memory.SetEntityMono(entity, entityMono);
            return entity;
        }

        internal Entity GetPrefabEntity(GameObject prefab)
        {
            var entity = GetEntity(prefab);
            // The entity is shared with any root conversion of the same GameObject, which then
            // also carries the Prefab tag.
            if (!entityManager.HasComponent<Prefab>(entity))
                entityManager.AddComponent<Prefab>(entity);
            return entity;
        }
    }
}
