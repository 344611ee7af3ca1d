using Vellatix.UnityExtensions;
using Unity.NetCode;
using Unity.Entities;
using static Unity.Entities.SystemAPI;
using UnityEngine;
using Unity.Mathematics;
using Unity.Collections;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Physics;
using Vellatix.ECS.Extensions;

using VellatixProperties;



namespace Vellatix.ECS.Components{
  }

namespace Vellatix.ECS.Components.Recoil{
  
}
