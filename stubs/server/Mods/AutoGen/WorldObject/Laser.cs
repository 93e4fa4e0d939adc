// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class LaserRecipe : Recipe
{
    public LaserRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<GoldIngotItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 50, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
        };
        SkillModifiedValue value = new SkillModifiedValue(240, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do("craft time"));
    }
}
