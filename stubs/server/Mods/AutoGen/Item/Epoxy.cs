// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class EpoxyRecipe : Recipe
{
    public EpoxyRecipe()
    {
        this.CraftMinutes = CreateCraftTimeValue(typeof(EpoxyRecipe), Item.Get<EpoxyItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));
    }
}
