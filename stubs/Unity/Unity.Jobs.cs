// Stand-in for Unity.Jobs: jobs run at once when scheduled, so a handle carries nothing.
namespace Unity.Jobs
{
    public struct JobHandle
    {
    }
}
