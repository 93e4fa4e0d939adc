// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[RequiresSkill(typeof(StoneworkingSkill), 3)]
public partial class PlanterPotRoundRecipe : Recipe
{
    public PlanterPotRoundRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill), 10, StoneworkingEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy),
        };
    }
}
