// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[RequireComponent(typeof(PowerGridNetworkComponent))]
public partial class LaserObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<PowerConsumptionComponent>().Initialize(6000);
        this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 } }, false);
    }
}
