// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class PlasticRecipe : Recipe
{
    public PlasticRecipe()
    {
        this.CraftMinutes = CreateCraftTimeValue(typeof(PlasticRecipe), Item.Get<PlasticItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));
    }
}
