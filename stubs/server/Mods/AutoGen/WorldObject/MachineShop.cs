// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[RequireComponent(typeof(CraftingComponent))]
public partial class MachineShopObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
    }
}
