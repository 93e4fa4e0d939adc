/*
 * Exercises Check (button3) after Process. Right after Process, Check must write no list. Once
 * logged files are restored from stubs/server, it must write one check*.cfg per affected option,
 * holding only the files that still exist and lack their marker, and report the count in its last
 * message box.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ecoserversetupcs.Tests
{
    public class CheckTests
    {
        /// <summary>
        /// Keys ticked together, so that one Process run logs many files for Check to compare.
        /// </summary>
        static readonly string[] LoggingOptions = { "stacksize", "storage", "link", "bakery", "mint", "fueledlight", "endgame", "roadtool", "furnitures", "planterpot", "arashi", "nuclearmod", "aevehicles" };

        [Fact]
        public void CheckRightAfterProcessListsNothing()
        {
            using (var run = new Driver())
            {
                run.Tick(LoggingOptions).Click("button1");
                run.Click("button3");
                // Check writes a list only for an option with files to mend, so none may exist
                // here.
                Assert.Empty(Directory.GetFiles(run.Full(@"Mods\AEmod"), "check*.cfg"));
                Assert.Equal("0 file(s) need Fix", run.Messages.Last());
            }
        }

        [Fact]
        public void CheckListsExactlyThePutBackFilesThatStillExist()
        {
            using (var run = new Driver())
            {
                run.Tick("storage", "mint").Click("button1");
                // Saved so that the marked text can be written back later, ending the need for
                // Fix.
                var cupboard = run.Text(@"Mods\AutoGen\WorldObject\Cupboard.cs");
                run.PutBack(@"Mods\AutoGen\WorldObject\Cupboard.cs");
                run.PutBack(@"Mods\AutoGen\WorldObject\StorageChest.cs");
                // Restoring StorageChest.cs and then deleting it shows that a logged file which no
                // longer exists is left off the list.
                File.Delete(run.Full(@"Mods\AutoGen\WorldObject\StorageChest.cs"));
                run.Click("button3");
                Assert.Equal(new[] { "Mods/AutoGen/WorldObject/Cupboard.cs" }, run.List("checkstorage.cfg"));
                // Mint.cs still carries its marker, so no list is written for mint.
                Assert.Null(run.List("checkmint.cfg"));
                Assert.Equal("1 file(s) need Fix", run.Messages.Last());

                // Once the file holds its marker again, a new Check deletes the list.
                File.WriteAllText(run.Full(@"Mods\AutoGen\WorldObject\Cupboard.cs"), cupboard);
                run.Click("button3");
                Assert.Null(run.List("checkstorage.cfg"));
                Assert.Equal("0 file(s) need Fix", run.Messages.Last());
            }
        }
    }
}
