// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class BiodieselRecipe : Recipe
{
    public BiodieselRecipe()
    {
        this.CraftMinutes = CreateCraftTimeValue(typeof(BiodieselRecipe), Item.Get<BiodieselItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));
    }
}
