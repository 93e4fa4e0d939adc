// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[RequiresSkill(typeof(FarmingSkill), 1)]
public partial class PottedFernRecipe : Recipe
{
    public PottedFernRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<StoneItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<DirtItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy),
        };
    }
}
public partial class PottedFernItem : WorldObjectItem<PottedFernObject>
{
    public static HousingValue HousingVal { get { return new HousingValue()
    {
        Category = "Seating",
        Val = 2,
        TypeForRoomLimit = "Plants",
        DiminishingReturnPercent = 0.75f
    };}}
}
