// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[RequireComponent(typeof(CraftingComponent))]
[RequireComponent(typeof(FuelConsumptionComponent))]
public partial class CastIronStoveObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<FuelConsumptionComponent>().Initialize(25);
    }
}
