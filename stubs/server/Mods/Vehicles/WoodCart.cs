// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
public partial class WoodCartObject : PhysicsWorldObject
{
    private static Dictionary<Type, float> roadEfficiency = new Dictionary<Type, float>()
    {
        { typeof(DirtRoadBlock), 1 },
        { typeof(StoneRoadBlock), 1.2f },
        { typeof(AsphaltRoadBlock), 1.4f }
    };
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<PublicStorageComponent>().Initialize(8, 2800000);
        this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);
    }
}
