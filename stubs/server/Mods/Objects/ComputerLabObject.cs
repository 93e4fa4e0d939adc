// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[RequireComponent(typeof(LinkComponent))]
[RequireComponent(typeof(PowerGridNetworkComponent))]
public partial class ComputerLabObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 } }, true);
    }
}
