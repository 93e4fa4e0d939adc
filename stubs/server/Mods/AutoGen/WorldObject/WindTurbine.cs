// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class WindTurbineObject : WorldObject
{
    protected override void Initialize()
    {
        base.Initialize();
        this.GetComponent<PowerGeneratorComponent>().Initialize(1000);
    }
}
public partial class WindTurbineRecipe : Recipe
{
    public WindTurbineRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<SteelItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<CircuitItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
        };
        // This stub creates the craft-time value but never uses it; the game's recipe sets
        // CraftMinutes from it.
        SkillModifiedValue value = new SkillModifiedValue(50, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do("craft time"));
    }
}
