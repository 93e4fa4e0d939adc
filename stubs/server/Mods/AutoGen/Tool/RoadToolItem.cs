// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[RepairRequiresSkill(typeof(RoadConstructionSkill), 1)]
public partial class RoadToolItem : ToolItem
{
}
