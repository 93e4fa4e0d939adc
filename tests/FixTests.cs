/*
 * Exercises Fix (button4). Files that Process changed are restored from stubs/server, Check
 * (button3) lists them, and Fix is expected to make each one equal to what Process left, with no
 * *temp.cs file left over. Other tests cover a restored file that already reads as wanted, a
 * Restart between Process and Fix, and a run where only some logged files were restored.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ecoserversetupcs.Tests
{
    public class FixTests
    {
        const string Objects2 = @"Mods\Objects\";

        // Every file that Process logged, with what Process left in it.
        static Dictionary<string, string> Logged(Driver run)
        {
            // Every per-option list is read, except AEmod.cfg, which holds ticked keys rather than
            // paths. Distinct is needed because one file can sit in two lists, as
            // ComputerLabObject.cs does under link and endgame; ToDictionary would throw on the
            // repeated key.
            return Directory.GetFiles(run.Full(@"Mods\AEmod"), "*.cfg")
                .Where(f => Path.GetFileName(f) != "AEmod.cfg")
                .SelectMany(f => run.List(Path.GetFileName(f)))
                .Distinct()
                .ToDictionary(f => f, run.Text);
        }

        /// <summary>
        /// One Process, restore, Check and Fix round per option key.
        /// </summary>
        [Theory]
        [InlineData("stacksize")]
        [InlineData("storage")]
        [InlineData("link")]
        [InlineData("bakery")]
        [InlineData("mint")]
        [InlineData("fueledlight")]
        [InlineData("endgame")]
        [InlineData("roadtool")]
        [InlineData("nuclearmod")]
        [InlineData("furnitures")]
        [InlineData("planterpot")]
        [InlineData("arashi")]
        [InlineData("aevehicles")]
        [InlineData("clayvehicles")]
        public void FixGivesPutBackFilesTheirProcessResultAgain(string option)
        {
            using (var run = new Driver())
            {
                run.Tick(option).Click("button1");
                var processed = Logged(run);
                // Guards against an option that logs nothing, which would let the loops below pass
                // without checking anything.
                Assert.NotEmpty(processed);
                foreach (var file in processed.Keys)
                    run.PutBack(file);
                run.Click("button3");
                // The reported count must equal the number of distinct logged files, so Check may
                // list each file only once.
                Assert.Equal(processed.Count + " file(s) need Fix", run.Messages.Last());
                run.Click("button4");
                Assert.Equal("Processing Complete!!", run.Messages.Last());
                foreach (var file in processed)
                    Assert.Equal(file.Value, run.Text(file.Key));
                // Fix may work through temporary copies but must remove them all.
                Assert.Empty(Directory.GetFiles(run.Folder, "*temp.cs", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void FixStrikesAListedFileThatNoLongerNeedsTheChange()
        {
            using (var run = new Driver())
            {
                run.Tick("stacksize").Click("button1");
                const string ingot = @"Mods\AutoGen\Item\IronIngot.cs";
                var update = File.ReadAllText(Path.Combine(Driver.Stubs, "Mods/AutoGen/Item/IronIngot.cs")).Replace("[MaxStackSize(100)]", "[MaxStackSize(20)]");
                File.WriteAllText(run.Full(ingot), update);
                run.Click("button3");
                run.Click("button4");
                Assert.Equal(update, run.Text(ingot));
                Assert.Equal(new[] { "Mods/AutoGen/Food/Bread.cs" }, run.List("stacksize.cfg"));
                Assert.Contains(run.Messages, m => m.StartsWith("It looks that ") && m.EndsWith("IronIngot.cs doesn't need the StackSize mod anymore"));
            }
        }

        [Fact]
        public void FixLeavesALightThatNowCraftsAsItIsWithNoTempFile()
        {
            using (var run = new Driver())
            {
                run.Tick("fueledlight").Click("button1");
                const string lantern = @"Mods\AutoGen\WorldObject\Lantern.cs";
                // Lantern now requires a crafting component. Fueledlight changes only lights that
                // neither craft nor generate, so Fix must keep this text and still leave no temp
                // file.
                var update = File.ReadAllText(Path.Combine(Driver.Stubs, "Mods/AutoGen/WorldObject/Lantern.cs")).Replace("[Serialized]", "[Serialized]\n[RequireComponent(typeof(CraftingComponent))]");
                File.WriteAllText(run.Full(lantern), update);
                run.Click("button3");
                run.Click("button4");
                Assert.Equal(update, run.Text(lantern));
                Assert.Empty(Directory.GetFiles(run.Folder, "*temp.cs", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void FixAfterAFreshStartGivesEndgameWithNuclearmodTheThreeTypeNetwork()
        {
            using (var run = new Driver())
            {
                run.Tick("endgame", "nuclearmod").Click("button1");
                var lab = run.Text(@"Mods\AutoGen\WorldObject\ComputerLab.cs");
                // With both options, Process gives ComputerLab.cs the three-type network.
                Assert.Contains("{ typeof(PlasmaContainerObject), 1 } }, true);", lab);
                run.PutBack(@"Mods\AutoGen\WorldObject\ComputerLab.cs");
                // The new window knows nothing of the first run. Ticking the same two keys before
                // Check and Fix lets Fix rebuild the three-type line rather than endgame's
                // two-type one.
                run.Restart();
                run.Tick("endgame", "nuclearmod").Click("button3");
                run.Click("button4");
                Assert.Equal(lab, run.Text(@"Mods\AutoGen\WorldObject\ComputerLab.cs"));
            }
        }

        [Fact]
        public void FixMendsOnlyTheFileThatWasPutBack()
        {
            using (var run = new Driver())
            {
                // Roadtool and nuclearmod touch different files. One file of each is restored, and
                // every logged file is compared afterwards, so the files that kept their marker
                // must come out of Fix unchanged.
                run.Tick("roadtool", "nuclearmod").Click("button1");
                var processed = Logged(run);
                run.PutBack(@"Mods\AutoGen\Item\RoadTool.cs");
                run.PutBack(Objects2 + "LaserObject.cs");
                run.Click("button3");
                run.Click("button4");
                foreach (var file in processed)
                    Assert.Equal(file.Value, run.Text(file.Key));
            }
        }
    }
}
