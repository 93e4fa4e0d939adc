// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
public partial class CupboardObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        var storage = this.GetComponent<PublicStorageComponent>();
        storage.Initialize(8);
    }
}
