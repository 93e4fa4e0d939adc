// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
public partial class PumpJackObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<PowerConsumptionComponent>().Initialize(100);
    }
}
