// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
public partial class ExcavatorObject : PhysicsWorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTypeList);
        this.GetComponent<VehicleToolComponent>().Initialize(8, 0, new DirtItem(), 100, 200);
    }
}
