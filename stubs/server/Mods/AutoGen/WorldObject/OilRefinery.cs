// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class OilRefineryObject : WorldObject
{
}
public partial class OilRefineryRecipe : Recipe
{
    public OilRefineryRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<GearItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
        };
        SkillModifiedValue value = new SkillModifiedValue(50, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do("craft time"));
    }
}
