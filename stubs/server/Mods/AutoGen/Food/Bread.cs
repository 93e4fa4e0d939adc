// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[MaxStackSize(10)]
public partial class BreadItem : FoodItem
{
}
