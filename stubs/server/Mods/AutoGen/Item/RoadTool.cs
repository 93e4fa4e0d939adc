// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class RoadToolItem : ToolItem
{
    public override string Description { get { return "Used to pave roads."; } }
}
