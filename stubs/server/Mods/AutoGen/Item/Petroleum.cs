// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class PetroleumRecipe : Recipe
{
    public PetroleumRecipe()
    {
        this.Initialize("Petroleum", typeof(PetroleumRecipe)
            , CreateCraftTimeValue(typeof(PetroleumRecipe), Item.Get<PetroleumItem>().UILink(), 30, typeof(PetrolRefiningSpeedSkill))
        );
    }
}
