// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
[Serialized]
[RequireComponent(typeof(FuelConsumptionComponent))]
[RequireComponent(typeof(PowerGeneratorComponent))]
public partial class CombustionGeneratorObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<FuelConsumptionComponent>().Initialize(50);
    }
}
public partial class CombustionGeneratorRecipe : Recipe
{
    public CombustionGeneratorRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 5, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<CombustionEngineItem>(typeof(MechanicsAssemblyEfficiencySkill), 1, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
        };
        // This stub builds the craft-time value and then drops it, while the game's recipe assigns
        // it to CraftMinutes.
        SkillModifiedValue value = new SkillModifiedValue(30, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do("craft time"));
    }
}
