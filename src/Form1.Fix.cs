/*
 * Rewrites server mod source files in place, with one optional patch set for each checked box on
 * the form, all run in a fixed order from a single button handler. Each set finds its targets
 * either from a list file under Mods\AEmod in SelectedFolder or from a fixed name under one of the
 * form's folder fields. It copies every line into a sibling file named by appending "temp.cs"
 * after a two-line marker header and swaps chosen lines for new text. It then either deletes the
 * original and moves the copy onto it, or throws the copy away. The form fields WorkFile,
 * fileList, isprocessed, gotonext, removegraph, remove2graph, easkip, rtskip and aenuclear carry
 * state between steps. Some sets depend on others: aenuclear is taken from checkBox8 before the
 * endgame set runs, the nuclear set runs only when the endgame box is clear, and the two vehicle
 * sets rewrite the same files.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace ecoserversetupcs
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Runs every checked patch set in sequence on the UI thread and ends with a completion
		/// dialog. Nothing here catches exceptions. If a list file names a target path that does
		/// not exist, File.ReadLines throws, which stops the remaining sets and skips the final
		/// message, while files already swapped by earlier sets stay swapped.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			// Stack size set: the list file names target files by full path, one per line, and
			// every MaxStackSize attribute in them is forced to 20.
			if (checkBox1.Checked)
			{
				// WorkFile and fileList are form fields reused by the sets below, so after this
				// handler they hold whatever the last set put there. This check list is only read,
				// while a second list, stacksize.cfg, is the one pruned when a file turns out not
				// to need the change.
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checkstacksize.cfg";
				// A missing check list skips the whole set silently, without any message.
				if (File.Exists(WorkFile))
				{
					// Each line is passed verbatim as a path to File.ReadLines, so entries must be
					// complete paths rather than names relative to SelectedFolder. ToArray reads
					// the whole list at once, so the list file is closed before any target is
					// touched.
					fileList = File.ReadLines(WorkFile).ToArray();
					foreach (string targetFile in fileList)
					{
						// The target is read fully into memory before the temp copy is written, so
						// the original is no longer open by the time it is deleted at the swap.
						string[] lines = File.ReadLines(targetFile).ToArray();
						// The temp name is appended to the full file name, e.g. ...\X.cs becomes
						// ...\X.cstemp.cs, so the copy sits in the same folder as its target.
						string tempFile = targetFile + "temp.cs";
						// WriteAllLines creates or truncates the temp file with a marker comment
						// and a blank line, so every committed file starts with this header and
						// all copied lines are appended after it.
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Stacksize",
							""
						});
						// isprocessed records whether at least one line was actually changed, and
						// it alone decides between committing the copy and discarding it.
						isprocessed = false;
						foreach (string line in lines)
						{
							// Matching is by substring on the whole line, so the entire line is
							// replaced, dropping its indentation and any other text on it.
							if (line.Contains("[MaxStackSize"))
							{
								// A line already at 20 is copied unchanged and does not count as a
								// change. A file whose attributes are all 20 therefore ends with
								// isprocessed false and is treated as no longer needing the set.
								if (line.Contains("[MaxStackSize(20)]"))
								{
									// AppendAllLines opens, appends and closes the temp file on
									// every call, so copying a file of N lines costs N separate
									// open and close operations.
									File.AppendAllLines(tempFile, new string[1] { line });
								}
								else
								{
									// Any other value, e.g. [MaxStackSize(100)], is replaced by
									// the fixed text [MaxStackSize(20)] on a line of its own.
									File.AppendAllLines(tempFile, new string[1] { "[MaxStackSize(20)]" });
									isprocessed = true;
								}
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						// Commit: the original is deleted before the move because File.Move
						// refuses to overwrite an existing destination, so between these two calls
						// the target path briefly does not exist.
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							// Nothing changed: the copy is dropped and the target is taken off the
							// stacksize.cfg list.
							File.Delete(tempFile);
							string listFile = SelectedFolder + "\\Mods\\AEmod\\stacksize.cfg";
							// The list is rebuilt in a sibling file with the same "temp.cs" suffix
							// and swapped in with the same delete-then-move steps used for the
							// targets.
							string listTemp = listFile + "temp.cs";
							// WriteAllText with an empty string creates or empties the temp list,
							// so stale lines from an earlier run are not kept.
							File.WriteAllText(listTemp, "");
							// lines is reused to hold the list contents. Reading throws if
							// stacksize.cfg does not exist, because only the check list was tested
							// for existence above.
							lines = File.ReadLines(listFile).ToArray();
							foreach (string listLine in lines)
							{
								// Removal is by substring: every list line containing the target
								// path is dropped, including any longer line that merely includes
								// it.
								if (!listLine.Contains(targetFile))
								{
									File.AppendAllLines(listTemp, new string[1] { listLine });
								}
							}
							File.Delete(listFile);
							File.Move(listTemp, listFile);
							// One modal dialog is shown per pruned file, so processing pauses
							// until the user dismisses it.
							MessageBox.Show("It looks that " + targetFile + " doesn't need the StackSize mod anymore");
						}
					}
				}
			}
			// Storage set: follows the stack size set's list-driven flow, with its own check list,
			// a storage.cfg list that is pruned, and its own marker header.
			if (checkBox9.Checked)
			{
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checkstorage.cfg";
				if (File.Exists(WorkFile))
				{
					fileList = File.ReadLines(WorkFile).ToArray();
					foreach (string targetFile in fileList)
					{
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Storage",
							""
						});
						isprocessed = false;
						// The rule depends on the file name: paths containing StorageChest.cs have
						// their capacity raised from 16 to 32, and all others from 8 to 16.
						if (targetFile.Contains("StorageChest.cs"))
						{
							foreach (string line in lines)
							{
								// Contains matches the call text anywhere on the line, so a line
								// with storage.Initialize(160) would also match, since it includes
								// storage.Initialize(16).
								if (line.Contains("storage.Initialize(16)"))
								{
									// The whole line is replaced by the new call, with a trailing
									// semicolon and no indentation.
									File.AppendAllLines(tempFile, new string[1] { "storage.Initialize(32);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
						}
						else
						{
							foreach (string line in lines)
							{
								// The patched values never match again, because 32 does not
								// contain (16) and 16 does not contain (8), so a second run finds
								// nothing to change and prunes the file from storage.cfg.
								if (line.Contains("storage.Initialize(8)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "storage.Initialize(16);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
						}
						// A file without the expected call commits nothing and is pruned from
						// storage.cfg below.
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
							// storage.cfg is rewritten the same way as stacksize.cfg above,
							// dropping every line that contains the target path.
							string listFile = SelectedFolder + "\\Mods\\AEmod\\storage.cfg";
							string listTemp = listFile + "temp.cs";
							File.WriteAllText(listTemp, "");
							lines = File.ReadLines(listFile).ToArray();
							foreach (string listLine in lines)
							{
								if (!listLine.Contains(targetFile))
								{
									File.AppendAllLines(listTemp, new string[1] { listLine });
								}
							}
							File.Delete(listFile);
							File.Move(listTemp, listFile);
							MessageBox.Show("It looks that " + targetFile + " doesn't need the Storage mod anymore");
						}
					}
				}
			}
			// Link set: each listed file that declares a LinkComponent requirement has its link
			// initialisation set to 14, either by rewriting an existing call or by inserting one
			// at the top of Initialize.
			if (checkBox2.Checked)
			{
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checklink.cfg";
				if (File.Exists(WorkFile))
				{
					fileList = File.ReadLines(WorkFile).ToArray();
					foreach (string targetFile in fileList)
					{
						// Writes each target path to standard output before the file is processed.
						Console.WriteLine(targetFile);
						string[] lines = File.ReadLines(targetFile).ToArray();
						// A first pass over the whole file sets these two flags, because the
						// rewrite mode chosen for the second pass depends on what appears anywhere
						// in the file, not only before the current line.
						bool hasLink = false;
						bool hasLinkInit = false;
						isprocessed = false;
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Link",
							""
						});
						foreach (string line in lines)
						{
							if (line.Contains("[RequireComponent(typeof(LinkComponent))]"))
							{
								hasLink = true;
							}
							if (line.Contains("this.GetComponent<LinkComponent>().Initialize("))
							{
								hasLinkInit = true;
							}
						}
						// Files without the RequireComponent attribute are not copied at all.
						// Their temp holds only the header, isprocessed stays false, and the file
						// is pruned from link.cfg.
						if (hasLink)
						{
							foreach (string line in lines)
							{
								// When a call already exists, only that line changes. The pattern
								// stops at the opening parenthesis, so a file already at 14 is
								// still rewritten, counted as processed, and kept on the list.
								if (hasLinkInit)
								{
									if (line.Contains("this.GetComponent<LinkComponent>().Initialize("))
									{
										File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<LinkComponent>().Initialize(14);" });
										isprocessed = true;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else
								{
									// Insert mode places the call as the first statement of the
									// Initialize override.
									string linkInit = "this.GetComponent<LinkComponent>().Initialize(14);";
									// On the Initialize signature line, the signature, a fresh
									// opening brace and the call are written. removegraph is then
									// set so the original opening brace is swallowed.
									if (line.Contains("protected override void Initialize()"))
									{
										File.AppendAllLines(tempFile, new string[3] { line, "{", linkInit });
										removegraph = true;
										isprocessed = true;
									}
									else if (line.Contains("{"))
									{
										// The first line containing "{" after the signature is
										// taken to be the method's opening brace and dropped once,
										// and every later brace line is copied. This relies on the
										// original brace being that next brace-bearing line, since
										// the whole line is dropped.
										if (removegraph)
										{
											removegraph = false;
										}
										else
										{
											File.AppendAllLines(tempFile, new string[1] { line });
										}
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
							}
						}
						// Commits the copy, or drops it and prunes link.cfg, in the same way as
						// the previous sets.
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
							string listFile = SelectedFolder + "\\Mods\\AEmod\\link.cfg";
							string listTemp = listFile + "temp.cs";
							File.WriteAllText(listTemp, "");
							lines = File.ReadLines(listFile).ToArray();
							foreach (string listLine in lines)
							{
								if (!listLine.Contains(targetFile))
								{
									File.AppendAllLines(listTemp, new string[1] { listLine });
								}
							}
							File.Delete(listFile);
							File.Move(listTemp, listFile);
							MessageBox.Show("It looks that " + targetFile + " doesn't need the Range mod anymore");
						}
					}
				}
			}
			// Bakery set: BakeryOven.cs and CastIronStove.cs in ObjectFolder get pipe and
			// attachment components and a chimney liquid producer, each only when its name appears
			// in checkbakery.cfg.
			if (checkBox12.Checked)
			{
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checkbakery.cfg";
				if (File.Exists(WorkFile))
				{
					fileList = File.ReadLines(WorkFile).ToArray();
					foreach (string entry in fileList)
					{
						// The entry only has to contain the file name. The path actually patched
						// is built from SelectedFolder and ObjectFolder, not taken from the entry,
						// and a name listed twice patches the file twice.
						if (entry.Contains("BakeryOven.cs"))
						{
							string targetFile = SelectedFolder + ObjectFolder + "\\BakeryOven.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Bakery",
								""
							});
							// gotonext splits the pass into two phases: before the first
							// [Serialized] line everything is copied, and from then on the
							// Initialize override is sought. removegraph is cleared so a value
							// left by an earlier set cannot swallow a brace here.
							gotonext = false;
							removegraph = false;
							foreach (string line in lines)
							{
								if (!gotonext)
								{
									if (line.Contains("[Serialized]"))
									{
										// The two RequireComponent attributes are placed directly
										// after the first [Serialized] line, so they join whatever
										// attribute list follows it.
										File.AppendAllLines(tempFile, new string[3] { line, "[RequireComponent(typeof(PipeComponent))]", "[RequireComponent(typeof(AttachmentComponent))]" });
										gotonext = true;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else if (line.Contains("protected override void Initialize()"))
								{
									// The Initialize signature is followed by a new opening brace
									// and three statements that build a tank list with one
									// LiquidProducer and pass it to PipeComponent. removegraph
									// then drops the original opening brace on the next line
									// containing "{".
									File.AppendAllLines(tempFile, new string[5] { line, "{", "var tankList = new List<LiquidTank>();", "tankList.Add(new LiquidProducer(\"Chimney\", typeof(SmogItem), 100, null, new Ray(1, 1, 0, Direction.Up), (float)(0.1f * SmogItem.SmogItemsPerCO2PPM) / TimeUtil.SecondsPerHour));", "this.GetComponent<PipeComponent>().Initialize(tankList);" });
									removegraph = true;
								}
								else if (line.Contains("{"))
								{
									if (removegraph)
									{
										removegraph = false;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							// This swap has no isprocessed check, so whenever the entry is listed
							// the rewritten copy replaces the original, even if neither
							// [Serialized] nor Initialize was found.
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
					}
				}
				// The same list is read a second time for CastIronStove.cs, which receives the
				// same edits.
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checkbakery.cfg";
				if (File.Exists(WorkFile))
				{
					fileList = File.ReadLines(WorkFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("CastIronStove.cs"))
						{
							string targetFile = SelectedFolder + ObjectFolder + "\\CastIronStove.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Bakery",
								""
							});
							gotonext = false;
							removegraph = false;
							foreach (string line in lines)
							{
								if (!gotonext)
								{
									if (line.Contains("[Serialized]"))
									{
										File.AppendAllLines(tempFile, new string[3] { line, "[RequireComponent(typeof(PipeComponent))]", "[RequireComponent(typeof(AttachmentComponent))]" });
										gotonext = true;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else if (line.Contains("protected override void Initialize()"))
								{
									// The inserted producer differs from the oven's only in the
									// first argument of its Ray, which is -1 here instead of 1.
									File.AppendAllLines(tempFile, new string[5] { line, "{", "var tankList = new List<LiquidTank>();", "tankList.Add(new LiquidProducer(\"Chimney\", typeof(SmogItem), 100, null, new Ray(-1, 1, 0, Direction.Up), (float)(0.1f * SmogItem.SmogItemsPerCO2PPM) / TimeUtil.SecondsPerHour));", "this.GetComponent<PipeComponent>().Initialize(tankList);" });
									removegraph = true;
								}
								else if (line.Contains("{"))
								{
									if (removegraph)
									{
										removegraph = false;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
					}
				}
			}
			// Mint set: only the existence of checkmint.cfg is checked. Its contents are not read,
			// and Mint.cs in ObjectFolder is patched directly.
			if (checkBox14.Checked)
			{
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checkmint.cfg";
				if (File.Exists(WorkFile))
				{
					string targetFile = SelectedFolder + ObjectFolder + "\\Mint.cs";
					string[] lines = File.ReadLines(targetFile).ToArray();
					isprocessed = false;
					string tempFile = targetFile + "temp.cs";
					File.WriteAllLines(tempFile, new string[2]
					{
						"//AEmod-Mint",
						""
					});
					foreach (string line in lines)
					{
						// Three independent line swaps. The room material tier requirement drops
						// from 2 to 1, and two 20-unit ingredients change item type, bricks to
						// iron ingots and lumber to hewn logs, keeping their skill and amount.
						if (line.Contains("[RequireRoomMaterialTier(2, 32)]"))
						{
							File.AppendAllLines(tempFile, new string[1] { "[RequireRoomMaterialTier(1, 32)]" });
							isprocessed = true;
						}
						else if (line.Contains("new CraftingElement<BrickItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),"))
						{
							File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<IronIngotItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy)," });
							isprocessed = true;
						}
						else if (line.Contains("new CraftingElement<LumberItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy),"))
						{
							File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<HewnLogItem>(typeof(MetalworkingEfficiencySkill), 20, MetalworkingEfficiencySkill.MultiplicativeStrategy)," });
							isprocessed = true;
						}
						else
						{
							File.AppendAllLines(tempFile, new string[1] { line });
						}
					}
					// No list is pruned here, so an unchanged file just loses its temp copy.
					if (isprocessed)
					{
						File.Delete(targetFile);
						File.Move(tempFile, targetFile);
					}
					else
					{
						File.Delete(tempFile);
					}
				}
			}
			// Fueled light set: listed files that consume fuel, have no crafting component and do
			// not generate power get their fuel consumption set to 0.2.
			if (checkBox17.Checked)
			{
				WorkFile = SelectedFolder + "\\Mods\\AEmod\\checkfueledlight.cfg";
				if (File.Exists(WorkFile))
				{
					fileList = File.ReadLines(WorkFile).ToArray();
					foreach (string targetFile in fileList)
					{
						string tempFile = targetFile + "temp.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Fueledlight",
							""
						});
						isprocessed = false;
						// noCrafting starts true and the other two flags start false. A prescan
						// over all lines flips them, so the outcome does not depend on where the
						// attributes sit in the file.
						bool noCrafting = true;
						bool hasFuel = false;
						bool hasGenerator = false;
						foreach (string line in lines)
						{
							if (line.Contains("[RequireComponent(typeof(CraftingComponent))]"))
							{
								noCrafting = false;
							}
							if (line.Contains("[RequireComponent(typeof(FuelConsumptionComponent))]"))
							{
								hasFuel = true;
							}
							if (line.Contains("[RequireComponent(typeof(PowerGeneratorComponent))]"))
							{
								hasGenerator = true;
							}
						}
						// Any one disqualifier skips the file, e.g. a file with both fuel and
						// crafting components. The header-only temp written above is deleted
						// before continue so it is not left beside the target.
						if (!noCrafting || !hasFuel || hasGenerator)
						{
							File.Delete(tempFile);
							continue;
						}
						foreach (string line in lines)
						{
							// Any existing argument is replaced, so an already patched file is
							// rewritten to the same text and still counts as a change.
							if (line.Contains("this.GetComponent<FuelConsumptionComponent>().Initialize("))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<FuelConsumptionComponent>().Initialize(0.2f);" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						// Unlike the first three sets, a file that does not need the change is not
						// taken off any list.
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// aenuclear is captured once here, before the endgame set. It later decides which
			// PowerGridNetworkComponent dictionary is written into the generated ComputerLab
			// class.
			aenuclear = checkBox8.Checked;
			// Endgame set: each known file named in checkendgame.cfg gets higher costs, output or
			// requirements. Entries are matched by file name, and target paths are built from
			// ItemFolder, ObjectFolder or ObjectFolder2.
			if (checkBox15.Checked)
			{
				// configFile is a local path here and WorkFile is not updated, so from this set on
				// only fileList is shared.
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkendgame.cfg";
				if (File.Exists(configFile))
				{
					// Each endgame sub-block reads checkendgame.cfg again. From Factory.cs on, the
					// list read for Factory.cs is reused.
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (!entry.Contains("Biodiesel.cs"))
						{
							continue;
						}
						// The Biodiesel recipe's craft time argument goes from 2 to 20. The
						// pattern is the full statement, so any difference in spacing in the
						// source leaves the file untouched.
						string targetFile = SelectedFolder + ItemFolder + "\\Biodiesel.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						isprocessed = false;
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						foreach (string line in lines)
						{
							if (line.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(BiodieselRecipe), Item.Get<BiodieselItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.CraftMinutes = CreateCraftTimeValue(typeof(BiodieselRecipe), Item.Get<BiodieselItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						// An unmatched file has its copy removed, and the entry stays in
						// checkendgame.cfg.
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// Epoxy, Gasoline and Plastic follow the identical pattern: the whole
					// CraftMinutes statement is matched and its time argument is raised from 2 to
					// 20.
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("Epoxy.cs"))
						{
							string targetFile = SelectedFolder + ItemFolder + "\\Epoxy.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							isprocessed = false;
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Endgame",
								""
							});
							foreach (string line in lines)
							{
								if (line.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(EpoxyRecipe), Item.Get<EpoxyItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.CraftMinutes = CreateCraftTimeValue(typeof(EpoxyRecipe), Item.Get<EpoxyItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("Gasoline.cs"))
						{
							string targetFile = SelectedFolder + ItemFolder + "\\Gasoline.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							isprocessed = false;
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Endgame",
								""
							});
							foreach (string line in lines)
							{
								if (line.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(GasolineRecipe), Item.Get<GasolineItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.CraftMinutes = CreateCraftTimeValue(typeof(GasolineRecipe), Item.Get<GasolineItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("Plastic.cs"))
						{
							string targetFile = SelectedFolder + ItemFolder + "\\Plastic.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							isprocessed = false;
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Endgame",
								""
							});
							foreach (string line in lines)
							{
								if (line.Contains("this.CraftMinutes = CreateCraftTimeValue(typeof(PlasticRecipe), Item.Get<PlasticItem>().UILink(), 2, typeof(PetrolRefiningSpeedSkill));"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.CraftMinutes = CreateCraftTimeValue(typeof(PlasticRecipe), Item.Get<PlasticItem>().UILink(), 20, typeof(PetrolRefiningSpeedSkill));" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("Petroleum.cs"))
						{
							string targetFile = SelectedFolder + ItemFolder + "\\Petroleum.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							isprocessed = false;
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Endgame",
								""
							});
							foreach (string line in lines)
							{
								// This pattern starts with a comma, so it matches a continuation
								// line of a multi-line statement. The time argument rises from 30
								// to 60, and the leading comma is kept so the surrounding
								// statement keeps its shape.
								if (line.Contains(", CreateCraftTimeValue(typeof(PetroleumRecipe), Item.Get<PetroleumItem>().UILink(), 30, typeof(PetrolRefiningSpeedSkill))"))
								{
									File.AppendAllLines(tempFile, new string[1] { ", CreateCraftTimeValue(typeof(PetroleumRecipe), Item.Get<PetroleumItem>().UILink(), 60, typeof(PetrolRefiningSpeedSkill))" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					// Factory.cs: three room requirement attributes go in front of the class
					// declaration, and four ingredient amounts and the craft time are doubled: 25
					// to 50, 6 to 12, 10 to 20, 30 to 60, and 180 to 360.
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (!entry.Contains("Factory.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\Factory.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						// All three shared flags are cleared per file, since earlier sets may have
						// left gotonext or removegraph set.
						gotonext = false;
						removegraph = false;
						isprocessed = false;
						foreach (string line in lines)
						{
							if (!gotonext)
							{
								// Lines are copied until the class declaration is seen. The
								// attributes are written before the declaration line itself, and
								// finding it alone is enough to commit the file.
								if (line.Contains("public partial class FactoryObject :"))
								{
									File.AppendAllLines(tempFile, new string[4] { "[RequireRoomContainment]", "[RequireRoomVolume(45)]", "[RequireRoomMaterialTier(3, 45)]", line });
									gotonext = true;
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else if (line.Contains("new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 25, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								// Ingredient swaps are only tested after the class declaration,
								// because the gotonext branch above handles every line before it.
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 50, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<ElectricMotorItem>(typeof(IndustrialEngineeringEfficiencySkill), 6, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ElectricMotorItem>(typeof(IndustrialEngineeringEfficiencySkill), 12, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<ServoItem>(typeof(IndustrialEngineeringEfficiencySkill), 10, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ServoItem>(typeof(IndustrialEngineeringEfficiencySkill), 20, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 30, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 60, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(180, IndustrialEngineeringSpeedSkill.MultiplicativeStrategy, typeof(IndustrialEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(360, IndustrialEngineeringSpeedSkill.MultiplicativeStrategy, typeof(IndustrialEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// OilRefinery.cs: brick 10 to 20, gear 10 to 20, iron ingot 20 to 40, and
					// craft time 50 to 100, each as a whole-line replacement.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("OilRefinery.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\OilRefinery.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<GearItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<GearItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 40, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(50, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(100, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// CombustionGenerator.cs: iron ingot 20 to 40, piston 5 to 10, combustion
					// engine 1 to 2, and craft time 30 to 60.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("CombustionGenerator.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\CombustionGenerator.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 40, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 5, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<CombustionEngineItem>(typeof(MechanicsAssemblyEfficiencySkill), 1, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<CombustionEngineItem>(typeof(MechanicsAssemblyEfficiencySkill), 2, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(30, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(60, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// WindTurbine.cs: generator output doubles from 1000 to 2000. Steel 20,
					// gearbox 10, circuit 10 and craft time 50 are tripled to 60, 30, 30 and 150.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("WindTurbine.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\WindTurbine.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("this.GetComponent<PowerGeneratorComponent>().Initialize(1000);"))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerGeneratorComponent>().Initialize(2000);" });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<SteelItem>(typeof(MechanicsAssemblyEfficiencySkill), 20, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<SteelItem>(typeof(MechanicsAssemblyEfficiencySkill), 60, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 30, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<CircuitItem>(typeof(MechanicsAssemblyEfficiencySkill), 10, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<CircuitItem>(typeof(MechanicsAssemblyEfficiencySkill), 30, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(50, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(150, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// SolarGenerator.cs: output 750 to 1500, steel 15 to 45, servo 5 to 15,
					// circuit 5 to 15, and craft time 50 to 150.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("SolarGenerator.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\SolarGenerator.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("this.GetComponent<PowerGeneratorComponent>().Initialize(750);"))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerGeneratorComponent>().Initialize(1500);" });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 45, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<ServoItem>(typeof(ElectronicEngineeringEfficiencySkill), 5, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ServoItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 5, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 15, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(50, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(150, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// MachineShop.cs: a machine shop without a power grid requirement gains grid
					// and consumption components. Consumption 100 and a mechanical grid of 5 are
					// set at the top of Initialize.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("MachineShop.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\MachineShop.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						gotonext = false;
						removegraph = false;
						// hasPowerGrid comes from a prescan. When it is true, the loop below skips
						// every line, the temp keeps only its header, isprocessed stays false and
						// the copy is deleted, so a file patched once is left alone on later runs.
						bool hasPowerGrid = false;
						foreach (string line in lines)
						{
							if (line.Contains("[RequireComponent(typeof(PowerGridComponent))]"))
							{
								hasPowerGrid = true;
							}
						}
						foreach (string line in lines)
						{
							if (hasPowerGrid)
							{
								continue;
							}
							if (!gotonext)
							{
								if (line.Contains("[Serialized]"))
								{
									File.AppendAllLines(tempFile, new string[3] { line, "[RequireComponent(typeof(PowerGridComponent))]", "[RequireComponent(typeof(PowerConsumptionComponent))]" });
									gotonext = true;
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else if (line.Contains("protected override void Initialize()"))
							{
								// Uses the bakery set's brace handling: removegraph drops the next
								// line containing "{" after the Initialize signature.
								File.AppendAllLines(tempFile, new string[4] { line, "{", "this.GetComponent<PowerConsumptionComponent>().Initialize(100);", "this.GetComponent<PowerGridComponent>().Initialize(5, new MechanicalPower());" });
								removegraph = true;
							}
							else if (line.Contains("{"))
							{
								if (removegraph)
								{
									removegraph = false;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// ElectronicsAssembly.cs: easkip, a shared field, marks a file that already
					// requires PowerGridComponent. Without that attribute, the components are
					// inserted as for the machine shop, here with consumption 1000 and an electric
					// grid of 10. With it, only the tier and the consumption value are raised.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("ElectronicsAssembly.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\ElectronicsAssembly.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						gotonext = false;
						removegraph = false;
						easkip = false;
						foreach (string line in lines)
						{
							if (line.Contains("[RequireComponent(typeof(PowerGridComponent))]"))
							{
								easkip = true;
							}
						}
						if (!easkip)
						{
							foreach (string line in lines)
							{
								if (!gotonext)
								{
									if (line.Contains("[Serialized]"))
									{
										File.AppendAllLines(tempFile, new string[3] { line, "[RequireComponent(typeof(PowerGridComponent))]", "[RequireComponent(typeof(PowerConsumptionComponent))]" });
										gotonext = true;
										isprocessed = true;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else if (line.Contains("[RequireRoomMaterialTier(2, 18)]"))
								{
									// The tier moves from (2, 18) to (3, 45). This branch runs
									// only after [Serialized] was found, which already set
									// isprocessed, so it needs no flag of its own.
									File.AppendAllLines(tempFile, new string[1] { "[RequireRoomMaterialTier(3, 45)]" });
								}
								else if (line.Contains("protected override void Initialize()"))
								{
									File.AppendAllLines(tempFile, new string[4] { line, "{", "this.GetComponent<PowerConsumptionComponent>().Initialize(1000);", "this.GetComponent<PowerGridComponent>().Initialize(10, new ElectricPower());" });
									removegraph = true;
								}
								else if (line.Contains("{"))
								{
									if (removegraph)
									{
										removegraph = false;
									}
									else
									{
										File.AppendAllLines(tempFile, new string[1] { line });
									}
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
						}
						else
						{
							// Already powered: consumption 400 becomes 1000 and the tier is
							// raised. A file already at 1000 and tier 3 is left unchanged and its
							// copy is dropped.
							foreach (string line in lines)
							{
								if (line.Contains("[RequireRoomMaterialTier(2, 18)]"))
								{
									File.AppendAllLines(tempFile, new string[1] { "[RequireRoomMaterialTier(3, 45)]" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(400);"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerConsumptionComponent>().Initialize(1000);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// PumpJack.cs: power consumption goes from 100 to 500.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("PumpJack.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\PumpJack.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(100);"))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerConsumptionComponent>().Initialize(500);" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// ComputerLab.cs is done in two passes. The first doubles steel 50 to 100,
					// circuit 30 to 60, concrete 40 to 80, and craft time 260 to 520.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("ComputerLab.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\ComputerLab.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 50, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<SteelItem>(typeof(IndustrialEngineeringEfficiencySkill), 100, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<CircuitItem>(typeof(IndustrialEngineeringEfficiencySkill), 30, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<CircuitItem>(typeof(IndustrialEngineeringEfficiencySkill), 60, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 40, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ConcreteItem>(typeof(IndustrialEngineeringEfficiencySkill), 80, IndustrialEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(260, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(520, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						// This swap has no isprocessed check, so the ingredient pass is always
						// committed. The file is then read back for the class pass.
						File.Delete(targetFile);
						File.Move(tempFile, targetFile);
						lines = File.ReadLines(targetFile).ToArray();
						// The class pass has three phases held in shared flags: gotonext until the
						// first [Serialized], removegraph while looking for the constructor's
						// opening brace, and remove2graph while dropping its body.
						gotonext = false;
						removegraph = false;
						remove2graph = false;
						foreach (string line in lines)
						{
							if (!gotonext)
							{
								// At the first [Serialized], the line is kept, followed by a full
								// ComputerLabObject class, and the block ends with a new
								// [Serialized]. The original attribute thus decorates the new
								// class, and the new one stands in front of the declaration that
								// followed it in the source.
								if (line.Contains("[Serialized]"))
								{
									if (aenuclear)
									{
										// tempFile was moved onto targetFile above, so
										// AppendAllLines creates it anew here. This second pass
										// starts with no marker header of its own; the header from
										// the first pass is already in the lines being copied.
										File.AppendAllLines(tempFile, new string[30]
										{
											line, "[RequireComponent(typeof(AttachmentComponent))]", "[RequireComponent(typeof(MinimapComponent))]", "[RequireComponent(typeof(LinkComponent))]", "[RequireComponent(typeof(PowerGridComponent))]", "[RequireComponent(typeof(PowerGridNetworkComponent))]", "[RequireComponent(typeof(RoomRequirementsComponent))]", "[RequireComponent(typeof(PropertyAuthComponent))]", "[RequireComponent(typeof(HousingComponent))]", "[RequireComponent(typeof(SolidGroundComponent))]",
											"[RequireRoomContainment]", "[RequireRoomVolume(45)]", "[RequireRoomMaterialTier(4, 40)]", "public partial class ComputerLabObject : WorldObject", "{", "public override string FriendlyName { get { return \"Computer Lab\"; } }",
											"protected override void Initialize()", "{", "base.Initialize();", "this.GetComponent<MinimapComponent>().Initialize(\"Computer Lab\");", "this.GetComponent<PowerGridComponent>().Initialize(10.0f, new ElectricPower());", "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, true);",
											"this.GetComponent<HousingComponent>().Set(ComputerLabItem.HousingVal);", "}", "public override void Destroy()", "{", "base.Destroy();", "}",
											"}", "[Serialized]"
										});
										isprocessed = true;
									}
									else
									{
										// Without aenuclear, the network dictionary lists only
										// LaserObject and ComputerLabObject. The rest of the
										// emitted class matches the other branch.
										File.AppendAllLines(tempFile, new string[30]
										{
											line, "[RequireComponent(typeof(AttachmentComponent))]", "[RequireComponent(typeof(MinimapComponent))]", "[RequireComponent(typeof(LinkComponent))]", "[RequireComponent(typeof(PowerGridComponent))]", "[RequireComponent(typeof(PowerGridNetworkComponent))]", "[RequireComponent(typeof(RoomRequirementsComponent))]", "[RequireComponent(typeof(PropertyAuthComponent))]", "[RequireComponent(typeof(HousingComponent))]", "[RequireComponent(typeof(SolidGroundComponent))]",
											"[RequireRoomContainment]", "[RequireRoomVolume(45)]", "[RequireRoomMaterialTier(4, 40)]", "public partial class ComputerLabObject : WorldObject", "{", "public override string FriendlyName { get { return \"Computer Lab\"; } }",
											"protected override void Initialize()", "{", "base.Initialize();", "this.GetComponent<MinimapComponent>().Initialize(\"Computer Lab\");", "this.GetComponent<PowerGridComponent>().Initialize(10.0f, new ElectricPower());", "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 } }, true);",
											"this.GetComponent<HousingComponent>().Set(ComputerLabItem.HousingVal);", "}", "public override void Destroy()", "{", "base.Destroy();", "}",
											"}", "[Serialized]"
										});
										isprocessed = true;
									}
									// gotonext is set in both branches, so only the first
									// [Serialized] in the file triggers the insertion.
									gotonext = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else if (line.Contains("static ComputerLabItem()"))
							{
								// The static ComputerLabItem constructor gets an empty body, and a
								// HousingVal property with category Industrial is added after it.
								// The class emitted above reads this property through
								// HousingComponent.Set.
								File.AppendAllLines(tempFile, new string[13] { line, "{}", "[TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }", "[TooltipChildren]", "public static HousingValue HousingVal", "{", "get", "{", "return new HousingValue()", "{", "Category = \"Industrial\",",
									"TypeForRoomLimit = \"\",", "};}}"
								});
								removegraph = true;
							}
							else if (removegraph)
							{
								if (line.Contains("{"))
								{
									removegraph = false;
									remove2graph = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else if (remove2graph)
							{
								// remove2graph drops lines up to and including the first one
								// containing "}", so the constructor body is assumed to hold no
								// other closing brace.
								if (line.Contains("}"))
								{
									remove2graph = false;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						// On commit, ComputerLabObject.cs in ObjectFolder2 is reduced to two
						// comment lines, leaving the class text written above in ComputerLab.cs.
						// With checkBox2 checked, the Link marker is included too, so the file
						// carries both markers.
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
							targetFile = SelectedFolder + ObjectFolder2 + "\\ComputerLabObject.cs";
							lines = File.ReadLines(targetFile).ToArray();
							if (checkBox2.Checked)
							{
								tempFile = targetFile + "temp.cs";
								File.WriteAllLines(tempFile, new string[2] { "//AEmod-Link", "//AEmod-Endgame" });
							}
							else
							{
								tempFile = targetFile + "temp.cs";
								File.WriteAllLines(tempFile, new string[2]
								{
									"//AEmod-Endgame",
									""
								});
							}
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					// Laser.cs: gold ingot 100 to 200, steel 100 to 200, circuit 50 to 100, and
					// craft time 240 to 480.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("Laser.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\Laser.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("new CraftingElement<GoldIngotItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<GoldIngotItem>(typeof(ElectronicEngineeringEfficiencySkill), 200, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<SteelItem>(typeof(ElectronicEngineeringEfficiencySkill), 200, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 50, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill), 100, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("SkillModifiedValue value = new SkillModifiedValue(240, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));"))
							{
								File.AppendAllLines(tempFile, new string[1] { "SkillModifiedValue value = new SkillModifiedValue(480, ElectronicEngineeringSpeedSkill.MultiplicativeStrategy, typeof(ElectronicEngineeringSpeedSkill), Localizer.Do(\"craft time\"));" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
					foreach (string entry in fileList)
					{
						if (!entry.Contains("LaserObject.cs"))
						{
							continue;
						}
						// LaserObject.cs lives in ObjectFolder2. Consumption goes from 6000 to
						// 12000, and when checkBox8 is checked, its network line is also rewritten
						// to the three-entry dictionary with false as the last argument.
						string targetFile = SelectedFolder + ObjectFolder2 + "\\LaserObject.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Endgame",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("this.GetComponent<PowerConsumptionComponent>().Initialize(6000);"))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerConsumptionComponent>().Initialize(12000);" });
								isprocessed = true;
							}
							else if (checkBox8.Checked)
							{
								// The pattern ends after the LaserObject entry, so it matches both
								// the original line and one already rewritten. A rewritten line is
								// written again with the same text and still counts as a change.
								if (line.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, false);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// Road tool set: RoadToolItem.cs in ToolFolder loses its repair skill requirement, and
			// RoadTool.cs in ItemFolder gains a DurabilityRate override.
			if (checkBox24.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkroadtool.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						// Each road tool file is keyed on its own entry. The second loop patches
						// RoadTool.cs in ItemFolder.
						if (entry.Contains("\\RoadToolItem.cs"))
						{
							string targetFile = SelectedFolder + ToolFolder + "\\RoadToolItem.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Roadtool",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("[RepairRequiresSkill(typeof(RoadConstructionSkill), 1)]"))
								{
									// The attribute is disabled by turning its line into a
									// comment. The commented line still contains the pattern, so
									// later runs rewrite it to the same text and count it as a
									// change.
									File.AppendAllLines(tempFile, new string[1] { "//[RepairRequiresSkill(typeof(RoadConstructionSkill), 1)]" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (!entry.Contains("\\RoadTool.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ItemFolder + "\\RoadTool.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Roadtool",
							""
						});
						isprocessed = false;
						lines = File.ReadLines(targetFile).ToArray();
						gotonext = false;
						removegraph = false;
						// rtskip is set by a prescan if DurabilityRate is already overridden. In
						// that case the copy loop writes nothing and the header-only temp is
						// deleted, so the override is added only once.
						rtskip = false;
						foreach (string line in lines)
						{
							if (line.Contains("public override float DurabilityRate"))
							{
								rtskip = true;
							}
						}
						foreach (string line in lines)
						{
							if (!rtskip)
							{
								if (line.Contains("public override string Description"))
								{
									// The override goes on the line after the Description
									// property. DurabilityMax / 2500f makes the rate a fixed
									// fraction of the maximum; e.g. a maximum of 5000 gives 2.
									File.AppendAllLines(tempFile, new string[2] { line, "public override float DurabilityRate { get { return DurabilityMax / 2500f; } }" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// Nuclear set, run only when the endgame set is off. The endgame set already applies
			// this LaserObject change under checkBox8 and generates the ComputerLab class with the
			// matching network dictionary.
			if (checkBox8.Checked && !checkBox15.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checknuclearmod.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\LaserObject.cs"))
						{
							string targetFile = SelectedFolder + ObjectFolder2 + "\\LaserObject.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Nuclearmod",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								// LaserObject's network line gets the three-entry dictionary with
								// false as its final argument.
								if (line.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, false);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (!entry.Contains("\\ComputerLabObject.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder2 + "\\ComputerLabObject.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Nuclearmod",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							// ComputerLabObject gets the same dictionary but with true as its
							// final argument, matching the class that the endgame set generates.
							if (line.Contains("this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }"))
							{
								File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PowerGridNetworkComponent>().Initialize(new Dictionary<Type, int> { { typeof(LaserObject), 4 }, { typeof(ComputerLabObject), 1 }, { typeof(PlasmaContainerObject), 1 } }, true);" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// Furnitures set: SmeltIron.cs in Recipefolder gains a second recipe,
			// RecoverIronRecipe, which turns 20 iron waste into one iron ingot at
			// BlastFurnaceObject.
			if (checkBox3.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkfurnitures.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (!entry.Contains("\\SmeltIron.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + Recipefolder + "\\SmeltIron.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Furnitures",
							""
						});
						isprocessed = false;
						// needsRecipe turns false if IronWasteItem already appears anywhere in the
						// file. Every line is then skipped, nothing is committed, and the recipe
						// is not added twice.
						bool needsRecipe = true;
						lines = File.ReadLines(targetFile).ToArray();
						foreach (string line in lines)
						{
							if (line.Contains("new CraftingElement<IronWasteItem>"))
							{
								needsRecipe = false;
							}
						}
						foreach (string line in lines)
						{
							if (!needsRecipe)
							{
								continue;
							}
							if (line.Contains("CraftingComponent.AddRecipe(typeof(BlastFurnaceObject), this);"))
							{
								// Goes after the line that registers the existing recipe. Two
								// closing braces end that recipe's constructor and class, the new
								// class follows and ends with its own registration line, and the
								// file's original closing braces then close the new constructor
								// and class.
								File.AppendAllLines(tempFile, new string[19]
								{
									line, "}", "}", "[RequiresSkill(typeof(BasicSmeltingSkill), 3)]", "public class RecoverIronRecipe : Recipe", "{", "public RecoverIronRecipe()", "{", "this.Products = new CraftingElement[]", "{",
									"new CraftingElement<IronIngotItem>(1),", "};", "this.Ingredients = new CraftingElement[]", "{", "new CraftingElement<IronWasteItem>(typeof(BasicSmeltingEfficiencySkill), 20, BasicSmeltingEfficiencySkill.MultiplicativeStrategy),", "};", "this.Initialize(\"Recover Iron\", typeof(RecoverIronRecipe));", "this.CraftMinutes = CreateCraftTimeValue(typeof(RecoverIronRecipe), this.UILink(), 0.5f, typeof(BasicSmeltingSpeedSkill));",
									"CraftingComponent.AddRecipe(typeof(BlastFurnaceObject), this);"
								});
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// Planter pot set: in both planter pot files, the stone ingredient becomes clay under
			// the clay production skill, the skill requirement changes from stoneworking level 3
			// to clay production level 2, and the dirt ingredient is commented out.
			if (checkBox5.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkplanterpot.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\PlanterPotRound.cs"))
						{
							string targetFile = SelectedFolder + ObjectFolder + "\\PlanterPotRound.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Planterpot",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill), 10, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
								{
									File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy)," });
									isprocessed = true;
								}
								else if (line.Contains("[RequiresSkill(typeof(StoneworkingSkill), 3)]"))
								{
									File.AppendAllLines(tempFile, new string[1] { "[RequiresSkill(typeof(ClayProductionSkill), 2)]" });
									isprocessed = true;
								}
								else if (line.Contains("new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
								{
									// Commenting out keeps the line's text, so it still matches
									// the pattern on a later run and is rewritten to the same
									// commented text.
									File.AppendAllLines(tempFile, new string[1] { "//new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy)," });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					// PlanterPotSquare.cs gets exactly the same three swaps as the round pot.
					foreach (string entry in fileList)
					{
						if (!entry.Contains("\\PlanterPotSquare.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ObjectFolder + "\\PlanterPotSquare.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Planterpot",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							if (line.Contains("new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill), 10, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("[RequiresSkill(typeof(StoneworkingSkill), 3)]"))
							{
								File.AppendAllLines(tempFile, new string[1] { "[RequiresSkill(typeof(ClayProductionSkill), 2)]" });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "//new CraftingElement<DirtItem>(typeof(StoneworkingEfficiencySkill), 5, StoneworkingEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// Arashi set: Arashi_Nature_Plants.cs in ArashiFolder has its values and recipes
			// changed. Val goes from 2 to 1, the room limit type from Plants to Decoration, and
			// the diminishing return from 0.75 to 0.9. Stone becomes clay, dirt is commented out,
			// and the farming requirement is replaced by clay production level 2.
			if (checkBox6.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkarashi.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (!entry.Contains("\\Arashi_Nature_Plants.cs"))
						{
							continue;
						}
						string targetFile = SelectedFolder + ArashiFolder + "\\Arashi_Nature_Plants.cs";
						string[] lines = File.ReadLines(targetFile).ToArray();
						string tempFile = targetFile + "temp.cs";
						File.WriteAllLines(tempFile, new string[2]
						{
							"//AEmod-Arashi",
							""
						});
						isprocessed = false;
						foreach (string line in lines)
						{
							// "Val = 2," is matched as a substring, so every line containing it is
							// replaced, including a line whose property name merely ends in Val.
							if (line.Contains("Val = 2,"))
							{
								File.AppendAllLines(tempFile, new string[1] { "Val = 1," });
								isprocessed = true;
							}
							else if (line.Contains("TypeForRoomLimit = \"Plants\","))
							{
								File.AppendAllLines(tempFile, new string[1] { "TypeForRoomLimit = \"Decoration\"," });
								isprocessed = true;
							}
							else if (line.Contains("DiminishingReturnPercent = 0.75f"))
							{
								File.AppendAllLines(tempFile, new string[1] { "DiminishingReturnPercent = 0.9f" });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<StoneItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "new CraftingElement<ClayItem>(typeof(ClayProductionEfficiencySkill), 10, ClayProductionEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("new CraftingElement<DirtItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy),"))
							{
								File.AppendAllLines(tempFile, new string[1] { "//new CraftingElement<DirtItem>(typeof(BasicCraftingEfficiencySkill), 10, BasicCraftingEfficiencySkill.MultiplicativeStrategy)," });
								isprocessed = true;
							}
							else if (line.Contains("[RequiresSkill(typeof(FarmingSkill), 1)]"))
							{
								File.AppendAllLines(tempFile, new string[1] { "[RequiresSkill(typeof(ClayProductionSkill), 2)]" });
								isprocessed = true;
							}
							else
							{
								File.AppendAllLines(tempFile, new string[1] { line });
							}
						}
						if (isprocessed)
						{
							File.Delete(targetFile);
							File.Move(tempFile, targetFile);
						}
						else
						{
							File.Delete(tempFile);
						}
					}
				}
			}
			// Vehicle set for checkBox10: the listed vehicle files get new road speed factors,
			// storage sizes, and tool or fuel settings. The checkBox11 set below uses the same
			// list with larger values.
			if (checkBox10.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkvehicles.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\Excavator.cs"))
						{
							// Excavator.cs lives in ObjectFolder2. Its fuel supply and vehicle
							// tool initialisers are replaced whatever their old arguments.
							string targetFile = SelectedFolder + ObjectFolder2 + "\\Excavator.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("this.GetComponent<FuelSupplyComponent>().Initialize("))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<FuelSupplyComponent>().Initialize(3, fuelTypeList);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleToolComponent>().Initialize("))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleToolComponent>().Initialize(10, 0, new DirtItem(), 100, 200);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\SmallWoodCart.cs"))
						{
							// Cart files are in VehicleFolder. Each road line is matched by its
							// block type and replaced by that block plus its WorldObject
							// counterpart at the same factor, here 1.0, 1.2 and 1.4, with storage
							// (6, 3600000). The asphalt line has no trailing comma because it ends
							// the dictionary initialiser.
							string targetFile = SelectedFolder + VehicleFolder + "\\SmallWoodCart.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 1.0f }, { typeof(DirtRoadWorldObjectBlock), 1.0f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 1.4f }, { typeof(AsphaltRoadWorldObjectBlock), 1.4f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(6, 3600000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									// The VehicleComponent pattern matches any arguments after
									// roadEfficiency, and the line is rewritten to a fixed form.
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						// The leading backslash in each pattern keeps names apart: an entry ending
						// in \SmallWoodCart.cs does not contain \WoodCart.cs, so only the right
						// block picks it up.
						if (entry.Contains("\\WoodCart.cs"))
						{
							// WoodCart uses road factors 1.0, 1.2 and 1.4 with storage (12,
							// 7200000).
							string targetFile = SelectedFolder + VehicleFolder + "\\WoodCart.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 1.0f }, { typeof(DirtRoadWorldObjectBlock), 1.0f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 1.4f }, { typeof(AsphaltRoadWorldObjectBlock), 1.4f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(12, 7200000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\PoweredCart.cs"))
						{
							// PoweredCart uses dirt 0.8, stone 1.2 and asphalt 1.6 with storage
							// (20, 12000000).
							string targetFile = SelectedFolder + VehicleFolder + "\\PoweredCart.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 0.8f }, { typeof(DirtRoadWorldObjectBlock), 0.8f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 1.6f }, { typeof(AsphaltRoadWorldObjectBlock), 1.6f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(20, 12000000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\Truck.cs"))
						{
							// Truck gets the same road factors and storage as the powered cart,
							// plus a fourth VehicleComponent argument of 2.
							string targetFile = SelectedFolder + VehicleFolder + "\\Truck.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 0.8f }, { typeof(DirtRoadWorldObjectBlock), 0.8f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 1.2f }, { typeof(StoneRoadWorldObjectBlock), 1.2f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 1.6f }, { typeof(AsphaltRoadWorldObjectBlock), 1.6f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(20, 12000000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency, 2);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
				}
			}
			// Second vehicle set: same list and files, higher values. Its patterns also match the
			// lines the first set writes, so with both boxes checked these values are the ones
			// left in the files, and each file gains a second marker header.
			if (checkBox11.Checked)
			{
				string configFile = SelectedFolder + "\\Mods\\AEmod\\checkvehicles.cfg";
				if (File.Exists(configFile))
				{
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\Excavator.cs"))
						{
							// Excavator: fuel supply first argument 2 and vehicle tool first
							// argument 12.
							string targetFile = SelectedFolder + ObjectFolder2 + "\\Excavator.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("this.GetComponent<FuelSupplyComponent>().Initialize("))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTypeList);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleToolComponent>().Initialize("))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleToolComponent>().Initialize(12, 0, new DirtItem(), 100, 200);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\SmallWoodCart.cs"))
						{
							// SmallWoodCart uses 1.2, 1.4 and 1.6 with storage (9, 3000000).
							string targetFile = SelectedFolder + VehicleFolder + "\\SmallWoodCart.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 1.2f }, { typeof(DirtRoadWorldObjectBlock), 1.2f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 1.4f }, { typeof(StoneRoadWorldObjectBlock), 1.4f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 1.6f }, { typeof(AsphaltRoadWorldObjectBlock), 1.6f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(9, 3000000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\WoodCart.cs"))
						{
							// WoodCart uses 1.4, 1.6 and 1.8 with storage (18, 6000000).
							string targetFile = SelectedFolder + VehicleFolder + "\\WoodCart.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 1.4f }, { typeof(DirtRoadWorldObjectBlock), 1.4f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 1.6f }, { typeof(StoneRoadWorldObjectBlock), 1.6f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 1.8f }, { typeof(AsphaltRoadWorldObjectBlock), 1.8f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(18, 6000000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\PoweredCart.cs"))
						{
							// PoweredCart uses 1.6, 2 and 2.4 with storage (24, 9000000), and the
							// stone factor is written as the integer 2.
							string targetFile = SelectedFolder + VehicleFolder + "\\PoweredCart.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 1.6f }, { typeof(DirtRoadWorldObjectBlock), 1.6f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 2 }, { typeof(StoneRoadWorldObjectBlock), 2 }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 2.4f }, { typeof(AsphaltRoadWorldObjectBlock), 2.4f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(24, 9000000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
					fileList = File.ReadLines(configFile).ToArray();
					foreach (string entry in fileList)
					{
						if (entry.Contains("\\Truck.cs"))
						{
							// Truck uses the powered cart's factors with storage (32, 15000000)
							// and the extra VehicleComponent argument 2.
							string targetFile = SelectedFolder + VehicleFolder + "\\Truck.cs";
							string[] lines = File.ReadLines(targetFile).ToArray();
							string tempFile = targetFile + "temp.cs";
							File.WriteAllLines(tempFile, new string[2]
							{
								"//AEmod-Vehicles",
								""
							});
							isprocessed = false;
							foreach (string line in lines)
							{
								if (line.Contains("{ typeof(DirtRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(DirtRoadBlock), 1.6f }, { typeof(DirtRoadWorldObjectBlock), 1.6f }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(StoneRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(StoneRoadBlock), 2 }, { typeof(StoneRoadWorldObjectBlock), 2 }," });
									isprocessed = true;
								}
								else if (line.Contains("{ typeof(AsphaltRoadBlock)"))
								{
									File.AppendAllLines(tempFile, new string[1] { "{ typeof(AsphaltRoadBlock), 2.4f }, { typeof(AsphaltRoadWorldObjectBlock), 2.4f }" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<PublicStorageComponent>().Initialize"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<PublicStorageComponent>().Initialize(32, 15000000);" });
									isprocessed = true;
								}
								else if (line.Contains("this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency"))
								{
									File.AppendAllLines(tempFile, new string[1] { "this.GetComponent<VehicleComponent>().Initialize(8, 1, roadEfficiency, 2);" });
									isprocessed = true;
								}
								else
								{
									File.AppendAllLines(tempFile, new string[1] { line });
								}
							}
							if (isprocessed)
							{
								File.Delete(targetFile);
								File.Move(tempFile, targetFile);
							}
							else
							{
								File.Delete(tempFile);
							}
						}
					}
				}
			}
			// Reached only if no set threw. It is shown even when no box was checked or no list
			// file existed.
			MessageBox.Show("Processing Complete!!");
		}
	}
}
