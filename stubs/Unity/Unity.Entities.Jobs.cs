// Stand-in for IJobEntity: Schedule, ScheduleParallel and Run all run the job at once on the
// calling thread. The job's Execute is found by reflection and called for every entity that has
// its parameters' components (and the job's WithAll / WithAllRW types, and none of its WithNone
// types); ref parameters are written back afterwards.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity.Jobs;

namespace Unity.Entities
{
    public interface IJobEntity
    {
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Method)]
    public sealed class WithAllAttribute : Attribute
    {
        public readonly Type[] Types;
        public WithAllAttribute(params Type[] types) { Types = types; }
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Method)]
    public sealed class WithAllRWAttribute : Attribute
    {
        public readonly Type[] Types;
        public WithAllRWAttribute(params Type[] types) { Types = types; }
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Method)]
    public sealed class WithNoneAttribute : Attribute
    {
        public readonly Type[] Types;
        public WithNoneAttribute(params Type[] types) { Types = types; }
    }

    public static class IJobEntityExtensions
    {
        public static JobHandle Schedule<T>(this T job, JobHandle dependsOn = default) where T : struct, IJobEntity => Run(job, dependsOn);
        public static JobHandle ScheduleParallel<T>(this T job, JobHandle dependsOn = default) where T : struct, IJobEntity => Run(job, dependsOn);

        public static JobHandle Run<T>(this T job, JobHandle dependsOn = default) where T : struct, IJobEntity
        {
            var entityManager = SystemState.Current.EntityManager;
            var execute = typeof(T).GetMethod("Execute", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var parameters = execute.GetParameters();
            var types = parameters.Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType).ToArray();
            var all = types.Where(t => t != typeof(Entity)).Select(QueryItem.ComponentOf)
                .Concat(typeof(T).GetCustomAttributes<WithAllAttribute>().SelectMany(a => a.Types))
                .Concat(typeof(T).GetCustomAttributes<WithAllRWAttribute>().SelectMany(a => a.Types)).ToList();
            var none = typeof(T).GetCustomAttributes<WithNoneAttribute>().SelectMany(a => a.Types).ToList();
            object boxed = job;
            foreach (var entity in EntityQuery.Matching(entityManager, all, none))
            {
                var args = new object[parameters.Length];
                for (int i = 0; i < args.Length; i++)
                    args[i] = types[i] == typeof(Entity) ? entity : QueryItem.Get(types[i], entityManager, entity);
                execute.Invoke(boxed, args);
                for (int i = 0; i < args.Length; i++)
                    if (parameters[i].ParameterType.IsByRef && !parameters[i].IsIn && QueryItem.ComponentOf(types[i]) == types[i])
                        entityManager.SetBoxed(entity, types[i], args[i]);
            }
            // The given dependency comes back unchanged because nothing is left running, whereas
            // Unity returns a new handle for the scheduled job.
            return dependsOn;
        }
    }
}
