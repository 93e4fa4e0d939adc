// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[RequireComponent(typeof(FuelConsumptionComponent))]
public partial class LanternObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<FuelConsumptionComponent>().Initialize(10);
    }
}
