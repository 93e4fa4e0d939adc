// Stand-in for the game server's file of this name: a plain skeleton holding only the lines that the options rewrite.
public partial class FactoryObject : WorldObject
{
}
public partial class FactoryRecipe : Recipe
{
    public FactoryRecipe()
    {
        this.Ingredients = new CraftingElement[]
        {
            new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 25, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<ElectricMotorItem>(typeof(IndustrialEngineeringEfficiencySkill), 6, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<ServoItem>(typeof(IndustrialEngineeringEfficiencySkill), 10, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),
            new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 30, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),
        };
        // This stub creates the craft-time value but never uses it; the game's recipe sets
        // CraftMinutes from it.
        SkillModifiedValue value = new SkillModifiedValue(180, IndustrialEngineeringSpeedSkill.MultiplicativeStrategy, typeof(IndustrialEngineeringSpeedSkill), Localizer.Do("craft time"));
    }
}
