// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[RequireRoomMaterialTier(2, 32)]
public partial class MintObject : WorldObject
{
}
public partial class MintRecipe : Recipe
{
    public MintRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<BrickItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<LumberItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),
        };
    }
}
