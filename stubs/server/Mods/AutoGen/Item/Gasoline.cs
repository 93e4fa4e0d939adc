// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class GasolineRecipe : Recipe
{
    public GasolineRecipe()
    {
        this.CraftMinutes = CreateCraftTimeValue(typeof(GasolineRecipe), Item.Get<GasolineItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));
    }
}
