/*
 * Writes one CAD command script for each drawing variant into a freshly emptied Scripts folder
 * under the save path, then passes that folder to StandardFunctions.Create_Drawings_From_Script.
 * Variants come from every pairing of an NXSMP count with a switch count. When there are no NXSMP
 * counts, they come instead from every DS value crossed with OM/LO entries and switch counts. Each
 * script inserts a controller base drawing and places switch, NXSMP or fan/DS blocks at offsets
 * from port points held in Declarations. It then picks a viewport zoom and annotation scale,
 * writes title-block text, plots a PDF and saves a DWG. Save paths, titles and file names come
 * from StandardFunctions, and the save paths are stored back into Declarations on every pass.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Reads every input from static Declarations fields, which must be filled before the call.
        /// Counts held there as strings are parsed with Convert.ToInt16, so a non-numeric entry
        /// throws FormatException and stops generation part way, leaving the scripts already
        /// written in the folder.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_UL1008BCELTS1277_1C()
        {
            string strBasePath = Declarations.strBlocksFilePath;
            // The base drawing name is fetched once and reused for every script, so all variants
            // start from the same base file inside the controller folder.
            string drgBaseFileName = StandardFunctions.GetBaseFileDet();
            string strFolderName = "Scripts";
            // Old scripts are deleted first because the whole folder is handed to
            // Create_Drawings_From_Script at the end, and leftover scripts from an earlier run
            // would otherwise be processed with the new ones.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strFolderName);
            Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strFolderName);
            string strScriptFilePath = Declarations.strSaveFilePath + "\\" + strFolderName;
            // A non-empty NXSMP list selects this layout, and the OM, LO and DS lists are then
            // ignored. Only an empty NXSMP list leads to the fan and DS layouts in the else
            // branch.
            if (Declarations.strNxsmp.Count > 0)
            {
                // One script is written for each NXSMP count paired with each switch count, so two
                // NXSMP entries and three switch entries give six scripts. An empty SwitchType
                // list means nothing is written here.
                for (int j = 0; j <= Declarations.strNxsmp.Count - 1; j++)
                {
                    for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                    {
                        // The cad and pdf paths differ only in the second flag. They go into
                        // shared Declarations fields that each iteration overwrites, and are read
                        // again at the plot and save steps near the end of this script.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        string drgTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        // The file-name form of the title names the script, the PDF and the DWG,
                        // so two combinations that produce the same name overwrite one another's
                        // script.
                        string drgFileName = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        StreamWriter sw = new StreamWriter(strScriptFilePath + "\\" + drgFileName + ".scr");
                        // ATTREQ 0 keeps inserts from asking for attribute values, and CTAB MODEL
                        // makes model space current, so each Insert below is answered by just a
                        // path, a point and the three values 1, 1 and 0.
                        sw.WriteLine("ATTREQ");
                        sw.WriteLine(0);
                        sw.WriteLine("CTAB");
                        sw.WriteLine("MODEL");
                        sw.WriteLine("Insert");
                        // The path joins the blocks folder, a folder named from the room
                        // controller and the controller count, and the shared base file name. A
                        // count of 2 gives a folder name ending in -2C.
                        sw.WriteLine("\"" + strBasePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + drgBaseFileName + ".dwg\"");
                        // The base drawing goes at the origin with the answers 1, 1 and 0 that
                        // every other insert in this script also uses.
                        sw.WriteLine("0,0");
                        sw.WriteLine(1);
                        sw.WriteLine(1);
                        sw.WriteLine(0);
                        // A switch count of "0" means no switches. Any other value draws the
                        // switch line at PtPortSP1 and then that many switch blocks.
                        if (Declarations.SwitchType[k] != "0")//If user has entered switch numbers
                        {
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg\"");
                            sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                            // Switches lie in a row below the line start: switch i sits at x =
                            // SP1.x + i × dblSwitchGap and y = SP1.y − dblSwitchYDist. With SP1 at
                            // (2, 5), a gap of 0.5 and a Y distance of 1, a count of 3 places
                            // switches at (2, 4), (2.5, 4) and (3, 4).
                            for (int i = 0; i <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; i++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                sw.WriteLine((Declarations.PtPortSP1[0] + i * Declarations.dblSwitchGap) + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist) + "");
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }
                        if (Declarations.strNxsmp[j] != "0")//If user has entered NX Smp 
                        {
                            double[] dblPoints = new double[3];
                            double dblYDistance;
                            string strFileName;
                            // Without switches, the NXSMP row starts at PtPortSP1 and uses the WOS
                            // link block and its own Y distance. With switches, SP1 already holds
                            // the switch line, so the row starts at PtPortSP2 and uses the plain
                            // link block.
                            if (Declarations.SwitchType[k] == "0")
                            {
                                dblPoints[0] = Declarations.PtPortSP1[0];
                                dblPoints[1] = Declarations.PtPortSP1[1];
                                dblPoints[2] = 0;
                                dblYDistance = Declarations.dblNXSMPYDist_WOS;
                                strFileName = "NXSMPLink-WOS";
                            }
                            else
                            {
                                dblPoints[0] = Declarations.PtPortSP2[0];
                                dblPoints[1] = Declarations.PtPortSP2[1];
                                dblPoints[2] = 0;
                                dblYDistance = Declarations.dblNXSMPYDist;
                                strFileName = "NXSMPLink";
                            }
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + strFileName + ".dwg\"");
                            sw.WriteLine(dblPoints[0].ToString() + "," + dblPoints[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                            // NXSMP blocks follow the same row rule as switches. Block i sits at x
                            // = start.x + i × dblNXSMPGAP and y = start.y − the chosen Y distance,
                            // so a count of 2 puts one block at the start x and one a gap to its
                            // right.
                            for (int i = 0; i <= Convert.ToInt16(Declarations.strNxsmp[j]) - 1; i++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                                sw.WriteLine((dblPoints[0] + i * Declarations.dblNXSMPGAP) + "," + (dblPoints[1] - dblYDistance) + "");
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }
                        // The NXBTC block is placed at PtPortFX2, shifted 4.2 units left when
                        // there are two controllers. For example, FX2 at (10, 3) gives (5.8, 3)
                        // with two controllers and (10, 3) otherwise.
                        if (Declarations.boolNXBTC)
                        {
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                            if (Declarations.intNoOfController == 2)
                            {
                                sw.WriteLine((Declarations.PtPortFX2[0] - 4.2).ToString() + "," + Declarations.PtPortFX2[1].ToString());
                            }
                            else
                            {
                                sw.WriteLine(Declarations.PtPortFX2[0].ToString() + "," + Declarations.PtPortFX2[1].ToString());
                            }
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                        }
                        // Moving to Layout1 and entering the viewport with MSPACE before zooming
                        // makes the zoom and annotation scale below act on the viewport view
                        // rather than on the model tab.
                        sw.WriteLine("CTAB");
                        sw.WriteLine("Layout1");
                        sw.WriteLine("MSPACE");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        // With two controllers, a drawing with both counts "0" gets 1.2xp and
                        // SR-S3, and anything else gets 1.05xp and SR-S0. Otherwise 1.15xp and
                        // SR-S2 are used only when NXSMP and switches are both present, and 1.2xp
                        // and SR-S3 in every other case.
                        if (Declarations.intNoOfController == 2)
                        {
                            if (Declarations.strNxsmp[j] == "0" && Declarations.SwitchType[k] == "0")
                            {
                                sw.WriteLine("ZOOM");
                                sw.WriteLine("S");
                                sw.WriteLine("1.2xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("SR-S3");
                            }
                            else
                            {
                                sw.WriteLine("ZOOM");
                                sw.WriteLine("S");
                                sw.WriteLine("1.05xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("SR-S0");
                            }
                        }
                        else
                        {
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("S");
                            if (Declarations.strNxsmp[j] != "0" && Declarations.SwitchType[k] != "0")
                            {
                                sw.WriteLine("1.15xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("SR-S2");
                            }
                            else
                            {
                                sw.WriteLine("1.2xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("SR-S3");
                            }
                        }
                        // PSPACE leaves the viewport so the layer changes, text and plot below
                        // work on the paper layout itself.
                        sw.WriteLine("PSPACE");
                        // The Detail layer is turned on only for drawings that contain NXSMP
                        // blocks. The empty line acts as Enter and ends the -LAYER command.
                        if (Declarations.strNxsmp[j] != "0")
                        {
                            sw.WriteLine("-LAYER");
                            sw.WriteLine("ON");
                            sw.WriteLine("Detail");
                            sw.WriteLine("");
                        }
                        sw.WriteLine("-LAYER");
                        sw.WriteLine("ON");
                        sw.WriteLine("Lay_TitleBlock_Text");
                        sw.WriteLine("");
                        // Title-block text is drawn on Lay_TitleBlock_Text. OSNAPCOORD 1 makes
                        // typed coordinates such as 13.55,1.12 take priority over object snaps, so
                        // the text lands at exactly those points.
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        sw.WriteLine("Lay_TitleBlock_Text");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("OSNAPCOORD");
                        sw.WriteLine("1");
                        // Each MTEXT takes a corner, then options and the text, and the empty line
                        // after the text ends the entry. W sets the width, and in the second block
                        // L, A and 0.75X set the line spacing.
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1.12");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        // The header uses the \L underline and \H height formatting codes and
                        // names the room controller together with the emergency controller.
                        sw.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        sw.WriteLine("");
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1");
                        sw.WriteLine("L");
                        sw.WriteLine("A");
                        sw.WriteLine("0.75X");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        // The display title, not the file-name form, passes through SplitTitleText
                        // before being written into the second text block.
                        var strTitleSplitted = StandardFunctions.SplitTitleText(drgTitle);
                        sw.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");
                        sw.WriteLine("");
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("15.6795,0.67");
                        sw.WriteLine("W");
                        sw.WriteLine("0.5");
                        // The date is taken when the script is written, not when it runs. The
                        // slash in a .NET format string is the culture's date separator, so the
                        // printed text can differ by locale.
                        var date = DateTime.Now.ToString("MM/dd/yyyy");
                        sw.WriteLine("{\\H0.0650;\\FARIAL;" + date + "}");
                        sw.WriteLine("");
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        // After the text, the current layer returns to WIRING, and Lay_VPLine is
                        // turned off before plotting so its objects do not appear in the PDF.
                        sw.WriteLine("WIRING");
                        sw.WriteLine("-LAYER");
                        sw.WriteLine("OFF");
                        sw.WriteLine("Lay_VPLine");
                        sw.WriteLine("");
                        // The -PLOT answers are positional, one per prompt, so adding or removing
                        // a line shifts every answer after it. They select Layout1, the DWG To
                        // PDF.pc3 device, the ANSI full bleed B sheet and monochrome.ctb, then
                        // give the PDF path built from strSave_path_pdf.
                        sw.WriteLine("-PLOT");
                        sw.WriteLine("y");
                        sw.WriteLine("Layout1");
                        sw.WriteLine("DWG To PDF.pc3");
                        sw.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                        sw.WriteLine("m");
                        sw.WriteLine("l");
                        sw.WriteLine("n");
                        sw.WriteLine("e");
                        sw.WriteLine("f");
                        sw.WriteLine("C");
                        sw.WriteLine("y");
                        sw.WriteLine("monochrome.ctb");
                        sw.WriteLine("n");
                        sw.WriteLine("n");
                        sw.WriteLine("y");
                        sw.WriteLine("n");
                        sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + drgFileName + ".pdf\"");
                        sw.WriteLine("y");
                        sw.WriteLine("y");
                        sw.WriteLine("SAVE");
                        // Save paths are quoted so that folder or file names containing spaces
                        // stay one answer.
                        sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + drgFileName + ".dwg\"");
                        // The check runs when the script is written. If the DWG already exists, an
                        // extra Y answers the prompt to replace it; otherwise the script goes
                        // straight to Quit.
                        if (File.Exists(Declarations.strSave_path_cad + "\\" + drgFileName + ".dwg"))
                        {
                            sw.WriteLine("Y");
                            sw.WriteLine("Quit");
                        }
                        else
                        {
                            sw.WriteLine("Quit");
                        }
                        // Closing flushes the buffered script text to disk, and the file is
                        // incomplete until this point.
                        sw.Close();
                    }
                }
            }
            else
            {
                // OMLO holds the entries looped over below: either combined OM and LO strings, or
                // one of the two Declarations lists itself.
                List<string> OMLO = new List<string>();
                bool boolOMOnly = false;
                bool boolLOOnly = false;
                bool boolOMndLO = false;
                // Exactly one of the three flags is set below. strOMLOBaseFile becomes the prefix
                // of the fan block file names.
                string strOMLOBaseFile = "";

                // Both lists are used only when each has entries and each first entry is above 0.
                // Every OM value is then joined to every LO value as a string, so OM [1, 2] and LO
                // [3] give "13" and "23".
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int i = 0; i <= Declarations.strOM.Count - 1; i++)
                    {
                        for (int j = 0; j <= Declarations.strLO.Count - 1; j++)
                        {
                            OMLO.Add(Declarations.strOM[i] + Declarations.strLO[j]);
                        }
                    }
                    boolOMndLO = true;
                    strOMLOBaseFile = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OM alone is chosen when the combined test fails but OM has entries and its
                    // first entry is above 0. OMLO then refers to the Declarations list itself.
                    OMLO = Declarations.strOM;
                    boolOMOnly = true;
                    strOMLOBaseFile = "OSOM";
                }
                else
                {
                    // Every other case falls to LO, even when it is empty or starts with "0". An
                    // empty LO list means the loops below write no script.
                    OMLO = Declarations.strLO;
                    boolLOOnly = true;
                    strOMLOBaseFile = "OSLO";
                }
                // A script is written for each DS value, each OMLO entry and each switch count, so
                // 2 DS values, 2 entries and 2 switch counts give eight scripts.
                for (int i = 0; i <= Declarations.strDS.Count - 1; i++)
                {
                    for (int j = 0; j <= OMLO.Count - 1; j++)
                    {
                        for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                        {
                            string drgTitle = "";
                            string drgFileName = "";
                            // The modes put the counts into different argument slots of the shared
                            // helpers. Combined entries split into the first character as the OM
                            // count and the rest as the LO count, so "23" gives 2 and 3. OM-only
                            // entries fill the OM slot with 0 for LO, and LO-only entries do the
                            // reverse.
                            if (boolOMndLO)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                drgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                drgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else if (boolOMOnly)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                drgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                drgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                drgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                drgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            StreamWriter sw = new StreamWriter(strScriptFilePath + "\\" + drgFileName + ".scr");
                            sw.WriteLine("ATTREQ");
                            sw.WriteLine(0);
                            sw.WriteLine("CTAB");
                            sw.WriteLine("MODEL");
                            sw.WriteLine("Insert");
                            // This is the same base drawing as in the NXSMP branch.
                            // Convert.ToInt16 on the count gives the same digits in the folder
                            // name as Convert.ToString does there.
                            sw.WriteLine("\"" + strBasePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToInt16(Declarations.intNoOfController) + "C\\" + drgBaseFileName + ".dwg\"");
                            sw.WriteLine("0,0");
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                            if (Declarations.SwitchType[k] != "0")//If user has entered switch numbers
                            {
                                double[] dblPoints = new double[3];
                                string strFileName = "";
                                double dblYDistance = 0;
                                // The plain switch line at PtPortSP1 is used only when both the DS
                                // value and the entry are exactly "0". Any other case uses the DS
                                // variant at PtPortSP2 with dblSwitchYDist_Ds.
                                if (Declarations.strDS[i] == "0" && OMLO[j] == "0")//Switches without fan blocks and ds.
                                {
                                    dblPoints[0] = Declarations.PtPortSP1[0];
                                    dblPoints[1] = Declarations.PtPortSP1[1];
                                    dblPoints[2] = 0;
                                    strFileName = "SwitchLine";
                                    dblYDistance = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    dblPoints[0] = Declarations.PtPortSP2[0];
                                    dblPoints[1] = Declarations.PtPortSP2[1];
                                    dblPoints[2] = 0;
                                    strFileName = "SwitchLine-DS";
                                    dblYDistance = Declarations.dblSwitchYDist_Ds;
                                }
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + strFileName + ".dwg\"");
                                sw.WriteLine(dblPoints[0].ToString() + "," + dblPoints[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                                // Switches use the same row rule, measured from the chosen start
                                // point: switch l sits at x = start.x + l × dblSwitchGap and y =
                                // start.y − the chosen Y distance.
                                for (int l = 0; l <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; l++)
                                {
                                    sw.WriteLine("Insert");
                                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                    sw.WriteLine((dblPoints[0] + l * Declarations.dblSwitchGap) + "," + (dblPoints[1] - dblYDistance) + "");
                                    sw.WriteLine(1);
                                    sw.WriteLine(1);
                                    sw.WriteLine(0);
                                }
                            }
                            // At most one fan or DS block is inserted, always at PtPortSP1. Its
                            // file name joins the prefix and the raw entry, so OM-only entry 2
                            // loads OSOM-2.dwg, and combined entry 23 with a DS value loads
                            // OSOM-OL-23-DS.dwg. When both are "0", nothing is inserted here.
                            if (Declarations.strDS[i] == "0" && OMLO[j] != "0")//If user has entered FanBlocks and No DS
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strOMLOBaseFile + "-" + OMLO[j] + ".dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[i] != "0" && OMLO[j] == "0")//If user has entereed DS
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[i] != "0" && OMLO[j] != "0")//If user has entered DS and FanBlocks
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strOMLOBaseFile + "-" + OMLO[j] + "-DS.dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            if (Declarations.boolNXBTC)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                                if (Declarations.intNoOfController == 2)
                                {
                                    sw.WriteLine((Declarations.PtPortFX2[0] - 4.2).ToString() + "," + Declarations.PtPortFX2[1].ToString());
                                }
                                else
                                {
                                    sw.WriteLine(Declarations.PtPortFX2[0].ToString() + "," + Declarations.PtPortFX2[1].ToString());
                                }
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            sw.WriteLine("CTAB");
                            sw.WriteLine("Layout1");
                            sw.WriteLine("MSPACE");
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("E");
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("S");
                            // With two controllers, combined OM and LO gives 1xp with a 1:1
                            // annotation scale, and a single list gives 1.05xp with SR-S0. Other
                            // controller counts apply the sum rule below to combined entries and
                            // use 1.2xp with SR-S3 for a single list.
                            if (Declarations.intNoOfController == 2)
                            {
                                if (boolOMndLO)
                                {
                                    sw.WriteLine("1xp");
                                    sw.WriteLine("CANNOSCALE");
                                    sw.WriteLine("1:1");

                                }
                                else
                                {
                                    sw.WriteLine("1.05xp");
                                    sw.WriteLine("CANNOSCALE");
                                    sw.WriteLine("SR-S0");
                                }
                            }
                            else
                            {
                                if (boolOMndLO)
                                {
                                    // This sums the current OM and LO pair. For example, OM 2 plus
                                    // LO 3 is 5, which is not below 5, so the 1.05xp view with
                                    // SR-S0 is used.
                                    if (Convert.ToInt16(OMLO[j].Substring(0, 1)) + Convert.ToInt16(OMLO[j].Substring(1)) < 5)
                                    {
                                        sw.WriteLine("1.15xp");
                                        sw.WriteLine("CANNOSCALE");
                                        sw.WriteLine("SR-S2");
                                    }
                                    else
                                    {
                                        sw.WriteLine("1.05xp");
                                        sw.WriteLine("CANNOSCALE");
                                        sw.WriteLine("SR-S0");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine("1.2xp");
                                    sw.WriteLine("CANNOSCALE");
                                    sw.WriteLine("SR-S3");
                                }
                            }
                            sw.WriteLine("PSPACE");
                            // Unlike the NXSMP branch, the Detail layer is never turned on here,
                            // only the title-block text layer.
                            sw.WriteLine("-LAYER");
                            sw.WriteLine("ON");
                            sw.WriteLine("Lay_TitleBlock_Text");
                            sw.WriteLine("");
                            // From here to the end, the text, plot answers and save steps match
                            // the NXSMP branch line for line, using this branch's title, file name
                            // and save paths.
                            sw.WriteLine("SETVAR");
                            sw.WriteLine("CLAYER");
                            sw.WriteLine("Lay_TitleBlock_Text");
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("E");
                            sw.WriteLine("SETVAR");
                            sw.WriteLine("OSNAPCOORD");
                            sw.WriteLine("1");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1.12");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            sw.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            sw.WriteLine("");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1");
                            sw.WriteLine("L");
                            sw.WriteLine("A");
                            sw.WriteLine("0.75X");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            var strTitleSplitted = StandardFunctions.SplitTitleText(drgTitle);
                            sw.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");
                            sw.WriteLine("");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("15.6795,0.67");
                            sw.WriteLine("W");
                            sw.WriteLine("0.5");
                            var date = DateTime.Now.ToString("MM/dd/yyyy");
                            sw.WriteLine("{\\H0.0650;\\FARIAL;" + date + "}");
                            sw.WriteLine("");
                            sw.WriteLine("SETVAR");
                            sw.WriteLine("CLAYER");
                            sw.WriteLine("WIRING");
                            sw.WriteLine("-LAYER");
                            sw.WriteLine("OFF");
                            sw.WriteLine("Lay_VPLine");
                            sw.WriteLine("");
                            sw.WriteLine("-PLOT");
                            sw.WriteLine("y");
                            sw.WriteLine("Layout1");
                            sw.WriteLine("DWG To PDF.pc3");
                            sw.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            sw.WriteLine("m");
                            sw.WriteLine("l");
                            sw.WriteLine("n");
                            sw.WriteLine("e");
                            sw.WriteLine("f");
                            sw.WriteLine("C");
                            sw.WriteLine("y");
                            sw.WriteLine("monochrome.ctb");
                            sw.WriteLine("n");
                            sw.WriteLine("n");
                            sw.WriteLine("y");
                            sw.WriteLine("n");
                            sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + drgFileName + ".pdf\"");
                            sw.WriteLine("y");
                            sw.WriteLine("y");
                            sw.WriteLine("SAVE");
                            sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + drgFileName + ".dwg\"");
                            // As in the other branch, Y is written only when the DWG already
                            // exists when the script is written, to answer the replace prompt.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + drgFileName + ".dwg"))
                            {
                                sw.WriteLine("Y");
                                sw.WriteLine("Quit");
                            }
                            else
                            {
                                sw.WriteLine("Quit");
                            }
                            sw.Close();
                        }
                    }
                }
            }
            // This call runs once after all loops, even when no script was written. It receives
            // the folder path rather than a list of files, so every script now in the Scripts
            // folder is passed on.
            StandardFunctions.Create_Drawings_From_Script(strScriptFilePath);
        }
    }
}
