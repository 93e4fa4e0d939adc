// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public class SmeltIronRecipe : Recipe
{
    public SmeltIronRecipe()
    {
        this.Initialize("Smelt Iron", typeof(SmeltIronRecipe));
        CraftingComponent.AddRecipe(typeof(BlastFurnaceObject), this);
    }
}
