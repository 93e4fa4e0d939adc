/*
 * Covers the main window. It checks that the folder picked through button2 is the one Process
 * (button1) edits, and that a folder without a server is rejected with a single message and
 * nothing written. It also checks the full effect of stacksize and that a second Process run
 * changes nothing.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ecoserversetupcs.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheFolderChosenThroughButton2IsTheOneProcessWorksOn()
        {
            // Two independent temp copies, so that edits to the wrong folder would show.
            using (var other = new Driver())
            using (var run = new Driver())
            {
                run.Choose(other.Folder);
                // label1 shows the chosen path.
                Assert.Equal(other.Folder, run.Control<Label>("label1").Text);
                run.Tick("mint").Click("button1");
                Assert.Equal("//AEmod-Mint", other.Lines(@"Mods\AutoGen\WorldObject\Mint.cs")[0]);
                // The run's own folder, chosen first, must get no AEmod folder once another folder
                // has been picked.
                Assert.False(Directory.Exists(run.Full(@"Mods\AEmod")));
            }
        }

        [Fact]
        public void ProcessOnAFolderWithoutModsCreatesNothing()
        {
            // Only the empty temp folder exists, with no copy of stubs/server.
            using (var run = new Driver(withServer: false))
            {
                run.Tick("stacksize").Click("button1");
                Assert.Empty(Directory.GetFileSystemEntries(run.Folder));
                // Exactly one message, so Process must stop before its usual completion message.
                Assert.Equal(new[] { "Eco Server Folder not recognized!!" }, run.Messages);
            }
        }

        [Fact]
        public void StacksizeSetsEveryStackTo20AndLogsTheChangedFiles()
        {
            using (var run = new Driver())
            {
                // Snapshot taken before Process: Brick.cs must come out byte-identical.
                var untouched = run.Text(@"Mods\AutoGen\Item\Brick.cs");
                run.Tick("stacksize").Click("button1");

                var ingot = run.Lines(@"Mods\AutoGen\Item\IronIngot.cs");
                // A changed file starts with its marker line followed by an empty line.
                Assert.Equal(new[] { "//AEmod-Stacksize", "" }, ingot.Take(2));
                Assert.Contains("[MaxStackSize(20)]", ingot);
                Assert.DoesNotContain("[MaxStackSize(100)]", ingot);
                Assert.Contains("[MaxStackSize(20)]", run.Lines(@"Mods\AutoGen\Food\Bread.cs"));
                Assert.Equal(untouched, run.Text(@"Mods\AutoGen\Item\Brick.cs"));
                Assert.Equal(new[] { "stacksize" }, run.Lines(@"Mods\AEmod\AEmod.cfg"));
                // The list keeps IronIngot.cs before Bread.cs, as Process visited them.
                Assert.Equal(new[] { "Mods/AutoGen/Item/IronIngot.cs", "Mods/AutoGen/Food/Bread.cs" }, run.List("stacksize.cfg"));
                Assert.Empty(Directory.GetFiles(run.Folder, "*temp.cs", SearchOption.AllDirectories));

                var after = run.Text(@"Mods\AutoGen\Item\IronIngot.cs");
                // A second Process must keep the file text, AEmod.cfg and the two-entry list as
                // they were, and warn instead.
                run.Click("button1");
                Assert.Equal(after, run.Text(@"Mods\AutoGen\Item\IronIngot.cs"));
                Assert.Equal(new[] { "stacksize" }, run.Lines(@"Mods\AEmod\AEmod.cfg"));
                Assert.Equal(2, run.List("stacksize.cfg").Length);
                Assert.StartsWith("This Mods folder has already been processed", run.Messages.Last());
            }
        }
    }
}
