// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[MaxStackSize(100)]
public partial class IronIngotItem : Item
{
}
