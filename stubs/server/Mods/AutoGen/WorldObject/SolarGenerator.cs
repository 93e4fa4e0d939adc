// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class SolarGeneratorObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<PowerGeneratorComponent>().Initialize(750);
    }
}
public partial class SolarGeneratorRecipe : Recipe
{
    public SolarGeneratorRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<ServoItem>(typeof(ElectronicEngineeringEfficiencySkill), 5, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 5, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
        };
        // This stub builds the craft-time value and then drops it, while the game's recipe assigns
        // it to CraftMinutes.
        SkillModifiedValue value = new SkillModifiedValue(50, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do("craft time"));
    }
}
