/*
 * Each test ticks option keys on a fresh Driver, clicks Process and inspects the result. It checks
 * the rewritten lines, the marker and empty line heading each changed file, and the per-option
 * list under Mods\AEmod. Untouched files must stay identical to their stubs/server copies. The
 * last tests tick pairs of options that rewrite the same files and check which result wins.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ecoserversetupcs.Tests
{
    public class ProcessTests
    {
        /// <summary>
        /// Paths use backslashes; Full, List and the helpers below turn them into forward slashes.
        /// </summary>
        const string Objects = @"Mods\AutoGen\WorldObject\";
        const string Objects2 = @"Mods\Objects\";
        const string Items = @"Mods\AutoGen\Item\";
        const string Vehicles = @"Mods\Vehicles\";

        // Ticks the options (given in the order Process writes their keys), clicks Process and
        // checks the keys it wrote.
        static Driver Process(params string[] keys)
        {
            // The caller's using block disposes this Driver, since the helper returns it open.
            var run = new Driver();
            run.Tick(keys).Click("button1");
            // A sequence comparison, so keys must be passed in the order Process writes them;
            // ("link", "endgame") passes where ("endgame", "link") would not.
            Assert.Equal(keys, run.Lines(@"Mods\AEmod\AEmod.cfg"));
            // Every option run through this helper must finish with the completion message,
            // including those that only copy files.
            Assert.Equal("Processing Complete!!", run.Messages.Last());
            return run;
        }

        static void Marked(Driver run, string marker, params string[] files)
        {
            // Checks only the first two lines, so files with more content pass as long as they
            // begin with the marker.
            foreach (var file in files)
                Assert.Equal(new[] { marker, "" }, run.Lines(file).Take(2));
        }

        static void Logged(Driver run, string log, params string[] files)
        {
            // Both sides are sorted, so list order does not matter. Duplicates are kept, so a file
            // logged twice must be passed twice.
            Assert.Equal(files.Select(f => f.Replace('\\', '/')).OrderBy(f => f), run.List(log).OrderBy(f => f));
        }

        /// <summary>
        /// Compares with the stubs/server copy to prove the file was not rewritten.
        /// </summary>
        static void Unchanged(Driver run, params string[] files)
        {
            foreach (var file in files)
                Assert.Equal(File.ReadAllText(Path.Combine(Driver.Stubs, file.Replace('\\', '/'))), run.Text(file));
        }

        static int Braces(string[] lines)
        {
            // Opening minus closing braces over all lines. For "{", "x();", "}" this gives 1 - 1 =
            // 0, while an injected block missing its "}" gives 1. Braces inside strings or
            // comments count too.
            var text = string.Concat(lines);
            return text.Count(c => c == '{') - text.Count(c => c == '}');
        }

        [Fact]
        public void StorageDoublesChestsFrom16AndOtherObjectsFrom8()
        {
            using (var run = Process("storage"))
            {
                Marked(run, "//AEmod-Storage", Objects + "StorageChest.cs", Objects + "Cupboard.cs");
                // The chest goes from 16 to 32 and the cupboard from 8 to 16, per the test name.
                Assert.Contains("storage.Initialize(32);", run.Lines(Objects + "StorageChest.cs"));
                Assert.Contains("storage.Initialize(16);", run.Lines(Objects + "Cupboard.cs"));
                // Lantern.cs has no storage to double and must be left alone.
                Unchanged(run, Objects + "Lantern.cs");
                Logged(run, "storage.cfg", Objects + "StorageChest.cs", Objects + "Cupboard.cs");
            }
        }

        [Fact]
        public void LinkSetsTheRangeTo14OrInjectsTheCallIntoInitialize()
        {
            using (var run = Process("link"))
            {
                var chest = run.Lines(Objects + "StorageChest.cs");
                Assert.Contains("this.GetComponent<LinkComponent>().Initialize(14);", chest);
                // Trimmed, so an old call that kept its indentation is still caught.
                Assert.DoesNotContain("this.GetComponent<LinkComponent>().Initialize(7);", chest.Select(l => l.Trim()));
                var lab = run.Lines(Objects2 + "ComputerLabObject.cs");
                var at = System.Array.FindIndex(lab, l => l.Contains("protected override void Initialize()"));
                // ComputerLabObject.cs has no link call to edit, so one is expected directly after
                // Initialize's opening brace and before base.Initialize(). The inserted line is
                // unindented, while base.Initialize() keeps its eight spaces.
                Assert.Equal(new[] { "{", "this.GetComponent<LinkComponent>().Initialize(14);", "        base.Initialize();" }, lab.Skip(at + 1).Take(3));
                // The inserted line must not unbalance the class's braces.
                Assert.Equal(0, Braces(lab));
                Marked(run, "//AEmod-Link", Objects + "StorageChest.cs", Objects2 + "ComputerLabObject.cs");
                // LaserObject.cs has an Initialize too, yet is expected unchanged.
                Unchanged(run, Objects + "Cupboard.cs", Objects2 + "LaserObject.cs");
                Logged(run, "link.cfg", Objects + "StorageChest.cs", Objects2 + "ComputerLabObject.cs");
            }
        }

        [Fact]
        public void BakeryGivesOvenAndStoveAChimney()
        {
            using (var run = Process("bakery"))
            {
                var oven = run.Lines(Objects + "BakeryOven.cs");
                var at = System.Array.IndexOf(oven, "[Serialized]");
                // The two RequireComponent attributes must follow [Serialized] immediately and in
                // this order.
                Assert.Equal(new[] { "[RequireComponent(typeof(PipeComponent))]", "[RequireComponent(typeof(AttachmentComponent))]" }, oven.Skip(at + 1).Take(2));
                // Oven and stove get rays that differ only in their first number, 1 here and -1
                // for the stove.
                Assert.Contains(oven, l => l.Contains("new Ray(1, 1, 0, Direction.Up)"));
                Assert.Contains("this.GetComponent<PipeComponent>().Initialize(tankList);", oven);
                Assert.Equal(0, Braces(oven));
                Assert.Contains(run.Lines(Objects + "CastIronStove.cs"), l => l.Contains("new Ray(-1, 1, 0, Direction.Up)"));
                Marked(run, "//AEmod-Bakery", Objects + "BakeryOven.cs", Objects + "CastIronStove.cs");
                Logged(run, "bakery.cfg", Objects + "BakeryOven.cs", Objects + "CastIronStove.cs");
            }
        }

        [Fact]
        public void MintNeedsTier1AndIronAndHewnLogs()
        {
            using (var run = Process("mint"))
            {
                var mint = run.Lines(Objects + "Mint.cs");
                // The mint gains a room tier requirement and iron ingot and hewn log costs of 20
                // each.
                Assert.Contains("[RequireRoomMaterialTier(1, 32)]", mint);
                Assert.Contains("new CraftingElement<IronIngotItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),", mint);
                Assert.Contains("new CraftingElement<HewnLogItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),", mint);
                Marked(run, "//AEmod-Mint", Objects + "Mint.cs");
                Logged(run, "mint.cfg", Objects + "Mint.cs");
            }
        }

        [Fact]
        public void FueledlightChangesOnlyLightsThatNeitherCraftNorGenerate()
        {
            using (var run = Process("fueledlight"))
            {
                // Lantern gets a fuel consumption of 0.2f.
                Assert.Contains("this.GetComponent<FuelConsumptionComponent>().Initialize(0.2f);", run.Lines(Objects + "Lantern.cs"));
                Marked(run, "//AEmod-Fueledlight", Objects + "Lantern.cs");
                // BakeryOven crafts and CombustionGenerator generates, so both keep their
                // stubs/server text.
                Unchanged(run, Objects + "BakeryOven.cs", Objects + "CombustionGenerator.cs");
                Logged(run, "fueledlight.cfg", Objects + "Lantern.cs");
            }
        }

        [Fact]
        public void EndgameRaisesCostsTimesAndPower()
        {
            using (var run = Process("endgame"))
            {
                // Craft times are written as whole lines; only the minutes value is pinned.
                Assert.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(BiodieselRecipe), Item.Get<BiodieselItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));", run.Lines(Items + "Biodiesel.cs"));
                Assert.Contains(", CreateCraftTimeValue(typeof(PetroleumRecipe), Item.Get<PetroleumItem>().UILink(), 60, typeof(PetrolRefiningSpeedSkill))", run.Lines(Items + "Petroleum.cs"));
                var factory = run.Lines(Objects + "Factory.cs");
                var at = System.Array.FindIndex(factory, l => l.StartsWith("public partial class FactoryObject :"));
                // The three room attributes must sit directly above the class declaration, in this
                // order.
                Assert.Equal(new[] { "[RequireRoomContainment]", "[RequireRoomVolume(45)]", "[RequireRoomMaterialTier(3, 45)]" }, factory.Skip(at - 3).Take(3));
                Assert.Contains(factory, l => l.Contains("SkillModifiedValue(360,"));
                Assert.Contains(run.Lines(Objects + "OilRefinery.cs"), l => l.Contains("SkillModifiedValue(100,"));
                Assert.Contains(run.Lines(Objects + "CombustionGenerator.cs"), l => l.Contains("new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 10,"));
                // Each power value is checked on its exact Initialize line, so a changed argument
                // list would fail.
                Assert.Contains("this.GetComponent<PowerGeneratorComponent>().Initialize(2000);", run.Lines(Objects + "WindTurbine.cs"));
                Assert.Contains("this.GetComponent<PowerGeneratorComponent>().Initialize(1500);", run.Lines(Objects + "SolarGenerator.cs"));
                Assert.Contains("this.GetComponent<PowerGridComponent>().Initialize(5, new MechanicalPower());", run.Lines(Objects + "MachineShop.cs"));
                var assembly = run.Lines(Objects + "ElectronicsAssembly.cs");
                Assert.Contains("[RequireRoomMaterialTier(3, 45)]", assembly);
                Assert.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(1000);", assembly);
                Assert.Equal(0, Braces(assembly));
                Assert.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(500);", run.Lines(Objects + "PumpJack.cs"));
                // ComputerLab.cs receives the class declaration, the network call ending in true,
                // and HousingVal, so content from ComputerLabObject.cs moves here.
                var lab = run.Lines(Objects + "ComputerLab.cs");
                Assert.Contains("public partial class ComputerLabObject : WorldObject", lab);
                Assert.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 } }, true);", lab);
                Assert.Contains("public static HousingValue HousingVal", lab);
                Assert.Contains(lab, l => l.Contains("SkillModifiedValue(520,"));
                Assert.Equal(0, Braces(lab));
                // Exactly two lines remain, so the whole body of ComputerLabObject.cs is removed.
                Assert.Equal(new[] { "//AEmod-Endgame", "" }, run.Lines(Objects2 + "ComputerLabObject.cs"));
                Assert.Contains(run.Lines(Objects + "Laser.cs"), l => l.Contains("SkillModifiedValue(480,"));
                var laser = run.Lines(Objects2 + "LaserObject.cs");
                // From the 6000 in the stubs/server file to 12000.
                Assert.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(12000);", laser);
                // Without nuclearmod, the network keeps its two types.
                Assert.DoesNotContain(laser, l => l.Contains("PlasmaContainerObject"));
                var files = new[] { Items + "Biodiesel.cs", Items + "Epoxy.cs", Items + "Gasoline.cs", Items + "Plastic.cs", Items + "Petroleum.cs",
                    Objects + "Factory.cs", Objects + "OilRefinery.cs", Objects + "CombustionGenerator.cs", Objects + "WindTurbine.cs", Objects + "SolarGenerator.cs",
                    Objects + "MachineShop.cs", Objects + "ElectronicsAssembly.cs", Objects + "PumpJack.cs", Objects + "ComputerLab.cs", Objects + "Laser.cs",
                    Objects2 + "LaserObject.cs" };
                // ComputerLabObject.cs is left out here because its two lines were checked in full
                // above.
                Marked(run, "//AEmod-Endgame", files);
                // It is still logged, so Fix can find it again.
                Logged(run, "endgame.cfg", files.Concat(new[] { Objects2 + "ComputerLabObject.cs" }).ToArray());
            }
        }

        [Fact]
        public void RoadtoolDropsTheRepairSkillAndAddsADurabilityRate()
        {
            using (var run = Process("roadtool"))
            {
                // The repair attribute is commented out, not deleted.
                Assert.Contains("//[RepairRequiresSkill(typeof(RoadConstructionSkill), 1)]", run.Lines(@"Mods\AutoGen\Tool\RoadToolItem.cs"));
                var tool = run.Lines(Items + "RoadTool.cs");
                var at = System.Array.FindIndex(tool, l => l.Contains("public override string Description"));
                // Checked by position: the DurabilityRate line must come right after the
                // Description line.
                Assert.Equal("public override float DurabilityRate { get { return DurabilityMax / 2500f; } }", tool[at + 1]);
                Marked(run, "//AEmod-Roadtool", @"Mods\AutoGen\Tool\RoadToolItem.cs", Items + "RoadTool.cs");
                Logged(run, "roadtool.cfg", @"Mods\AutoGen\Tool\RoadToolItem.cs", Items + "RoadTool.cs");
            }
        }

        [Fact]
        public void PillsCopiesTheFoodFilesAndTheBundle()
        {
            // Pills only copies files. The bundle goes in Mods itself, not under Mods\AEmod, and
            // no file list is asserted.
            using (var run = Process("pills"))
            {
                Assert.True(File.Exists(run.Full(@"Mods\AEmod\Food\Food.txt")));
                Assert.True(File.Exists(run.Full(@"Mods\AEMOD.unity3d")));
            }
        }

        [Fact]
        public void NuclearmodAddsTheThreeTypeNetworkToLaserAndComputerLab()
        {
            using (var run = Process("nuclearmod"))
            {
                // The prefix stops before the last argument, so the two files differ only in
                // ending false in LaserObject.cs and true in ComputerLabObject.cs.
                const string network = "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, ";
                // Exactly one network call per file, so the old two-type call must be replaced,
                // not kept beside the new one.
                Assert.Equal(new[] { network + "false);" }, run.Lines(Objects2 + "LaserObject.cs").Where(l => l.Contains("PowerGridNetworkComponent>().Initialize(")));
                Assert.Equal(new[] { network + "true);" }, run.Lines(Objects2 + "ComputerLabObject.cs").Where(l => l.Contains("PowerGridNetworkComponent>().Initialize(")));
                Marked(run, "//AEmod-Nuclearmod", Objects2 + "LaserObject.cs", Objects2 + "ComputerLabObject.cs");
                Logged(run, "nuclearmod.cfg", Objects2 + "LaserObject.cs", Objects2 + "ComputerLabObject.cs");
                // Nuclearmod also copies its own folder and the bundle.
                Assert.True(File.Exists(run.Full(@"Mods\AEmod\Nuclearmod\Nuclearmod.txt")));
                Assert.True(File.Exists(run.Full(@"Mods\AEMOD.unity3d")));
            }
        }

        [Fact]
        public void FurnituresAddsTheRecoverIronRecipeAndCopiesTheFurnitureFiles()
        {
            using (var run = Process("furnitures"))
            {
                var smelt = run.Lines(@"Mods\AutoGen\Recipe\SmeltIron.cs");
                Assert.Contains("public class RecoverIronRecipe : Recipe", smelt);
                // Two AddRecipe lines for the blast furnace: the original recipe's and the added
                // recipe's.
                Assert.Equal(2, smelt.Count(l => l.Contains("CraftingComponent.AddRecipe(typeof(BlastFurnaceObject), this);")));
                Assert.Equal(0, Braces(smelt));
                Marked(run, "//AEmod-Furnitures", @"Mods\AutoGen\Recipe\SmeltIron.cs");
                Logged(run, "furnitures.cfg", @"Mods\AutoGen\Recipe\SmeltIron.cs");
                foreach (var copied in new[] { @"FurnitureItems\FurnitureItems.txt", @"FurnitureObjects\FurnitureObjects.txt", @"FurnitureTechs\FurnitureTechs.txt" })
                    Assert.True(File.Exists(run.Full(@"Mods\AEmod\" + copied)));
                Assert.True(File.Exists(run.Full(@"Mods\AEMOD.unity3d")));
            }
        }

        [Fact]
        public void ClaysubInstallsTheModdedTechsUnderFurnitureTechs()
        {
            using (var run = Process("furnitures", "claysub"))
            {
                // The folder holds only FurnitureTechsMod.txt, so claysub replaces the
                // FurnitureTechs.txt that furnitures alone copies.
                Assert.Equal(new[] { run.Full(@"Mods\AEmod\FurnitureTechs\FurnitureTechsMod.txt") }, Directory.GetFiles(run.Full(@"Mods\AEmod\FurnitureTechs")));
            }
        }

        [Fact]
        public void PlanterpotMakesPotsOfClay()
        {
            using (var run = Process("planterpot"))
            {
                foreach (var pot in new[] { Objects + "PlanterPotRound.cs", Objects + "PlanterPotSquare.cs" })
                {
                    var lines = run.Lines(pot);
                    Assert.Contains("new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy),", lines);
                    Assert.Contains("[RequiresSkill(typeof(ClayProductionSkill), 2)]", lines);
                    // The dirt cost stays in the file as a comment, replaced by a clay cost of 10.
                    Assert.Contains("//new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy),", lines);
                }
                Marked(run, "//AEmod-Planterpot", Objects + "PlanterPotRound.cs", Objects + "PlanterPotSquare.cs");
                Logged(run, "planterpot.cfg", Objects + "PlanterPotRound.cs", Objects + "PlanterPotSquare.cs");
            }
        }

        [Fact]
        public void ArashiMakesPlantsDecorationOfClay()
        {
            using (var run = Process("arashi"))
            {
                const string file = @"Mods\Arashi\Arashi_Nature_Plants.cs";
                var lines = run.Lines(file);
                // Each expected line is matched whole, so indentation and trailing commas matter.
                foreach (var line in new[] { "Val = 1,", "TypeForRoomLimit = \"Decoration\",", "DiminishingReturnPercent = 0.9f", "[RequiresSkill(typeof(ClayProductionSkill), 2)]",
                    "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy),",
                    "//new CraftingElement<DirtItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy)," })
                    Assert.Contains(line, lines);
                Marked(run, "//AEmod-Arashi", file);
                Logged(run, "arashi.cfg", file);
            }
        }

        /// <summary>
        /// Order matters: tests index this array, 0 being Excavator, then SmallWoodCart, WoodCart,
        /// PoweredCart and Truck. Both vehicle options share the marker and vehicles.cfg.
        /// </summary>
        static readonly string[] VehicleFiles = { Objects2 + "Excavator.cs", Vehicles + "SmallWoodCart.cs", Vehicles + "WoodCart.cs", Vehicles + "PoweredCart.cs", Vehicles + "Truck.cs" };

        [Fact]
        public void AevehiclesGivesTheAEValues()
        {
            using (var run = Process("aevehicles"))
            {
                Assert.Contains("this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTypeList);", run.Lines(VehicleFiles[0]));
                Assert.Contains("this.GetComponent<VehicleToolComponent>().Initialize(12, 0, new DirtItem(), 100, 200);", run.Lines(VehicleFiles[0]));
                // The dirt road factor rises from 1 to 1.2f, and a world-object road entry with
                // the same factor is added beside it.
                Assert.Contains("{ typeof(DirtRoadBlock), 1.2f }, { typeof(DirtRoadWorldObjectBlock), 1.2f },", run.Lines(VehicleFiles[1]));
                Assert.Contains("{ typeof(AsphaltRoadBlock), 1.8f }, { typeof(AsphaltRoadWorldObjectBlock), 1.8f }", run.Lines(VehicleFiles[2]));
                // From 12 and 5000000 in the stubs/server PoweredCart.cs.
                Assert.Contains("this.GetComponent<PublicStorageComponent>().Initialize(24, 9000000);", run.Lines(VehicleFiles[3]));
                // The truck's VehicleComponent call gains a fourth argument of 2.
                Assert.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency, 2);", run.Lines(VehicleFiles[4]));
                Marked(run, "//AEmod-Vehicles", VehicleFiles);
                Logged(run, "vehicles.cfg", VehicleFiles);
            }
        }

        [Fact]
        public void ClayvehiclesGivesTheClayValues()
        {
            using (var run = Process("clayvehicles"))
            {
                Assert.Contains("this.GetComponent<FuelSupplyComponent>().Initialize(3, fuelTypeList);", run.Lines(VehicleFiles[0]));
                Assert.Contains("this.GetComponent<VehicleToolComponent>().Initialize(10, 0, new DirtItem(), 100, 200);", run.Lines(VehicleFiles[0]));
                // SmallWoodCart goes from 4 and 1400000 to 6 and 3600000.
                Assert.Contains("this.GetComponent<PublicStorageComponent>().Initialize(6, 3600000);", run.Lines(VehicleFiles[1]));
                Assert.Contains("{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f },", run.Lines(VehicleFiles[2]));
                // The clay values lower PoweredCart's dirt road factor from 1 to 0.8f.
                Assert.Contains("{ typeof(DirtRoadBlock), 0.8f }, { typeof(DirtRoadWorldObjectBlock), 0.8f },", run.Lines(VehicleFiles[3]));
                Assert.Contains("this.GetComponent<PublicStorageComponent>().Initialize(20, 12000000);", run.Lines(VehicleFiles[4]));
                Marked(run, "//AEmod-Vehicles", VehicleFiles);
                Logged(run, "vehicles.cfg", VehicleFiles);
            }
        }

        [Fact]
        public void EndgameWithNuclearmodWritesTheThreeTypeNetworkAndNuclearmodLeavesItAlone()
        {
            using (var run = Process("endgame", "nuclearmod"))
            {
                // With nuclearmod ticked, endgame itself writes the three-type network, ending in
                // true, into ComputerLab.cs.
                Assert.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, true);", run.Lines(Objects + "ComputerLab.cs"));
                var laser = run.Lines(Objects2 + "LaserObject.cs");
                Assert.Equal(new[] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, false);" },
                    laser.Where(l => l.Contains("PowerGridNetworkComponent>().Initialize(")));
                // Nuclearmod leaves LaserObject.cs alone: no marker and no nuclearmod.cfg. It
                // still copies Nuclearmod.txt.
                Assert.DoesNotContain("//AEmod-Nuclearmod", laser);
                Assert.Null(run.List("nuclearmod.cfg"));
                Assert.True(File.Exists(run.Full(@"Mods\AEmod\Nuclearmod\Nuclearmod.txt")));
            }
        }

        [Fact]
        public void EndgameWithLinkKeepsBothMarkersOnComputerLabObject()
        {
            using (var run = Process("link", "endgame"))
            {
                // Endgame empties ComputerLabObject.cs but keeps link's marker above its own, so
                // both lines remain.
                Assert.Equal(new[] { "//AEmod-Link", "//AEmod-Endgame" }, run.Lines(Objects2 + "ComputerLabObject.cs"));
                // The file also stays in link.cfg, so Fix can still find it under link.
                Assert.Contains("Mods/Objects/ComputerLabObject.cs", run.List("link.cfg"));
            }
        }

        [Fact]
        public void ClayvehiclesWithAevehiclesKeepsTheAEValues()
        {
            using (var run = Process("aevehicles", "clayvehicles"))
            {
                // Excavator keeps aevehicles' fuel of 2, not the 3 that clayvehicles alone writes.
                Assert.Contains("this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTypeList);", run.Lines(VehicleFiles[0]));
                // Truck storage becomes 32 and 15000000, unlike the 20 and 12000000 that
                // clayvehicles alone gives.
                Assert.Contains("this.GetComponent<PublicStorageComponent>().Initialize(32, 15000000);", run.Lines(VehicleFiles[4]));
                // WoodCart's stone road factor is 1.6f, not the 1.2f from clayvehicles alone.
                Assert.Contains("{ typeof(StoneRoadBlock), 1.6f }, { typeof(StoneRoadWorldObjectBlock), 1.6f },", run.Lines(VehicleFiles[2]));
                // Each vehicle file is logged twice in vehicles.cfg, once per option.
                Assert.Equal(VehicleFiles.Concat(VehicleFiles).Select(f => f.Replace('\\', '/')).OrderBy(f => f), run.List("vehicles.cfg").OrderBy(f => f));
            }
        }
    }
}
