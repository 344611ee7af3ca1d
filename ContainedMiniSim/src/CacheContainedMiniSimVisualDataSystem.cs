/*
 * Copies each contained element's visual component into its container's visual buffer once per
 * client simulation update, after the group's other systems run. The job pairs the two buffers by
 * index, so slot i of the visual buffer mirrors the entity in slot i of the element buffer.
 */
using ContainedMiniSim.Components;
using Vellatix.ECS.Components;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;

namespace ContainedMiniSim
{
	[UpdateInGroup(typeof(ContainedMiniSimSystemGroup), OrderLast = true)]
	[RequireMatchingQueriesForUpdate]
	[WorldSystemFilter(WorldSystemFilterFlags.ClientSimulation)]
	[BurstCompile]
	public partial struct CacheContainedMiniSimVisualDataSystem : ISystem
	{
		[BurstCompile]
		public void OnUpdate(ref SystemState state)
		{
			// Chaining onto state.Dependency orders the job after earlier jobs touching these
			// types.
			state.Dependency = new CacheContainedMiniSimVisualDataJob
			{
				containedMiniSimElementVisualLookup = SystemAPI.GetComponentLookup<ContainedMiniSimElementVisualCD>(true),
			}.ScheduleParallel(state.Dependency);
		}

		[WithAll(typeof(ContainedMiniSimElementBuffer))]
		[WithAllRW(typeof(ContainedMiniSimElementVisualBuffer))]
		[BurstCompile]
		private partial struct CacheContainedMiniSimVisualDataJob : IJobEntity
		{
			/// <summary>
			/// Read-only access lets parallel workers share the lookup.
			/// </summary>
			[ReadOnly]
			public ComponentLookup<ContainedMiniSimElementVisualCD> containedMiniSimElementVisualLookup;

			public void Execute(Entity entity,
				in DynamicBuffer<ContainedMiniSimElementBuffer> containedMiniSimElementBuffer,
				ref DynamicBuffer<ContainedMiniSimElementVisualBuffer> containedMiniSimElementVisualBuffer)
			{
				// The visual buffer must be at least this long, or the indexed write goes out of
				// range.
				for (var i = 0; i < containedMiniSimElementBuffer.Length; i++)
				{
					var containedMiniSimElement = containedMiniSimElementBuffer[i];

					// Elements without the component keep their previous cached value.
					if (containedMiniSimElementVisualLookup.TryGetComponent(containedMiniSimElement.entity,
						out var containedMiniSimElementVisualCD))
					{
						containedMiniSimElementVisualBuffer[i] = new ContainedMiniSimElementVisualBuffer
						{
							elementVisual = containedMiniSimElementVisualCD,
						};
					}
				}
			}
		}
	}
}
