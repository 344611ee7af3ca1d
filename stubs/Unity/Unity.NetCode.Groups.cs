// Stand-in for the NetCode system group that runs predicted simulation; here it runs once a frame.
using Unity.Entities;

namespace Unity.NetCode
{
    [WorldSystemFilter(WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    [UpdateInGroup(typeof(SimulationSystemGroup))]
    public class PredictedSimulationSystemGroup : ComponentSystemGroup
    {
    }
}
