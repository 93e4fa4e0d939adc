/*
 * Patches the C# mod sources inside a server folder the user picks by rewriting lines that match
 * fixed text, and records each changed path so a later check can find files that have lost their
 * edits. button2_Click stores the folder in SelectedFolder, and both button1_Click and
 * button3_Click build every path from it, so a folder must be picked first. button1_Click refuses
 * a Mods folder that already holds AEmod.cfg, writes one keyword per ticked option into that file,
 * then runs each ticked section in a fixed order. Each section copies a file line by line into a
 * sibling temp file headed by a marker line, swaps the temp in when something changed, and appends
 * the path to that section's log. button3_Click reads those logs and lists each logged file whose
 * marker line is gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ecoserversetupcs
{
   public partial class Form1 : Form
    {
        // The server folder the user picked, and the mod folders under it, each joined to it as
        // SelectedFolder + ObjectFolder.
        string SelectedFolder;
        /// <summary>
        /// Folder the current directory loop reads. It is set from SelectedFolder plus one of the
        /// suffixes below just before Directory.GetFiles, and it is overwritten by each loop that
        /// follows.
        /// </summary>
        string WorkFolder;
        string WorkFile;
        /// <summary>
        /// Each suffix starts with a backslash and has none at the end, so SelectedFolder + suffix
        /// + @"\Name.cs" gives a full path. For example, a picked folder F with ItemFolder gives
        /// F\Mods\AutoGen\Item, and adding @"\Biodiesel.cs" names a file inside it.
        /// </summary>
        string ItemFolder = @"\Mods\AutoGen\Item";
        string ItemFolder2 = @"\Mods\AutoGen\Food";
        string ObjectFolder = @"\Mods\AutoGen\WorldObject";
        string ObjectFolder2 = @"\Mods\Objects";
        string VehicleFolder = @"\Mods\Vehicles";
        string ToolFolder = @"\Mods\AutoGen\Tool";
        string Recipefolder = @"\Mods\AutoGen\Recipe";
        string ArashiFolder = @"\Mods\Arashi";
        /// <summary>
        /// Snapshot of a folder's files. Each loop takes it before writing any temp file into that
        /// folder, so the temp files a loop creates are never visited by that same loop.
        /// button3_Click reuses it to hold the lines of one log.
        /// </summary>
        string[] fileList;
        /// <summary>
        /// Set when a pass changes at least one line. It decides whether the temp file replaces the
        /// original and the path is logged, or whether the temp file is deleted. Every pass that
        /// tests it resets it first, except the second ComputerLab pass, which keeps the value left
        /// by the first.
        /// </summary>
        bool isprocessed;
        /// <summary>
        /// Stays false until the anchor line of a pass has been written, either the first
        /// [Serialized] line or the class declaration. Edits meant for later in the file are only
        /// tried once it is true, so an Initialize() that comes before the anchor is copied
        /// unchanged.
        /// </summary>
        bool gotonext;
        /// <summary>
        /// When true, the next line that contains an opening brace is dropped, because a brace was
        /// already written together with an injected Initialize() header. In the ComputerLab pass
        /// it hands over to remove2graph instead of ending the removal.
        /// </summary>
        bool removegraph;
        /// <summary>
        /// While true, ComputerLab's second pass drops every line up to and including the first one
        /// that holds a closing brace.
        /// </summary>
        bool remove2graph;
        /// <summary>
        /// True when ElectronicsAssembly.cs already requires PowerGridComponent. It picks which of
        /// the two edit modes that file gets.
        /// </summary>
        bool easkip;
        /// <summary>
        /// Copy of checkBox8.Checked, taken in the Endgame section. It chooses which network
        /// dictionary is written into the ComputerLabObject class injected into ComputerLab.cs.
        /// </summary>
        bool aenuclear;
        /// <summary>
        /// True when RoadTool.cs already has a DurabilityRate member. The pass then writes nothing
        /// past the header, isprocessed stays false and the temp file is deleted, so RoadTool.cs is
        /// left as it was.
        /// </summary>
        bool rtskip;

        /// <summary>
        /// Only builds the designer controls. No path is set here, so SelectedFolder stays null
        /// until button2_Click succeeds.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole install in one click on the UI thread. Sections run in a fixed order and
        /// several of them touch the same files, so later sections read what earlier ones wrote:
        /// Storage and Link both rewrite WorldObject files, Endgame and Nuclearmod both edit
        /// LaserObject.cs and ComputerLabObject.cs, and the two vehicle sections share all five of
        /// their files. Any exception, such as a missing source file or a copy target that already
        /// exists, ends the click at that point and leaves the earlier edits in place.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only checks that a Mods subfolder exists. If no folder was ever picked,
            // SelectedFolder is null, and string concatenation treats null as empty, so the test
            // looks at \Mods under the root of the current drive.
            if (!Directory.Exists(SelectedFolder + @"\Mods"))
            {
                MessageBox.Show("Eco Server Folder not recognized!!");
                return;
            }
            // CreateDirectory returns without error when the folder already exists, so it can run
            // before the AEmod.cfg test. Every log, check list and copied folder below lives under
            // Mods\AEmod.
            Directory.CreateDirectory(SelectedFolder + @"\Mods\AEmod");
            string aconfig = "";
            string aeconfig = SelectedFolder + @"\Mods\AEmod\AEmod.cfg";
            // AEmod.cfg works as a once-only marker. Its presence ends the click, so a second run
            // never stacks another round of edits and marker headers on files that already carry
            // them.
            if (File.Exists(aeconfig))
            {
                MessageBox.Show("This Mods folder has already been processed by AEmod Installer, you can only check or fix");
                return;
            }
            
            // The file is created empty before any edit. A run that throws later still leaves it
            // in place, so the guard above stops any further click on this folder.
            File.WriteAllText(aeconfig, aconfig);
            // Each ticked option appends its own keyword with AppendAllLines, so the file ends
            // with one line per option in the order tested here. For example, ticking checkBox1
            // and checkBox2 gives the two lines stacksize and link.
            if (checkBox1.Checked)
            {
                aconfig = "stacksize";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox9.Checked)
            {
                aconfig = "storage";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox2.Checked)
            {
                aconfig = "link";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox12.Checked)
            {
                aconfig = "bakery";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox14.Checked)
            {
                aconfig = "mint";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox17.Checked)
            {
                aconfig = "fueledlight";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox15.Checked)
            {
                aconfig = "endgame";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox24.Checked)
            {
                aconfig = "roadtool";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox3.Checked)
            {
                aconfig = "furnitures";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox5.Checked)
            {
                aconfig = "planterpot";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox6.Checked)
            {
                aconfig = "arashi";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            // claysub has no section of its own in this method. checkBox7 only switches the
            // FurnitureTechs copy to its FurnitureTechsMod source inside the Furnitures section.
            if (checkBox7.Checked)
            {
                aconfig = "claysub";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox8.Checked)
            {
                aconfig = "nuclearmod";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox13.Checked)
            {
                aconfig = "pills";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            // aevehicles and clayvehicles lead to two sections that both log to vehicles.cfg,
            // which is the name button3_Click checks, not either keyword.
            if (checkBox11.Checked)
            {
                aconfig = "aevehicles";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }
            if (checkBox10.Checked)
            {
                aconfig = "clayvehicles";
                string[] lines = { aconfig };
                File.AppendAllLines(aeconfig, lines);
            }

            //Process stack size
            if (checkBox1.Checked)
            {
                // Every file in Mods\AutoGen\Item is rewritten, whatever its extension. A line
                // holding [MaxStackSize is replaced whole by [MaxStackSize(20)] unless it already
                // reads so. For example, '    [MaxStackSize(100)]' becomes '[MaxStackSize(20)]',
                // and the leading spaces are lost.
                WorkFolder = SelectedFolder + ItemFolder;
                // Directory.GetFiles throws when this AutoGen folder is absent. That ends the
                // click with AEmod.cfg already written and no file of this section changed.
                fileList = Directory.GetFiles(WorkFolder);
                foreach (string file in fileList)
                {
                    //ItemFolder
                    var lines = File.ReadLines(file).ToArray();
                    // A marker line and a blank line open every rewritten file. button3_Click
                    // later looks for this exact text as a whole line, so it must stay equal to
                    // the matching entry in the check's marker list.
                    var step1 = new string[] { "//AEmod-Stacksize", "" };
                    // The temp name is appended to the full file name, so Apple.cs gets
                    // Apple.cstemp.cs beside it in the same folder. That is also why the snapshot
                    // in fileList must be taken before this point.
                    var tempfile = file + "temp.cs";
                    // WriteAllLines creates or overwrites, so a leftover temp of the same name is
                    // replaced rather than extended. The per-line appends below then add to this
                    // fresh header.
                    File.WriteAllLines(tempfile, step1);
                    // Reset for each file, so one changed file does not make the next, unchanged
                    // file replace itself.
                    isprocessed = false;
                    foreach (string l in lines)
                    {
                        // Every line is tested and copied through in the same order. Each
                        // AppendAllLines call opens, appends to and closes the temp, so nothing is
                        // held open between lines.
                        if (l.Contains("[MaxStackSize"))
                        {
                            // A line that already holds [MaxStackSize(20)] is copied as it stands,
                            // indentation included, and does not mark the file as changed.
                            if (l.Contains("[MaxStackSize(20)]"))
                            {
                                var line = new string[] { l };
                                File.AppendAllLines(tempfile, line);
                            }
                            else
                            {
                                var line = new string[] { "[MaxStackSize(20)]" };
                                File.AppendAllLines(tempfile, line);
                                // Only a changed attribute marks the file. A file whose stack-size
                                // lines all read 20 already, or that has none, keeps its original
                                // and loses the temp.
                                isprocessed = true;
                            }
                        }
                        else
                        {
                            var line = new string[] { l };
                            File.AppendAllLines(tempfile, line);
                        }
                    }
                    // File.Move with two arguments throws if the target exists, so the original is
                    // deleted first and the temp is moved under its name. The path then goes to
                    // stacksize.cfg, one line per rewrite.
                    if (isprocessed)
                    {
                        File.Delete(file);
                        File.Move(tempfile, file);
                        // The log holds full paths, which button3_Click opens directly without
                        // joining them to SelectedFolder again.
                        var atable = SelectedFolder + @"\Mods\AEmod\stacksize.cfg";
                        var astep1 = new string[] { file };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        // An unchanged file is never rewritten, so its content stays byte for byte
                        // as it was; only the temp is removed.
                        File.Delete(tempfile);
                    }
                }
                // Mods\AutoGen\Food gets the same rewrite, logged to the same stacksize.cfg under
                // the same marker. If this folder is missing, GetFiles throws after the Item
                // folder has already been changed.
                WorkFolder = SelectedFolder + ItemFolder2;
                fileList = Directory.GetFiles(WorkFolder);
                //ItemFolder2
                foreach (string file in fileList)
                {
                    // ToArray reads the whole file and releases it before the temp exists, so this
                    // pass never reads and writes the same file at once.
                    var lines = File.ReadLines(file).ToArray();
                    var step1 = new string[] { "//AEmod-Stacksize", "" };
                    var tempfile = file + "temp.cs";
                    File.WriteAllLines(tempfile, step1);
                    isprocessed = false;
                    foreach (string l in lines)
                    {
                        if (l.Contains("[MaxStackSize"))
                        {
                            if (l.Contains("[MaxStackSize(20)]"))
                            {
                                var line = new string[] { l };
                                File.AppendAllLines(tempfile, line);
                            }
                            else
                            {
                                var line = new string[] { "[MaxStackSize(20)]" };
                                File.AppendAllLines(tempfile, line);
                                isprocessed = true;
                            }
                        }
                        else
                        {
                            var line = new string[] { l };
                            File.AppendAllLines(tempfile, line);
                        }
                    }
                    if (isprocessed)
                    {
                        File.Delete(file);
                        File.Move(tempfile, file);
                        var atable = SelectedFolder + @"\Mods\AEmod\stacksize.cfg";
                        var astep1 = new string[] { file };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        File.Delete(tempfile);
                    }
                }
            }
            //Storage

            if (checkBox9.Checked)
            {
                // Every file in Mods\AutoGen\WorldObject is read. The size test is on the whole
                // path, so any path containing StorageChest.cs has its 16 raised to 32, and every
                // other file has its 8 raised to 16.
                WorkFolder = SelectedFolder + ObjectFolder;
                fileList = Directory.GetFiles(WorkFolder);
                foreach (string file in fileList)
                {
                    // These WorldObject files are read again by the Link, Bakery, Mint,
                    // Fueledlight and Endgame sections. A file changed here reaches them with the
                    // storage marker already at its top.
                    var lines = File.ReadLines(file).ToArray();
                    var step1 = new string[] { "//AEmod-Storage", "" };
                    var tempfile = file + "temp.cs";
                    File.WriteAllLines(tempfile, step1);
                    isprocessed = false;
                    // Because this is a substring test on the path, a file whose name ends in
                    // StorageChest.cs after a longer prefix takes the 16-to-32 branch as well.
                    if (file.Contains("StorageChest.cs"))
                    {
                        foreach (string l in lines)
                        {
                            // The replacement is a bare statement line. For example, '
                            // storage.Initialize(16);' becomes 'storage.Initialize(32);', and any
                            // other code on that line is dropped.
                            if (l.Contains("storage.Initialize(16)"))
                            {
                                var line = new string[] { "storage.Initialize(32);" };
                                File.AppendAllLines(tempfile, line);
                                isprocessed = true;
                            }
                            else
                            {
                                var line = new string[] { l };
                                File.AppendAllLines(tempfile, line);
                            }
                        }
                    }
                    else
                    {
                        foreach (string l in lines)
                        {
                            // Outside StorageChest.cs only a call with exactly 8 changes. A
                            // storage of any other size is copied unchanged, and the file keeps
                            // its original if nothing matched.
                            if (l.Contains("storage.Initialize(8)"))
                            {
                                var line = new string[] { "storage.Initialize(16);" };
                                File.AppendAllLines(tempfile, line);
                                isprocessed = true;
                            }
                            else
                            {
                                var line = new string[] { l };
                                File.AppendAllLines(tempfile, line);
                            }
                        }
                    }
                    // Logged to storage.cfg. A file that the Link section rewrites next will then
                    // carry both markers, each followed by a blank line, and both logs will list
                    // it.
                    if (isprocessed)
                    {
                        File.Delete(file);
                        File.Move(tempfile, file);
                        var atable = SelectedFolder + @"\Mods\AEmod\storage.cfg";
                        var astep1 = new string[] { file };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        // Files with no matching Initialize call are left untouched.
                        File.Delete(tempfile);
                    }
                }
            }

            //Link
            if (checkBox2.Checked)
            {
                // Two passes over one array: the first only sets hasLink and hasLinkInit, and the
                // second writes. A file without the LinkComponent requirement skips the second
                // pass, so isprocessed stays false and its temp is deleted.
                WorkFolder = SelectedFolder + ObjectFolder;
                fileList = Directory.GetFiles(WorkFolder);
                foreach (string file in fileList)
                {
                    Console.WriteLine(file);
                    var lines = File.ReadLines(file).ToArray();
                    // Both flags are locals reset for each file, so one file's link setup never
                    // decides the mode for the next file.
                    var hasLink = false;
                    var hasLinkInit = false;
                    isprocessed = false;
                    var step2 = new string[] { "//AEmod-Link", "" };
                    var tempfile = file + "temp.cs";
                    File.WriteAllLines(tempfile, step2);
                    // The first pass must finish before any writing, because the mode depends on
                    // whether an Initialize call exists anywhere in the file, even after the
                    // Initialize() signature.
                    foreach (string l in lines)
                    {
                        if (l.Contains("[RequireComponent(typeof(LinkComponent))]"))
                        {
                            hasLink = true;
                        }
                        if (l.Contains("this.GetComponent<LinkComponent>().Initialize("))
                        {
                            hasLinkInit = true;
                        }
                    }
                    // hasLinkInit without hasLink changes nothing, since only files that require
                    // LinkComponent enter this block.
                    if (hasLink)
                    {
                        foreach (string l in lines)
                        {
                            // hasLinkInit fixes the mode for the whole file. If a link Initialize
                            // call already exists, its whole line becomes Initialize(14). Otherwise
                            // a call is injected at the top of Initialize().
                            if (hasLinkInit)
                            {
                                if (l.Contains("this.GetComponent<LinkComponent>().Initialize("))
                                {
                                    var step3 = new string[] { "this.GetComponent<LinkComponent>().Initialize(14);" };
                                    File.AppendAllLines(tempfile, step3);
                                    isprocessed = true;
                                }
                                else
                                {
                                    var step3 = new string[] { l };
                                    File.AppendAllLines(tempfile, step3);
                                }
                            }
                            else
                            {
                                // In injection mode the Initialize() signature is written, then an
                                // opening brace, then the link call, so the call becomes the
                                // method's first statement. For example, a signature, '{' and
                                // 'base.Initialize();' end up as the signature, '{', the link call
                                // and 'base.Initialize();'.
                                var addlink = "this.GetComponent<LinkComponent>().Initialize(14);";
                                if (l.Contains("protected override void Initialize()"))
                                {
                                    var step3 = new string[] { l, "{", addlink };
                                    File.AppendAllLines(tempfile, step3);
                                    // removegraph drops the next line that contains an opening
                                    // brace. This expects the method's original brace to stand on
                                    // its own line right after the signature. Every Initialize()
                                    // signature line in the file triggers the same injection.
                                    removegraph = true;
                                    isprocessed = true;
                                }
                                else if (l.Contains("{"))
                                {
                                    // Only the first brace line after an injection is dropped.
                                    // Later brace lines fall into the branch that copies them.
                                    if (removegraph)
                                    {
                                        removegraph = false;
                                    }
                                    else
                                    {
                                        var step3 = new string[] { l };
                                        File.AppendAllLines(tempfile, step3);
                                    }
                                }
                                else
                                {
                                    var step3 = new string[] { l };
                                    File.AppendAllLines(tempfile, step3);
                                }
                            }
                        }
                    }
                    // Logged to link.cfg. ComputerLabObject.cs can be listed here and later
                    // emptied by the Endgame section, which is why that section writes both
                    // markers into it.
                    if (isprocessed)
                    {
                        File.Delete(file);
                        File.Move(tempfile, file);
                        var atable = SelectedFolder + @"\Mods\AEmod\link.cfg";
                        var astep1 = new string[] { file };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        File.Delete(tempfile);
                    }
                }
                // Mods\Objects goes through the same two-pass link rewrite, with the same marker
                // and the same log.
                WorkFolder = SelectedFolder + ObjectFolder2;
                fileList = Directory.GetFiles(WorkFolder);
                foreach (string file in fileList)
                {
                    Console.WriteLine(file);
                    var lines = File.ReadLines(file).ToArray();
                    var hasLink = false;
                    var hasLinkInit = false;
                    isprocessed = false;
                    var step2 = new string[] { "//AEmod-Link", "" };
                    var tempfile = file + "temp.cs";
                    File.WriteAllLines(tempfile, step2);
                    foreach (string l in lines)
                    {
                        if (l.Contains("[RequireComponent(typeof(LinkComponent))]"))
                        {
                            hasLink = true;
                        }
                        if (l.Contains("this.GetComponent<LinkComponent>().Initialize("))
                        {
                            hasLinkInit = true;
                        }
                    }
                    if (hasLink)
                    {
                        foreach (string l in lines)
                        {
                            if (hasLinkInit)
                            {
                                if (l.Contains("this.GetComponent<LinkComponent>().Initialize("))
                                {
                                    var step3 = new string[] { "this.GetComponent<LinkComponent>().Initialize(14);" };
                                    File.AppendAllLines(tempfile, step3);
                                    isprocessed = true;
                                }
                                else
                                {
                                    var step3 = new string[] { l };
                                    File.AppendAllLines(tempfile, step3);
                                }
                            }
                            else
                            {
                                var addlink = "this.GetComponent<LinkComponent>().Initialize(14);";
                                if (l.Contains("protected override void Initialize()"))
                                {
                                    var step3 = new string[] { l, "{", addlink };
                                    File.AppendAllLines(tempfile, step3);
                                    removegraph = true;
                                    isprocessed = true;
                                }
                                else if (l.Contains("{"))
                                {
                                    if (removegraph)
                                    {
                                        removegraph = false;
                                    }
                                    else
                                    {
                                        var step3 = new string[] { l };
                                        File.AppendAllLines(tempfile, step3);
                                    }
                                }
                                else
                                {
                                    var step3 = new string[] { l };
                                    File.AppendAllLines(tempfile, step3);
                                }
                            }
                        }
                    }
                    if (isprocessed)
                    {
                        File.Delete(file);
                        File.Move(tempfile, file);
                        var atable = SelectedFolder + @"\Mods\AEmod\link.cfg";
                        var astep1 = new string[] { file };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        File.Delete(tempfile);
                    }
                }
            }

            //Bakery
            if (checkBox12.Checked)
            {
                // Edits two fixed WorldObject files, BakeryOven.cs and CastIronStove.cs. A missing
                // file makes ReadLines throw and ends the click.
                var step1 = SelectedFolder + ObjectFolder + @"\BakeryOven.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Bakery", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                // gotonext and removegraph are fields that outlive earlier sections, so they are
                // cleared here before this file's pass.
                gotonext = false;
                removegraph = false;
                foreach (string l in lines)
                {
                    if (!gotonext)
                    {
                        // At the first [Serialized] line, that line is kept and two
                        // RequireComponent attributes are written right after it, so they attach
                        // to whatever declaration follows. Later [Serialized] lines are copied
                        // unchanged.
                        if (l.Contains("[Serialized]"))
                        {
                            var step3 = new string[] { l, "[RequireComponent(typeof(PipeComponent))]", "[RequireComponent(typeof(AttachmentComponent))]" };
                            File.AppendAllLines(tempfile, step3);
                            gotonext = true;
                        }
                        else
                        {
                            var step3 = new string[] { l };
                            File.AppendAllLines(tempfile, step3);
                        }
                    }
                    else
                    {
                        // Only an Initialize() found after the first [Serialized] is changed. It
                        // gets a new opening brace, a tank list with one LiquidProducer, and a
                        // PipeComponent.Initialize call, all ahead of the method's original body.
                        if (l.Contains("protected override void Initialize()"))
                        {
                            var step3 = new string[] { l, "{", "var tankList = new List<LiquidTank>();", "tankList.Add(new LiquidProducer(\"Chimney\", typeof(SmogItem), 100, null, new Ray(1, 1, 0, Direction.Up), (float)(0.1f * SmogItem.SmogItemsPerCO2PPM) / TimeUtil.SecondsPerHour));", "this.GetComponent<PipeComponent>().Initialize(tankList);" };
                            File.AppendAllLines(tempfile, step3);
                            removegraph = true;
                        }
                        else if (l.Contains("{"))
                        {
                            // The original brace of Initialize() is dropped here, since the
                            // injected header already opened the body.
                            if (removegraph)
                            {
                                removegraph = false;
                            }
                            else
                            {
                                var step3 = new string[] { l };
                                File.AppendAllLines(tempfile, step3);
                            }
                        }
                        else
                        {
                            var step3 = new string[] { l };
                            File.AppendAllLines(tempfile, step3);
                        }
                    }
                }
                // There is no isprocessed test here. BakeryOven.cs is always replaced and logged,
                // and a file with no [Serialized] line just gains the marker header.
                File.Delete(step1);
                File.Move(tempfile, step1);
                {
                    // The extra braces around the rest of this section only open nested scopes.
                    // The stove pass still runs after the oven's path is logged.
                    var atable = SelectedFolder + @"\Mods\AEmod\bakery.cfg";
                    {
                        var astep1 = new string[] { step1 };
                        File.AppendAllLines(atable, astep1);
                        // CastIronStove.cs follows with the same steps. Its producer Ray differs
                        // from the oven's only in the sign of its first argument.
                        step1 = SelectedFolder + ObjectFolder + @"\CastIronStove.cs";
                        lines = File.ReadLines(step1).ToArray();
                        {
                            var astep2 = new string[] { "//AEmod-Bakery", "" };
                            tempfile = step1 + "temp.cs";
                            File.WriteAllLines(tempfile, astep2);
                            // Reset again, because the oven's pass may have left gotonext true and
                            // removegraph set.
                            gotonext = false;
                            removegraph = false;
                            foreach (string l in lines)
                            {
                                if (!gotonext)
                                {
                                    if (l.Contains("[Serialized]"))
                                    {
                                        var astep3 = new string[] { l, "[RequireComponent(typeof(PipeComponent))]", "[RequireComponent(typeof(AttachmentComponent))]" };
                                        File.AppendAllLines(tempfile, astep3);
                                        gotonext = true;
                                    }
                                    else
                                    {
                                        var astep3 = new string[] { l };
                                        File.AppendAllLines(tempfile, astep3);
                                    }
                                }
                                else
                                {
                                    if (l.Contains("protected override void Initialize()"))
                                    {
                                        var astep3 = new string[] { l, "{", "var tankList = new List<LiquidTank>();", "tankList.Add(new LiquidProducer(\"Chimney\", typeof(SmogItem), 100, null, new Ray(-1, 1, 0, Direction.Up), (float)(0.1f * SmogItem.SmogItemsPerCO2PPM) / TimeUtil.SecondsPerHour));", "this.GetComponent<PipeComponent>().Initialize(tankList);" };
                                        File.AppendAllLines(tempfile, astep3);
                                        removegraph = true;
                                    }
                                    else if (l.Contains("{"))
                                    {
                                        if (removegraph)
                                        {
                                            removegraph = false;
                                        }
                                        else
                                        {
                                            var astep3 = new string[] { l };
                                            File.AppendAllLines(tempfile, astep3);
                                        }
                                    }
                                    else
                                    {
                                        var astep3 = new string[] { l };
                                        File.AppendAllLines(tempfile, astep3);
                                    }
                                }
                            }
                            // The stove gets the same unconditional swap and log, so bakery.cfg
                            // gains two lines in a run.
                            File.Delete(step1);
                            File.Move(tempfile, step1);
                            {
                                var htable = SelectedFolder + @"\Mods\AEmod\bakery.cfg";
                                {
                                    var bstep3 = new string[] { step1 };
                                    File.AppendAllLines(htable, bstep3);
                                }
                            }
                        }
                    }

                }
            }

            //Mint
            if (checkBox14.Checked)
            {
                // Three exact-text swaps in Mint.cs: the first argument of the room tier attribute
                // drops from 2 to 1, and the Brick and Lumber ingredients become IronIngot and
                // HewnLog with their count of 20 kept.
                var step1 = SelectedFolder + ObjectFolder + @"\Mint.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Mint", "" };
                isprocessed = false;
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                foreach (string l in lines)
                {
                    // Each test is against the full expected text. A source line that differs even
                    // in argument order is copied unchanged, and if nothing matched, Mint.cs keeps
                    // its original.
                    if (l.Contains("[RequireRoomMaterialTier(2, 32)]"))
                    {
                        var step3 = new string[] { "[RequireRoomMaterialTier(1, 32)]" };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<BrickItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var step3 = new string[] { "new CraftingElement<IronIngotItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),"};
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<LumberItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var step3 = new string[] { "new CraftingElement<HewnLogItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else
                    {
                        var step3 = new string[] { l };
                        File.AppendAllLines(tempfile, step3);
                    }
                }
                // Logged to mint.cfg only when at least one of the three lines was swapped.
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\mint.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
            }

            //Fueledlight
            if (checkBox17.Checked)
            {
                // Looks at each WorldObject file and changes only those that require
                // FuelConsumptionComponent and require neither CraftingComponent nor
                // PowerGeneratorComponent. In those files the fuel Initialize line, whatever its
                // argument, becomes Initialize(0.2f).
                WorkFolder = SelectedFolder + ObjectFolder;
                fileList = Directory.GetFiles(WorkFolder);
                foreach (string file in fileList)
                {
                    var ahstep = new string[] { "//AEmod-Fueledlight", "" };
                    var tempfile = file + "temp.cs";
                    var lines = File.ReadLines(file).ToArray();
                    // The temp is created for every file before the test and deleted again below
                    // for files that do not qualify or have no Initialize call to change.
                    File.WriteAllLines(tempfile, ahstep);
                    bool nocrafting = true; //check if doesn't have craftingcomponent
                    bool hasfuel = false; //check if has consumptionlight
                    bool hasgenerator = false; //check if has powergenerator
                    isprocessed = false;
                    foreach (string l in lines)
                    {
                        if (l.Contains("[RequireComponent(typeof(CraftingComponent))]"))
                        {
                            nocrafting = false;
                        }
                        if (l.Contains("[RequireComponent(typeof(FuelConsumptionComponent))]"))
                        {
                            hasfuel = true;
                        }
                        if (l.Contains("[RequireComponent(typeof(PowerGeneratorComponent))]"))
                        {
                            hasgenerator = true;
                        }
                    }
                    // & on bools evaluates all three operands but gives the same result as &&. For
                    // example, a file with only the fuel requirement passes, while one that also
                    // requires PowerGeneratorComponent does not.
                    if (nocrafting & hasfuel & !hasgenerator)
                    {
                        foreach (string l in lines)
                        {
                            // The match is on the call's opening text, so the whole line is
                            // replaced no matter what value it passed before.
                            if (l.Contains("this.GetComponent<FuelConsumptionComponent>().Initialize("))
                            {
                                var step3 = new string[] { "this.GetComponent<FuelConsumptionComponent>().Initialize(0.2f);" };
                                File.AppendAllLines(tempfile, step3);
                                isprocessed = true;
                            }
                            else
                            {
                                var step3 = new string[] { l };
                                File.AppendAllLines(tempfile, step3);
                            }
                        }


                    }
                    // Only files whose fuel call was rewritten reach fueledlight.cfg.
                    if (isprocessed)
                    {
                        File.Delete(file);
                        File.Move(tempfile, file);
                        var atable = SelectedFolder + @"\Mods\AEmod\fueledlight.cfg";
                        var astep1 = new string[] { file };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        File.Delete(tempfile);
                    }
                }
            }

            //Endgame
            if (checkBox15.Checked)
            {
                // A run of fixed-file edits that raise craft times, ingredient counts and power
                // figures. Each file has its own pass, the marker //AEmod-Endgame and the log
                // endgame.cfg, and any missing file throws and ends the click.
                var step1 = SelectedFolder + ItemFolder + @"\Biodiesel.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Endgame", "" };
                isprocessed = false;
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                foreach (string l in lines)
                {
                    // Biodiesel's craft-minutes argument goes from 2 to 20. The whole statement
                    // must match exactly, and the new line loses the original indentation.
                    if (l.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(BiodieselRecipe), Item.Get<BiodieselItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
                    {
                        var step3 = new string[] { "this.CraftMinutes = CreateCraftTimeValue(typeof(BiodieselRecipe), Item.Get<BiodieselItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));"};
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else
                    {
                        var step3 = new string[] { l };
                        File.AppendAllLines(tempfile, step3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // Epoxy, Gasoline and Plastic below repeat the Biodiesel pass, each matching its
                // own recipe and item names and raising 2 to 20.
                step1 = SelectedFolder + ItemFolder + @"\Epoxy.cs";
                lines = File.ReadLines(step1).ToArray();
                var cstep2 = new string[] { "//AEmod-Endgame", "" };
                isprocessed = false;
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, cstep2);
                foreach (string l in lines)
                {
                    if (l.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(EpoxyRecipe), Item.Get<EpoxyItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
                    {
                        var cstep3 = new string[] { "this.CraftMinutes = CreateCraftTimeValue(typeof(EpoxyRecipe), Item.Get<EpoxyItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" };
                        File.AppendAllLines(tempfile, cstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var cstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, cstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                step1 = SelectedFolder + ItemFolder + @"\Gasoline.cs";
                lines = File.ReadLines(step1).ToArray();
                var dstep2 = new string[] { "//AEmod-Endgame", "" };
                isprocessed = false;
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, dstep2);
                foreach (string l in lines)
                {
                    if (l.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(GasolineRecipe), Item.Get<GasolineItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
                    {
                        var dstep3 = new string[] { "this.CraftMinutes = CreateCraftTimeValue(typeof(GasolineRecipe), Item.Get<GasolineItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" };
                        File.AppendAllLines(tempfile, dstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var dstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, dstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                step1 = SelectedFolder + ItemFolder + @"\Plastic.cs";
                lines = File.ReadLines(step1).ToArray();
                var estep2 = new string[] { "//AEmod-Endgame", "" };
                isprocessed = false;
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, estep2);
                foreach (string l in lines)
                {
                    if (l.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(PlasticRecipe), Item.Get<PlasticItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
                    {
                        var estep3 = new string[] { "this.CraftMinutes = CreateCraftTimeValue(typeof(PlasticRecipe), Item.Get<PlasticItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" };
                        File.AppendAllLines(tempfile, estep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var estep3 = new string[] { l };
                        File.AppendAllLines(tempfile, estep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // The match text starts with a comma, so it targets a line that continues an
                // expression. That whole line becomes the fragment with 30 raised to 60.
                step1 = SelectedFolder + ItemFolder + @"\Petroleum.cs";
                lines = File.ReadLines(step1).ToArray();
                var fstep2 = new string[] { "//AEmod-Endgame", "" };
                isprocessed = false;
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, fstep2);
                foreach (string l in lines)
                {
                    if (l.Contains(", CreateCraftTimeValue(typeof(PetroleumRecipe), Item.Get<PetroleumItem>().UILink(), 30, typeof(PetrolRefiningSpeedSkill))"))
                    {
                        var fstep3 = new string[] { ", CreateCraftTimeValue(typeof(PetroleumRecipe), Item.Get<PetroleumItem>().UILink(), 60, typeof(PetrolRefiningSpeedSkill))" };
                        File.AppendAllLines(tempfile, fstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var fstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, fstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // Factory.cs gets three room attributes written right before its class
                // declaration, then four ingredient counts and the craft-time value doubled.
                // Writing the attributes alone sets isprocessed, so the file is replaced whenever
                // the class line is found, even if no later line matches.
                step1 = SelectedFolder + ObjectFolder + @"\Factory.cs";
                lines = File.ReadLines(step1).ToArray();
                var gstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, gstep2);
                // All three flags are cleared here, because the Petroleum pass left isprocessed
                // set and earlier sections may have left gotonext true.
                gotonext = false;
                removegraph = false;
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (!gotonext)
                    {
                        // The ingredient swaps below run only past the class line, since gotonext
                        // is false until then. For example, 25 Concrete becomes 50, 6
                        // ElectricMotor 12, 10 Servo 20, 30 Steel 60, and the craft-time value 180
                        // becomes 360.
                        if (l.Contains("public partial class FactoryObject :"))
                        {
                            var gstep3 = new string[] { "[RequireRoomContainment]", "[RequireRoomVolume(45)]", "[RequireRoomMaterialTier(3, 45)]", l };
                            File.AppendAllLines(tempfile, gstep3);
                            gotonext = true;
                            isprocessed = true;
                        }
                        else
                        {
                            var gstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, gstep3);
                        }
                    }
                    else
                    {
                        if (l.Contains("new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 25, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                        {
                            var gstep3 = new string[] { "new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 50, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                            File.AppendAllLines(tempfile, gstep3);
                            isprocessed = true;
                        }
                        else if (l.Contains("new CraftingElement<ElectricMotorItem>(typeof(IndustrialEngineeringEfficiencySkill), 6, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                        {
                            var gstep3 = new string[] { "new CraftingElement<ElectricMotorItem>(typeof(IndustrialEngineeringEfficiencySkill), 12, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                            File.AppendAllLines(tempfile, gstep3);
                            isprocessed = true;
                        }
                        else if (l.Contains("new CraftingElement<ServoItem>(typeof(IndustrialEngineeringEfficiencySkill), 10, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                        {
                            var gstep3 = new string[] { "new CraftingElement<ServoItem>(typeof(IndustrialEngineeringEfficiencySkill), 20, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                            File.AppendAllLines(tempfile, gstep3);
                            isprocessed = true;
                        }
                        else if (l.Contains("new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 30, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                        {
                            var gstep3 = new string[] { "new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 60, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                            File.AppendAllLines(tempfile, gstep3);
                            isprocessed = true;
                        }
                        else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(180, IndustrialEngineeringSpeedSkill.MultiplicativeStrategy, typeof(IndustrialEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
                        {
                            var gstep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(360, IndustrialEngineeringSpeedSkill.MultiplicativeStrategy, typeof(IndustrialEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" };
                            File.AppendAllLines(tempfile, gstep3);
                            isprocessed = true;
                        }
                        else
                        {
                            var gstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, gstep3);
                        }
                    }
                }
                // Factory.cs is logged whenever the class line was found, because that step set
                // isprocessed.
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // OilRefinery.cs: Brick and Gear go from 10 to 20, IronIngot from 20 to 40, and
                // the craft-time value from 50 to 100. Each line must match in full.
                step1 = SelectedFolder + ObjectFolder + @"\OilRefinery.cs";
                lines = File.ReadLines(step1).ToArray();
                var hstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, hstep2);
                isprocessed = false;
                foreach (string l in lines)
                { 
                    if (l.Contains("new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var hstep3 = new string[] { "new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, hstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<GearItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var hstep3 = new string[] { "new CraftingElement<GearItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, hstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var hstep3 = new string[] { "new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 40, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, hstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(50, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));"))
                    {
                        var hstep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(100, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));" };
                        File.AppendAllLines(tempfile, hstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var hstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, hstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // CombustionGenerator.cs: IronIngot 20 to 40, Piston 5 to 10, CombustionEngine 1
                // to 2, and craft time 30 to 60.
                step1 = SelectedFolder + ObjectFolder + @"\CombustionGenerator.cs";
                lines = File.ReadLines(step1).ToArray();
                var istep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, istep2);
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (l.Contains("new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var istep3 = new string[] { "new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 40, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, istep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 5, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var istep3 = new string[] { "new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, istep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<CombustionEngineItem>(typeof(MechanicsAssemblyEfficiencySkill), 1, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var istep3 = new string[] { "new CraftingElement<CombustionEngineItem>(typeof(MechanicsAssemblyEfficiencySkill), 2, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, istep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(30, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));"))
                    {
                        var istep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(60, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));" };
                        File.AppendAllLines(tempfile, istep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var istep3 = new string[] { l };
                        File.AppendAllLines(tempfile, istep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // WindTurbine.cs: the generator figure is doubled from 1000 to 2000, while Steel
                // goes from 20 to 60, Gearbox and Circuit from 10 to 30, and craft time from 50 to
                // 150, so these are tripled rather than doubled.
                step1 = SelectedFolder + ObjectFolder + @"\WindTurbine.cs";
                lines = File.ReadLines(step1).ToArray();
                var jstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, jstep2);
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (l.Contains("this.GetComponent<PowerGeneratorComponent>().Initialize(1000);"))
                    {
                        var jstep3 = new string[] { "this.GetComponent<PowerGeneratorComponent>().Initialize(2000);" };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<SteelItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var jstep3 = new string[] { "new CraftingElement<SteelItem>(typeof(MechanicsAssemblyEfficiencySkill), 60, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var jstep3 = new string[] { "new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 30, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<CircuitItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var jstep3 = new string[] { "new CraftingElement<CircuitItem>(typeof(MechanicsAssemblyEfficiencySkill), 30, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(50, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));"))
                    {
                        var jstep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(150, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));" };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var jstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, jstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // SolarGenerator.cs: generator 750 to 1500, Steel 15 to 45, Servo and Circuit 5 to
                // 15, and craft time 50 to 150.
                step1 = SelectedFolder + ObjectFolder + @"\SolarGenerator.cs";
                lines = File.ReadLines(step1).ToArray();
                var kstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, kstep2);
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (l.Contains("this.GetComponent<PowerGeneratorComponent>().Initialize(750);"))
                    {
                        var kstep3 = new string[] { "this.GetComponent<PowerGeneratorComponent>().Initialize(1500);" };
                        File.AppendAllLines(tempfile, kstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var kstep3 = new string[] { "new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 45, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, kstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<ServoItem>(typeof(ElectronicEngineeringEfficiencySkill), 5, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var kstep3 = new string[] { "new CraftingElement<ServoItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, kstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 5, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var kstep3 = new string[] { "new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, kstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(50, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
                    {
                        var kstep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(150, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" };
                        File.AppendAllLines(tempfile, kstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var kstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, kstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // When MachineShop.cs lacks PowerGridComponent, two power attributes go after the
                // first [Serialized] and Initialize() starts with consumption and grid setup. When
                // it already has one, the loop writes nothing, isprocessed stays false and the
                // header-only temp is deleted, so the file is untouched.
                step1 = SelectedFolder + ObjectFolder + @"\MachineShop.cs";
                lines = File.ReadLines(step1).ToArray();
                var lstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, lstep2);
                isprocessed = false;
                gotonext = false;
                removegraph = false;
                var haspower = false;
                // haspower is read over the whole file before any line is written, because the
                // attribute can sit anywhere above the class.
                foreach (string l in lines)
                {
                    if (l.Contains("[RequireComponent(typeof(PowerGridComponent))]"))
                    {
                        haspower = true;
                    }
                }
                foreach (string l in lines)
                {
                    // With haspower true, every line skips this block, which is what leaves the
                    // temp holding only its header.
                    if (!haspower)
                    {
                        if (!gotonext)
                        {
                            if (l.Contains("[Serialized]"))
                            {
                                // isprocessed is set as soon as the attributes are added, so the
                                // file is replaced even if no Initialize() follows.
                                var lstep3 = new string[] { l, "[RequireComponent(typeof(PowerGridComponent))]", "[RequireComponent(typeof(PowerConsumptionComponent))]" };
                                File.AppendAllLines(tempfile, lstep3);
                                gotonext = true;
                                isprocessed = true;
                            }
                            else
                            {
                                var lstep3 = new string[] { l };
                                File.AppendAllLines(tempfile, lstep3);
                            }
                        }
                        else
                        {
                            if (l.Contains("protected override void Initialize()"))
                            {
                                // The injected header follows the same pattern as Link and Bakery:
                                // signature, new brace, then the two calls. removegraph then drops
                                // the original brace.
                                var lstep3 = new string[] { l, "{", "this.GetComponent<PowerConsumptionComponent>().Initialize(100);", "this.GetComponent<PowerGridComponent>().Initialize(5, new MechanicalPower());" };
                                File.AppendAllLines(tempfile, lstep3);
                                removegraph = true;
                            }
                            else if (l.Contains("{"))
                            {
                                if (removegraph)
                                {
                                    removegraph = false;
                                }
                                else
                                {
                                    var lstep3 = new string[] { l };
                                    File.AppendAllLines(tempfile, lstep3);
                                }
                            }
                            else
                            {
                                var lstep3 = new string[] { l };
                                File.AppendAllLines(tempfile, lstep3);
                            }
                        }
                    }
                }
                // Logged to endgame.cfg only when the power attributes were added.
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // ElectronicsAssembly.cs has two modes chosen by easkip. Without
                // PowerGridComponent, power attributes go after the first [Serialized],
                // Initialize() gets a consumption of 1000 and a grid call, and the room tier
                // attribute is raised. With it, the tier attribute is raised and an existing
                // consumption of 400 becomes 1000.
                step1 = SelectedFolder + ObjectFolder + @"\ElectronicsAssembly.cs";
                lines = File.ReadLines(step1).ToArray();
                var mstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, mstep2);
                isprocessed = false;
                gotonext = false;
                removegraph = false;
                easkip = false;
                foreach (string l in lines)
                {
                    // easkip is cleared just above and set here over the whole file before any
                    // line is written.
                    if (l.Contains("[RequireComponent(typeof(PowerGridComponent))]"))
                    {
                        easkip = true;
                    }
                }
                if (!easkip)
                {
                    foreach (string l in lines)
                    {
                        if (!gotonext)
                        {
                            if (l.Contains("[Serialized]"))
                            {
                                var mstep3 = new string[] { l, "[RequireComponent(typeof(PowerGridComponent))]", "[RequireComponent(typeof(PowerConsumptionComponent))]" };
                                File.AppendAllLines(tempfile, mstep3);
                                gotonext = true;
                                isprocessed = true;
                            }
                            else
                            {
                                var mstep3 = new string[] { l };
                                File.AppendAllLines(tempfile, mstep3);
                            }
                        }
                        else
                        {
                            // In the first mode the tier swap runs only after [Serialized] has
                            // been seen and does not set isprocessed itself. The file is still
                            // replaced because reaching [Serialized] already set it.
                            if (l.Contains("[RequireRoomMaterialTier(2, 18)]"))
                            {
                                var mstep3 = new string[] { "[RequireRoomMaterialTier(3, 45)]" };
                                File.AppendAllLines(tempfile, mstep3);
                            }
                            else if (l.Contains("protected override void Initialize()"))
                            {
                                var mstep3 = new string[] { l, "{", "this.GetComponent<PowerConsumptionComponent>().Initialize(1000);", "this.GetComponent<PowerGridComponent>().Initialize(10, new ElectricPower());" };
                                File.AppendAllLines(tempfile, mstep3);
                                removegraph = true;
                            }
                            else if (l.Contains("{"))
                            {
                                if (removegraph)
                                {
                                    removegraph = false;
                                }
                                else
                                {
                                    var mstep3 = new string[] { l };
                                    File.AppendAllLines(tempfile, mstep3);
                                }
                            }
                            else
                            {
                                var mstep3 = new string[] { l };
                                File.AppendAllLines(tempfile, mstep3);
                            }
                        }
                    }
                }
                else
                {
                    // In the second mode no anchor is needed. Each of the two swaps marks the file
                    // on its own, so either one is enough to replace it.
                    foreach (string l in lines)
                    {
                        if (l.Contains("[RequireRoomMaterialTier(2, 18)]"))
                        {
                            var mstep3 = new string[] { "[RequireRoomMaterialTier(3, 45)]" };
                            File.AppendAllLines(tempfile, mstep3);
                            isprocessed = true;
                        }
                        else if (l.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(400);"))
                        {
                            // Only a consumption of exactly 400 is raised. Another value is copied
                            // unchanged.
                            var mstep3 = new string[] { "this.GetComponent<PowerConsumptionComponent>().Initialize(1000);" };
                            File.AppendAllLines(tempfile, mstep3);
                            isprocessed = true;
                        }
                        else
                        {
                            var mstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, mstep3);
                        }
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // PumpJack.cs: the consumption call with 100 becomes 500. Any other value leaves
                // the file as it is.
                step1 = SelectedFolder + ObjectFolder + @"\PumpJack.cs";
                lines = File.ReadLines(step1).ToArray();
                var nstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, nstep2);
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (l.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(100);"))
                    {
                        var nstep3 = new string[] { "this.GetComponent<PowerConsumptionComponent>().Initialize(500);" };
                        File.AppendAllLines(tempfile, nstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var nstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, nstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // Captured here because ComputerLab's second pass picks its network dictionary
                // from this flag.
                if (checkBox8.Checked)
                {
                    aenuclear = true;
                }
                else
                {
                    aenuclear = false;
                }
                // ComputerLab.cs is rewritten twice. The first pass doubles four values into the
                // temp file, and that temp replaces the original whether or not anything matched,
                // so the second pass reads a file that already starts with the endgame marker.
                step1 = SelectedFolder + ObjectFolder + @"\ComputerLab.cs";
                lines = File.ReadLines(step1).ToArray();
                var ostep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, ostep2);
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (l.Contains("new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 50, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var ostep3 = new string[] { "new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 100, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, ostep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<CircuitItem>(typeof(IndustrialEngineeringEfficiencySkill), 30, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var ostep3 = new string[] { "new CraftingElement<CircuitItem>(typeof(IndustrialEngineeringEfficiencySkill), 60, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, ostep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 40, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var ostep3 = new string[] { "new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 80, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, ostep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(260, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
                    {
                        var ostep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(520, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"};
                        File.AppendAllLines(tempfile, ostep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var ostep3 = new string[] { l };
                        File.AppendAllLines(tempfile, ostep3);
                    }
                }
                // This swap has no isprocessed test, and it must happen before the re-read on the
                // next lines, which then sees the first pass's output.
                File.Delete(step1);
                File.Move(tempfile, step1);
                // The second pass appends to the same temp path, which no longer exists after the
                // Move, so AppendAllLines creates it afresh without a header. The marker still
                // arrives, because it is the first line read back and is copied through before
                // [Serialized].
                lines = File.ReadLines(step1).ToArray();
                // isprocessed is not reset here, so a change in the first pass is enough to
                // replace the file after this pass even if no [Serialized] line is found.
                gotonext = false;
                removegraph = false;
                remove2graph = false;
                foreach (string l in lines)
                {
                    if (!gotonext)
                    {
                        // At the first [Serialized] line, that line is kept and a complete
                        // ComputerLabObject class with its attributes is written after it, closed
                        // by a fresh [Serialized]. The declaration that followed the original
                        // [Serialized] now follows the injected one.
                        if (l.Contains("[Serialized]"))
                        {
                            // The two branches differ only in the network dictionary. With
                            // aenuclear it also holds PlasmaContainerObject with a count of 1;
                            // otherwise it holds only LaserObject and ComputerLabObject.
                            if (aenuclear)
                            {
                                var anstep3 = new string[] { l,
                                "[RequireComponent(typeof(AttachmentComponent))]",
                                "[RequireComponent(typeof(MinimapComponent))]",
                                "[RequireComponent(typeof(LinkComponent))]",
                                "[RequireComponent(typeof(PowerGridComponent))]",
                                "[RequireComponent(typeof(PowerGridNetworkComponent))]",
                                "[RequireComponent(typeof(RoomRequirementsComponent))]",
                                "[RequireComponent(typeof(PropertyAuthComponent))]",
                                "[RequireComponent(typeof(HousingComponent))]",
                                "[RequireComponent(typeof(SolidGroundComponent))]",
                                "[RequireRoomContainment]",
                                "[RequireRoomVolume(45)]",
                                "[RequireRoomMaterialTier(4, 40)]",
                                "public partial class ComputerLabObject : WorldObject",
                                "{",
                                "public override string FriendlyName { get { return \"Computer Lab\"; } }",
                                "protected override void Initialize()",
                                "{",
                                "base.Initialize();",
                                "this.GetComponent<MinimapComponent>().Initialize(\"Computer Lab\");",
                                "this.GetComponent<PowerGridComponent>().Initialize(10.0f, new ElectricPower());",
                                "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, true);",
                                "this.GetComponent<HousingComponent>().Set(ComputerLabItem.HousingVal);",
                                "}",
                                "public override void Destroy()",
                                "{",
                                "base.Destroy();",
                                "}",
                                "}",
                                "[Serialized]"
                                };
                                File.AppendAllLines(tempfile, anstep3);
                                isprocessed = true;
                            }
                            else
                            {
                                var anstep3 = new string[] { l,
                                "[RequireComponent(typeof(AttachmentComponent))]",
                                "[RequireComponent(typeof(MinimapComponent))]",
                                "[RequireComponent(typeof(LinkComponent))]",
                                "[RequireComponent(typeof(PowerGridComponent))]",
                                "[RequireComponent(typeof(PowerGridNetworkComponent))]",
                                "[RequireComponent(typeof(RoomRequirementsComponent))]",
                                "[RequireComponent(typeof(PropertyAuthComponent))]",
                                "[RequireComponent(typeof(HousingComponent))]",
                                "[RequireComponent(typeof(SolidGroundComponent))]",
                                "[RequireRoomContainment]",
                                "[RequireRoomVolume(45)]",
                                "[RequireRoomMaterialTier(4, 40)]",
                                "public partial class ComputerLabObject : WorldObject",
                                "{",
                                "public override string FriendlyName { get { return \"Computer Lab\"; } }",
                                "protected override void Initialize()",
                                "{",
                                "base.Initialize();",
                                "this.GetComponent<MinimapComponent>().Initialize(\"Computer Lab\");",
                                "this.GetComponent<PowerGridComponent>().Initialize(10.0f, new ElectricPower());",
                                "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 } }, true);",
                                "this.GetComponent<HousingComponent>().Set(ComputerLabItem.HousingVal);",
                                "}",
                                "public override void Destroy()",
                                "{",
                                "base.Destroy();",
                                "}",
                                "}",
                                "[Serialized]"
                                };
                                File.AppendAllLines(tempfile, anstep3);
                                isprocessed = true;

                            }
                            
                            // Set after either branch, so only the first [Serialized] in the file
                            // gets the injected class.
                            gotonext = true;
                        }
                        else
                        {
                            var anstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, anstep3);
                        }
                    }
                    else
                    {
                        // After the class injection, the static ComputerLabItem() line is kept and
                        // given an empty body, followed by a HousingVal property and its tooltip.
                        // The injected class calls HousingComponent.Set with that property.
                        if (l.Contains("static ComputerLabItem()"))
                        {
                            var anstep3 = new string[] { l, "{}", "[TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }",
                            "[TooltipChildren]",
                            "public static HousingValue HousingVal",
                            "{",
                            "get",
                            "{",
                            "return new HousingValue()",
                            "{",
                            "Category = \"Industrial\",",
                            "TypeForRoomLimit = \"\",",
                            "};}}"};
                            // Both statements handle the same input line, so setting the flag
                            // before the append does not change which lines are dropped.
                            removegraph = true;
                            File.AppendAllLines(tempfile, anstep3);
                        }
                        else if (removegraph)
                        {
                            // Lines up to the first one that holds an opening brace are still
                            // copied. That brace line is dropped and removal passes to
                            // remove2graph.
                            if (l.Contains("{"))
                            {
                                removegraph = false;
                                remove2graph = true;
                            }
                            else
                            {
                                var anstep3 = new string[] { l };
                                File.AppendAllLines(tempfile, anstep3);
                            }
                        }
                        else if (remove2graph)
                        {
                            // Every line after that brace is dropped up to and including the first
                            // line that holds a closing brace. For example, '{', 'a();', '}' are
                            // all removed, so the body is expected to close on the first such
                            // line.
                            if (l.Contains("}"))
                            {
                                remove2graph = false;
                            }
                            else
                            {
                                var anstep3 = new string[] { l };
                                File.AppendAllLines(tempfile, anstep3);
                            }
                        }
                        else
                        {
                            var anstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, anstep3);
                        }
                    }
                }
                // Only a processed rewrite of ComputerLab.cs goes on to touch
                // ComputerLabObject.cs.
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                    // ComputerLabObject.cs in Mods\Objects is overwritten with nothing but its
                    // marker lines, so the class is now declared only by the block written into
                    // ComputerLab.cs above.
                    step1 = SelectedFolder + ObjectFolder2 + @"\ComputerLabObject.cs";
                    lines = File.ReadLines(step1).ToArray();
                    // If Link ran, this file may be listed in link.cfg, so both markers are
                    // written as two whole lines and the check for each log still finds its own.
                    if (checkBox2.Checked)
                    {
                        var a2step2 = new string[] { "//AEmod-Link", "//AEmod-Endgame" };
                        tempfile = step1 + "temp.cs";
                        File.WriteAllLines(tempfile, a2step2);
                    }
                    else
                    {
                        var a2step2 = new string[] { "//AEmod-Endgame", "" };
                        tempfile = step1 + "temp.cs";
                        File.WriteAllLines(tempfile, a2step2);
                    }
                    // The emptied file is logged to endgame.cfg.
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var a2table = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var a2step1 = new string[] { step1 };
                    File.AppendAllLines(a2table, a2step1);

                }
                else
                {
                    File.Delete(tempfile);
                }
                // Laser.cs: GoldIngot and Steel go from 100 to 200, Circuit from 50 to 100, and
                // craft time from 240 to 480.
                step1 = SelectedFolder + ObjectFolder + @"\Laser.cs";
                lines = File.ReadLines(step1).ToArray();
                var pstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, pstep2);
                isprocessed = false;
                foreach (string l in lines)
                {
                    if (l.Contains("new CraftingElement<GoldIngotItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var pstep3 = new string[] { "new CraftingElement<GoldIngotItem>(typeof(ElectronicEngineeringEfficiencySkill), 200, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, pstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var pstep3 = new string[] { "new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 200, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, pstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 50, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var pstep3 = new string[] { "new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, pstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("SkillModifiedValue value = new SkillModifiedValue(240, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
                    {
                        var pstep3 = new string[] { "SkillModifiedValue value = new SkillModifiedValue(480, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" };
                        File.AppendAllLines(tempfile, pstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var pstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, pstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }

                // LaserObject.cs: consumption 6000 is doubled to 12000. When checkBox8 is ticked,
                // the network dictionary line, matched by its prefix, is also replaced by the
                // three-type form ending in false.
                step1 = SelectedFolder + ObjectFolder2 + @"\LaserObject.cs";
                lines = File.ReadLines(step1).ToArray();
                var qstep2 = new string[] { "//AEmod-Endgame", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, qstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(6000);"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<PowerConsumptionComponent>().Initialize(12000);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (checkBox8.Checked)
                    {
                        if (l.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }"))
                        {
                            var qstep3 = new string[] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, false);"};
                            File.AppendAllLines(tempfile, qstep3);
                            isprocessed = true;
                        }
                        else
                        {
                            var qstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, qstep3);
                        }
                    }
                    else
                    {
                        var qstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, qstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\endgame.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }

            }

            //RoadTool
            if (checkBox24.Checked)
            {
                // RoadToolItem.cs in the Tool folder: the RepairRequiresSkill attribute line is
                // turned into a comment, which also drops its indentation.
                var step1 = SelectedFolder + ToolFolder + @"\RoadToolItem.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Roadtool", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("[RepairRequiresSkill(typeof(RoadConstructionSkill), 1)]"))
                    {
                        // The written line still contains the searched text, so running this pass
                        // again would prefix it once more. The AEmod.cfg guard keeps the section
                        // from running twice on one folder.
                        var step3 = new string[] { "//[RepairRequiresSkill(typeof(RoadConstructionSkill), 1)]" };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else
                    {
                        var step3 = new string[] { l };
                        File.AppendAllLines(tempfile, step3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\roadtool.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // RoadTool.cs in the Item folder gets a DurabilityRate override right after the
                // line that holds the Description property, unless the file already has one.
                step1 = SelectedFolder + ItemFolder + @"\RoadTool.cs";
                lines = File.ReadLines(step1).ToArray();
                var bstep2 = new string[] { "//AEmod-Roadtool", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, bstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                gotonext = false;
                removegraph = false;
                // rtskip is cleared and then computed over the whole file before any line is
                // written, because an existing DurabilityRate could come after Description.
                rtskip = false;
                foreach (string l in lines)
                {
                    if (l.Contains("public override float DurabilityRate"))
                    {
                        rtskip = true;
                    }
                }
                foreach (string l in lines)
                {
                    // With rtskip true no line passes, so the temp keeps only its header and is
                    // deleted below.
                    if (!rtskip)
                    {
                        if (l.Contains("public override string Description"))
                        {
                            // The added getter divides DurabilityMax by 2500. For example, a
                            // DurabilityMax of 100 gives a rate of 0.04.
                            var bstep3 = new string[] { l, "public override float DurabilityRate { get { return DurabilityMax / 2500f; } }" };
                            File.AppendAllLines(tempfile, bstep3);
                            isprocessed = true;
                        }
                        else
                        {
                            var bstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, bstep3);
                        }
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\roadtool.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
            }

            //Pills

            if (checkBox13.Checked)
            {
                // Copies every file from the Food folder under AEmod beside the running program
                // into Mods\AEmod\Food. Nothing here is logged, so button3_Click never checks
                // these files.
                var foodstep1 = Application.StartupPath;
                var foodhome1 = SelectedFolder + @"\Mods";
                var foodhome2 = @"\AEmod\Food";
                var foodstep2 = foodstep1 + foodhome2;
                Directory.CreateDirectory(foodhome1 + foodhome2);
                fileList = Directory.GetFiles(foodstep2);
                foreach (string file in fileList)
                {
                    var afile = Path.GetFileName(file);
                    var found = foodhome1 + foodhome2 + @"\" + afile;
                    // File.Copy without an overwrite flag throws when the target already exists,
                    // which ends the click.
                    File.Copy(file, found);
                }
            }

            //Nuclearmod

           if (checkBox8.Checked)
            {
                // Same copy scheme from AEmod\Nuclearmod beside the program into
                // Mods\AEmod\Nuclearmod. A missing source folder makes GetFiles throw.
                var nuclearstep1 = Application.StartupPath;
                var nuclearhome1 = SelectedFolder + @"\Mods";
                var nuclearhome2 = @"\AEmod\Nuclearmod";
                var nuclearstep2 = nuclearstep1 + nuclearhome2;
                Directory.CreateDirectory(nuclearhome1 + nuclearhome2);
                fileList = Directory.GetFiles(nuclearstep2);
                foreach (string file in fileList)
                {
                    var afile = Path.GetFileName(file);
                    var found = nuclearhome1 + nuclearhome2 + @"\" + afile;
                    File.Copy(file, found);
                }
                if (!checkBox15.Checked) //Update laser to support nuclear mod
                {
                    // When Endgame is ticked, its section already wrote these dictionaries, so
                    // this block runs only without it. LaserObject.cs then gets the three-type
                    // dictionary ending in false, logged to nuclearmod.cfg under its own marker.
                    var step1 = SelectedFolder + ObjectFolder2 + @"\LaserObject.cs";
                    var lines = File.ReadLines(step1).ToArray();
                    var dstep2 = new string[] { "//AEmod-Nuclearmod", "" };
                    var tempfile = step1 + "temp.cs";
                    File.WriteAllLines(tempfile, dstep2);
                    isprocessed = false;
                    lines = File.ReadLines(step1).ToArray();
                    foreach (string l in lines)
                    {
                        if (l.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }"))
                        {
                            // The matched line is replaced by the three-type
                            // PowerGridNetworkComponent call. The match is a prefix, so it fires
                            // whatever the rest of that dictionary holds.
                            var dstep3 = new string[] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, false);" };
                            File.AppendAllLines(tempfile, dstep3);
                            isprocessed = true;
                        }
                        else
                        {
                            var dstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, dstep3);
                        }
                    }
                    // Logged only when the dictionary line was found and replaced.
                    if (isprocessed)
                    {
                        File.Delete(step1);
                        File.Move(tempfile, step1);
                        var atable = SelectedFolder + @"\Mods\AEmod\nuclearmod.cfg";
                        var astep1 = new string[] { step1 };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        File.Delete(tempfile);
                    }
                    // ComputerLabObject.cs gets the same dictionary but with true as the last
                    // argument, matching the class that Endgame injects into ComputerLab.cs.
                    step1 = SelectedFolder + ObjectFolder2 + @"\ComputerLabObject.cs";
                    lines = File.ReadLines(step1).ToArray();
                    var fstep2 = new string[] { "//AEmod-Nuclearmod", "" };
                    tempfile = step1 + "temp.cs";
                    File.WriteAllLines(tempfile, fstep2);
                    isprocessed = false;
                    lines = File.ReadLines(step1).ToArray();
                    foreach (string l in lines)
                    {
                        if (l.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }"))
                        {
                            var fstep3 = new string[] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, true);" };
                            File.AppendAllLines(tempfile, fstep3);
                            isprocessed = true;
                        }
                        else
                        {
                            var fstep3 = new string[] { l };
                            File.AppendAllLines(tempfile, fstep3);
                        }
                    }
                    if (isprocessed)
                    {
                        File.Delete(step1);
                        File.Move(tempfile, step1);
                        var atable = SelectedFolder + @"\Mods\AEmod\nuclearmod.cfg";
                        var astep1 = new string[] { step1 };
                        File.AppendAllLines(atable, astep1);
                    }
                    else
                    {
                        File.Delete(tempfile);
                    }
                }
            }

            //AEMOD Unity3D
            if (checkBox8.Checked || checkBox3.Checked || checkBox13.Checked)
            {
                // One shared bundle file is copied into Mods when any of Nuclearmod, Furnitures or
                // Pills is ticked. A copy already present there makes File.Copy throw.
                var aestep1 = Application.StartupPath + @"\AEmod\AEMOD.unity3d";
                var aedone = SelectedFolder + @"\Mods\AEMOD.unity3d";  
                File.Copy(aestep1, aedone);
            }

                //Furnitures
                if (checkBox3.Checked)
            {
                // SmeltIron.cs gains a second recipe class unless it already mentions an
                // IronWasteItem ingredient. In that case nothing is written past the header and
                // the temp is deleted.
                var step1 = SelectedFolder + Recipefolder + @"\SmeltIron.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Furnitures", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                isprocessed = false;
                // Starts true and is cleared by the first pass, which must scan the whole file
                // before the rewrite decides anything.
                var removerecyclerecipe = true;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("new CraftingElement<IronWasteItem>"))
                    {
                        removerecyclerecipe = false;
                    }
                }
                if (removerecyclerecipe)
                {
                    foreach (string l in lines)
                    {
                        // After the AddRecipe line, two closing braces end the existing
                        // constructor and class, then a RecoverIronRecipe class is opened whose
                        // constructor ends with its own AddRecipe line. The original closing
                        // braces that follow then close the new constructor and class, so this
                        // expects them to come right after the AddRecipe line.
                        if (l.Contains("CraftingComponent.AddRecipe(typeof(BlastFurnaceObject), this);"))
                        {
                            var recyclerecipe = new string[] { l,
                           "}",
                            "}",
                            "[RequiresSkill(typeof(BasicSmeltingSkill), 3)]",
                            "public class RecoverIronRecipe : Recipe",
                            "{",
                            "public RecoverIronRecipe()",
                            "{",
                            "this.Products = new CraftingElement[]",
                            "{",
                            "new CraftingElement<IronIngotItem>(1),",
                            "};",
                            "this.Ingredients = new CraftingElement[]",
                            "{",
                            "new CraftingElement<IronWasteItem>(typeof(BasicSmeltingEfficiencySkill), 20, BasicSmeltingEfficiencySkill.MultiplicativeStrategy),",
                            "};",
                            "this.Initialize(\"Recover Iron\", typeof(RecoverIronRecipe));",
                            "this.CraftMinutes = CreateCraftTimeValue(typeof(RecoverIronRecipe), this.UILink(), 0.5f, typeof(BasicSmeltingSpeedSkill));",
                            "CraftingComponent.AddRecipe(typeof(BlastFurnaceObject), this);"
                            };
                            File.AppendAllLines(tempfile, recyclerecipe);
                            isprocessed = true;
                        }
                        else
                        {
                            var recyclerecipe1 = new string[] { l };
                            File.AppendAllLines(tempfile, recyclerecipe1);
                        }
                    }
                }
                // Logged to furnitures.cfg only when the recipe was added. The folder copies below
                // run either way.
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\furnitures.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }

                //Install files
                var step4 = Application.StartupPath;
                // These copies run whether or not SmeltIron.cs changed. FurnitureItems and
                // FurnitureObjects are copied from beside the program into Mods\AEmod under the
                // same names, and any existing target makes File.Copy throw.
                var setuplocation = SelectedFolder + @"\Mods";
                var ahome1 = @"\AEmod\FurnitureItems";
                var step5 = step4 + ahome1;
                Directory.CreateDirectory(setuplocation + ahome1);
                fileList = Directory.GetFiles(step5);
                foreach (string file in fileList)
                {
                    var found = Path.GetFileName(file);
                    var donen = setuplocation + ahome1 + @"\" + found;
                    File.Copy(file, donen);
                }
                var ahome2 = @"\AEmod\FurnitureObjects";
                var step6 = step4 + ahome2;
                Directory.CreateDirectory(setuplocation + ahome2);
                fileList = Directory.GetFiles(step6);
                foreach (string file in fileList)
                {
                    var found = Path.GetFileName(file);
                    var donen = setuplocation + ahome2 + @"\" + found;
                    File.Copy(file, donen);
                }
                // FurnitureTechs always ends up in Mods\AEmod\FurnitureTechs. checkBox7 only
                // chooses whether its files come from FurnitureTechsMod or from FurnitureTechs.
                if (checkBox7.Checked)
                {
                    var ahome3 = @"\AEmod\FurnitureTechs";
                    var ahome3b = @"\AEmod\FurnitureTechsMod";
                    var step7 = step4 + ahome3b;
                    Directory.CreateDirectory(setuplocation + ahome3);
                    fileList = Directory.GetFiles(step7);
                    foreach (string file in fileList)
                    {
                        var found = Path.GetFileName(file);
                        var donen = setuplocation + ahome3 + @"\" + found;
                        File.Copy(file, donen);
                    }
                } else
                {
                    var ahome3 = @"\AEmod\FurnitureTechs";
                    var step7 = step4 + ahome3;
                    Directory.CreateDirectory(setuplocation + ahome3);
                    fileList = Directory.GetFiles(step7);
                    foreach (string file in fileList)
                    {
                        var found = Path.GetFileName(file);
                        var donen = setuplocation + ahome3 + @"\" + found;
                        File.Copy(file, donen);
                    }
                }
            }

            //Planter Pots
            if (checkBox5.Checked)
            {
                // PlanterPotRound.cs and PlanterPotSquare.cs get the same edits: the Stone
                // ingredient becomes Clay with its own efficiency skill, the required skill
                // changes to ClayProductionSkill level 2, and the Dirt ingredient line is
                // commented out.
                var step1 = SelectedFolder + ObjectFolder + @"\PlanterPotRound.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Planterpot", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill), 10, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var step3 = new string[] { "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy),"};
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("[RequiresSkill(typeof(StoneworkingSkill), 3)]"))
                    {
                        var step3 = new string[] { "[RequiresSkill(typeof(ClayProductionSkill), 2)]" };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        // Commenting out rather than removing keeps one output line per input line
                        // and leaves the old ingredient readable in the file.
                        var step3 = new string[] { "//new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else
                    {
                        var step3 = new string[] { l };
                        File.AppendAllLines(tempfile, step3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\planterpot.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // The square pot repeats the round pot's three swaps and shares its marker and
                // log.
                step1 = SelectedFolder + ObjectFolder + @"\PlanterPotSquare.cs";
                lines = File.ReadLines(step1).ToArray();
                var estep2 = new string[] { "//AEmod-Planterpot", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, estep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill), 10, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var estep3 = new string[] { "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, estep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("[RequiresSkill(typeof(StoneworkingSkill), 3)]"))
                    {
                        var estep3 = new string[] { "[RequiresSkill(typeof(ClayProductionSkill), 2)]" };
                        File.AppendAllLines(tempfile, estep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var estep3 = new string[] { "//new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, estep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var estep3 = new string[] { l };
                        File.AppendAllLines(tempfile, estep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\planterpot.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }

            }

            //Arashi
            if (checkBox6.Checked)
            {
                // Edits Arashi_Nature_Plants.cs in Mods\Arashi, which must exist when checkBox6 is
                // ticked, since ReadLines throws otherwise. Matching is by substring on each line,
                // and each matched line is replaced whole.
                var step1 = SelectedFolder + ArashiFolder + @"\Arashi_Nature_Plants.cs";
                var lines = File.ReadLines(step1).ToArray();
                var step2 = new string[] { "//AEmod-Arashi", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, step2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    // Every line that holds 'Val = 2,' anywhere, including one where it ends a
                    // longer name, becomes exactly 'Val = 1,'.
                    if (l.Contains("Val = 2,"))
                    {
                        var step3 = new string[] { "Val = 1," };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("TypeForRoomLimit = \"Plants\","))
                    {
                        var step3 = new string[] { "TypeForRoomLimit = \"Decoration\"," };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("DiminishingReturnPercent = 0.75f"))
                    {
                        // The diminishing-return value goes from 0.75f to 0.9f, and the room limit
                        // type changes from Plants to Decoration.
                        var step3 = new string[] { "DiminishingReturnPercent = 0.9f" };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<StoneItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var step3 = new string[] { "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("new CraftingElement<DirtItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy),"))
                    {
                        var step3 = new string[] { "//new CraftingElement<DirtItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy)," };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else if (l.Contains("[RequiresSkill(typeof(FarmingSkill), 1)]"))
                    {
                        // The FarmingSkill 1 requirement becomes ClayProductionSkill 2, in line
                        // with the Stone-to-Clay ingredient swap above.
                        var step3 = new string[] { "[RequiresSkill(typeof(ClayProductionSkill), 2)]" };
                        File.AppendAllLines(tempfile, step3);
                        isprocessed = true;
                    }
                    else
                    {
                        var step3 = new string[] { l };
                        File.AppendAllLines(tempfile, step3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\arashi.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }

            }

            //Clay Sub Vehicles
            if (checkBox10.Checked)
            {
                // checkBox10 edits Excavator.cs in Mods\Objects and four carts in Mods\Vehicles.
                // Each road line, found by its block type, is replaced by a pair that gives the
                // matching WorldObjectBlock type the same factor.
                var step1 = SelectedFolder + ObjectFolder2 + @"\Excavator.cs";
                var lines = File.ReadLines(step1).ToArray();
                var jstep2 = new string[] { "//AEmod-Vehicles", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, jstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    // Matching on the call's prefix replaces the line whatever its old arguments.
                    // The new line refers to fuelTypeList, which Excavator.cs must declare.
                    if (l.Contains("this.GetComponent<FuelSupplyComponent>().Initialize("))
                    {
                        var jstep3 = new string[] { "this.GetComponent<FuelSupplyComponent>().Initialize(3, fuelTypeList);" };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleToolComponent>().Initialize("))
                    {
                        // The vehicle tool call is rewritten with first argument 10. The AE
                        // vehicle section writes 12 in the same place.
                        var jstep3 = new string[] { "this.GetComponent<VehicleToolComponent>().Initialize(10, 0, new DirtItem(), 100, 200);" };
                        File.AppendAllLines(tempfile, jstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var jstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, jstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // SmallWoodCart.cs: road factors 1.0, 1.2 and 1.4 for dirt, stone and asphalt, and
                // storage Initialize(6, 3600000).
                step1 = SelectedFolder + VehicleFolder + @"\SmallWoodCart.cs";
                lines = File.ReadLines(step1).ToArray();
                var ckstep2 = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, ckstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        // The dirt and stone pairs end with a comma and the asphalt pair does not,
                        // so the asphalt entry is expected to be the last in its dictionary.
                        var ckstep3 = new string[] { "{ typeof(DirtRoadBlock), 1.0f }, { typeof(DirtRoadWorldObjectBlock), 1.0f }," };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 1.4f }, { typeof(AsphaltRoadWorldObjectBlock), 1.4f }" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        // Any line that holds the start of the PublicStorageComponent call is
                        // replaced whole, whatever its old arguments.
                        var ckstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(6, 3600000);" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        // The VehicleComponent line is matched on its first three arguments and
                        // rewritten with only those, dropping any further arguments. Truck alone
                        // gets a fourth argument, 2.
                        var ckstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var ckstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, ckstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // WoodCart.cs: the same road factors as the small cart, with storage
                // Initialize(12, 7200000).
                step1 = SelectedFolder + VehicleFolder + @"\WoodCart.cs";
                lines = File.ReadLines(step1).ToArray();
                var cskstep2 = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, cskstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var cskstep3 = new string[] { "{ typeof(DirtRoadBlock), 1.0f }, { typeof(DirtRoadWorldObjectBlock), 1.0f }," };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var cskstep3 = new string[] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var cskstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 1.4f }, { typeof(AsphaltRoadWorldObjectBlock), 1.4f }" };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var cskstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(12, 7200000);" };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var cskstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var cskstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, cskstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // PoweredCart.cs: dirt drops to 0.8, stone stays at 1.2, asphalt rises to 1.6, and
                // storage is Initialize(20, 12000000).
                step1 = SelectedFolder + VehicleFolder + @"\PoweredCart.cs";
                lines = File.ReadLines(step1).ToArray();
                var ckstep2a = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, ckstep2a);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(DirtRoadBlock), 0.8f }, { typeof(DirtRoadWorldObjectBlock), 0.8f }," };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 1.6f }, { typeof(AsphaltRoadWorldObjectBlock), 1.6f }" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var ckstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(20, 12000000);" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var ckstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var ckstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, ckstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // Truck.cs uses PoweredCart's road factors and storage, plus the extra fourth
                // VehicleComponent argument.
                step1 = SelectedFolder + VehicleFolder + @"\Truck.cs";
                lines = File.ReadLines(step1).ToArray();
                var ckstep2b = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, ckstep2b);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(DirtRoadBlock), 0.8f }, { typeof(DirtRoadWorldObjectBlock), 0.8f }," };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var ckstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 1.6f }, { typeof(AsphaltRoadWorldObjectBlock), 1.6f }" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var ckstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(20, 12000000);" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var ckstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency, 2);" };
                        File.AppendAllLines(tempfile, ckstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var ckstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, ckstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
            }

            //AE Vehicles
            if (checkBox11.Checked)
            {
                // checkBox11 rewrites the same five files with its own values. If checkBox10 was
                // also ticked, the prefixes still match the lines that section wrote, so these
                // values win, each file gains a second //AEmod-Vehicles header, and its path is
                // logged twice.
                var step1 = SelectedFolder + ObjectFolder2 + @"\Excavator.cs";
                var lines = File.ReadLines(step1).ToArray();
                var cstep2 = new string[] { "//AEmod-Vehicles", "" };
                var tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, cstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("this.GetComponent<FuelSupplyComponent>().Initialize("))
                    {
                        // The fuel supply call gets 2 here instead of the 3 written by the other
                        // vehicle section.
                        var cstep3 = new string[] { "this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTypeList);" };
                        File.AppendAllLines(tempfile, cstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleToolComponent>().Initialize("))
                    {
                        var cstep3 = new string[] { "this.GetComponent<VehicleToolComponent>().Initialize(12, 0, new DirtItem(), 100, 200);" };
                        File.AppendAllLines(tempfile, cstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var cstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, cstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // SmallWoodCart.cs: road factors 1.2, 1.4 and 1.6, and storage Initialize(9,
                // 3000000).
                step1 = SelectedFolder + VehicleFolder + @"\SmallWoodCart.cs";
                lines = File.ReadLines(step1).ToArray();
                var cskstep2 = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, cskstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var cskstep3 = new string[] { "{ typeof(DirtRoadBlock), 1.2f }, { typeof(DirtRoadWorldObjectBlock), 1.2f }," };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var cskstep3 = new string[] { "{ typeof(StoneRoadBlock), 1.4f }, { typeof(StoneRoadWorldObjectBlock), 1.4f }," };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var cskstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 1.6f }, { typeof(AsphaltRoadWorldObjectBlock), 1.6f }" };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var cskstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(9, 3000000);" };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var cskstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" };
                        File.AppendAllLines(tempfile, cskstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var cskstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, cskstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // WoodCart.cs: road factors 1.4, 1.6 and 1.8, and storage Initialize(18, 6000000).
                step1 = SelectedFolder + VehicleFolder + @"\WoodCart.cs";
                lines = File.ReadLines(step1).ToArray();
                var qstep2 = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, qstep2);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(DirtRoadBlock), 1.4f }, { typeof(DirtRoadWorldObjectBlock), 1.4f }," };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(StoneRoadBlock), 1.6f }, { typeof(StoneRoadWorldObjectBlock), 1.6f }," };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 1.8f }, { typeof(AsphaltRoadWorldObjectBlock), 1.8f }" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(18, 6000000);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var qstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, qstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // PoweredCart.cs: road factors 1.6, 2 and 2.4, and storage Initialize(24,
                // 9000000).
                step1 = SelectedFolder + VehicleFolder + @"\PoweredCart.cs";
                lines = File.ReadLines(step1).ToArray();
                var qstep2b = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, qstep2b);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(DirtRoadBlock), 1.6f }, { typeof(DirtRoadWorldObjectBlock), 1.6f }," };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        // The stone factor is written as the integer literal 2, while the other
                        // entries use the f suffix.
                        var qstep3 = new string[] { "{ typeof(StoneRoadBlock), 2 }, { typeof(StoneRoadWorldObjectBlock), 2 }," };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 2.4f }, { typeof(AsphaltRoadWorldObjectBlock), 2.4f }" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(24, 9000000);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var qstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, qstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
                // Truck.cs: the same road factors as PoweredCart here, storage Initialize(32,
                // 15000000), and again the fourth VehicleComponent argument, 2.
                step1 = SelectedFolder + VehicleFolder + @"\Truck.cs";
                lines = File.ReadLines(step1).ToArray();
                var qstep2c = new string[] { "//AEmod-Vehicles", "" };
                tempfile = step1 + "temp.cs";
                File.WriteAllLines(tempfile, qstep2c);
                isprocessed = false;
                lines = File.ReadLines(step1).ToArray();
                foreach (string l in lines)
                {
                    if (l.Contains("{ typeof(DirtRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(DirtRoadBlock), 1.6f }, { typeof(DirtRoadWorldObjectBlock), 1.6f }," };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(StoneRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(StoneRoadBlock), 2 }, { typeof(StoneRoadWorldObjectBlock), 2 }," };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("{ typeof(AsphaltRoadBlock)"))
                    {
                        var qstep3 = new string[] { "{ typeof(AsphaltRoadBlock), 2.4f }, { typeof(AsphaltRoadWorldObjectBlock), 2.4f }" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<PublicStorageComponent>().Initialize(32, 15000000);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else if (l.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
                    {
                        var qstep3 = new string[] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency, 2);" };
                        File.AppendAllLines(tempfile, qstep3);
                        isprocessed = true;
                    }
                    else
                    {
                        var qstep3 = new string[] { l };
                        File.AppendAllLines(tempfile, qstep3);
                    }
                }
                if (isprocessed)
                {
                    File.Delete(step1);
                    File.Move(tempfile, step1);
                    var atable = SelectedFolder + @"\Mods\AEmod\vehicles.cfg";
                    var astep1 = new string[] { step1 };
                    File.AppendAllLines(atable, astep1);
                }
                else
                {
                    File.Delete(tempfile);
                }
            }            
            // This is reached only when every step above finished without an exception.
            MessageBox.Show("Processing Complete!!");           
            // Enables the check button once every ticked section has finished without an
            // exception.
            button3.Enabled = true;
        }

        /// <summary>
        /// Sets the folder every other handler builds its paths from. Cancelling the dialog keeps
        /// the previous value, and the label shows the folder that is in use.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes; only OK copies the chosen path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                SelectedFolder = folderBrowserDialog1.SelectedPath;
                label1.Text = SelectedFolder;
            }
        }

        /// <summary>
        /// Reads no checkbox. It works from the logs alone, so it reports on whatever options were
        /// run on this folder, and the count it shows covers all logs together.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Each log that button1_Click writes, with the marker line its files start with. A
            // logged file that lost its marker was put back by an update and goes into
            // check<log>.cfg, the list that button4_Click reads.
            var logs = new string[] { "stacksize", "storage", "link", "bakery", "mint", "fueledlight", "endgame", "roadtool", "nuclearmod", "furnitures", "planterpot", "arashi", "vehicles" };
            var markers = new string[] { "//AEmod-Stacksize", "//AEmod-Storage", "//AEmod-Link", "//AEmod-Bakery", "//AEmod-Mint", "//AEmod-Fueledlight", "//AEmod-Endgame", "//AEmod-Roadtool", "//AEmod-Nuclearmod", "//AEmod-Furnitures", "//AEmod-Planterpot", "//AEmod-Arashi", "//AEmod-Vehicles" };
            var found = 0;
            // logs and markers are parallel arrays, so entry i of one must stay paired with entry
            // i of the other when either list changes.
            for (var i = 0; i < logs.Length; i++)
            {
                // Both names follow one rule, so for example stacksize.cfg pairs with
                // checkstacksize.cfg in the same folder.
                var atable = SelectedFolder + @"\Mods\AEmod\" + logs[i] + ".cfg";
                var ctable = SelectedFolder + @"\Mods\AEmod\check" + logs[i] + ".cfg";
                // The old check list is deleted first, so each click rebuilds it from scratch
                // rather than adding to the previous result.
                if (File.Exists(ctable))
                {
                    File.Delete(ctable);
                }
                // A log that was never written, because its option was off or no file changed, is
                // skipped.
                if (File.Exists(atable))
                {
                    // Distinct drops repeated paths, which arise when one file is logged more than
                    // once, as when both vehicle sections rewrite the same cart.
                    fileList = File.ReadLines(atable).Distinct().ToArray();
                    foreach (string file in fileList)
                    {
                        // Contains here is the LINQ method over lines, so the marker must be a
                        // whole line, not part of one. A logged file that no longer exists is not
                        // counted; for example, a cart whose content an update replaced has lost
                        // //AEmod-Vehicles and is listed.
                        if (File.Exists(file) && !File.ReadLines(file).Contains(markers[i]))
                        {
                            var astep1 = new string[] { file };
                            File.AppendAllLines(ctable, astep1);
                            // found adds up across logs, so a file listed in both storage.cfg and
                            // link.cfg that has lost both markers counts twice.
                            found++;
                        }
                    }
                }
            }
            // The count is shown even when it is 0. The list of paths is only in the check files
            // written above.
            MessageBox.Show(found + " file(s) need Fix");
        }
    }
}
