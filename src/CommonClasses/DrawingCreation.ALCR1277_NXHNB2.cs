/*
 * Writes one CAD command script (.scr) for each combination of device counts in the shared
 * Declarations lists, then hands the script folder to
 * StandardFunctions.Create_Drawings_From_Script. Each script inserts a base drawing for the room
 * controller, places blocks for switches, linked modules and an optional NXBTC block at port
 * points held in Declarations, writes title-block text, plots Layout1 to a PDF and saves a .dwg.
 * When strNxsmp has entries, the combinations are strNxsmp × SwitchType. Otherwise they are strDS
 * × (strOM and/or strLO) × SwitchType. Save paths are written into Declarations for each drawing
 * and read back while the same script is written, so they must be set before the writer opens.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Runs on the current contents of Declarations and writes no value back except
        /// strSave_path_cad and strSave_path_pdf. After it returns, those two fields hold the paths
        /// of the last script written.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_ALCR1277_NXHNB2_1C()
        {
            #region 2RD_1RD_ALCR1277_NXHNB2_1C
            // strBlocksPath and Declarations.strBlocksFilePath are joined straight onto folder
            // names such as "BaseFiles" and "Switches" with no separator, so the value must
            // already end in a backslash.
            string strBlocksPath = Declarations.strBlocksFilePath;
            // Read once, so every script in this run inserts the same base file name. Only the
            // controller folder around it varies.
            string strBaseFile = StandardFunctions.GetBaseFileDet();
            string strScriptFolder = "Scripts";
            // The script folder is set up before any writer opens a file in it.
            // Directory.CreateDirectory does nothing if the folder already exists.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strScriptFolder);
            Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strScriptFolder);
            string path = Declarations.strSaveFilePath + "\\" + strScriptFolder;
            // A non-empty strNxsmp selects the NXSMP layout, and strDS, strOM and strLO are then
            // ignored. Only when strNxsmp is empty does the else branch use those three lists.
            if (Declarations.strNxsmp.Count > 0)
            {
                // One script per pair of strNxsmp and SwitchType entries. For example, strNxsmp
                // {"0","2"} with SwitchType {"0","4"} gives four scripts. Each entry must be a
                // whole-number string, because Convert.ToInt16 throws on anything else.
                for (int j = 0; j <= Declarations.strNxsmp.Count - 1; j++)
                {
                    for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                    {
                        // In these calls the first flag is true for the NXSMP layout and the
                        // second picks the CAD folder (true) or the PDF folder (false). The next
                        // three arguments are DS, OSOM and OSLO counts, all zero here.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        // For GetDrgTitle the first flag picks the file name (true) or the display
                        // title (false). The title goes into the title-block text and the file
                        // name names the .scr, .pdf and .dwg.
                        string strDrgTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        string strDrgFileName = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[k]));
                        // new StreamWriter(path) replaces any file of that name. If two
                        // combinations produce the same file name, only the last script is left in
                        // the folder.
                        StreamWriter sw = new StreamWriter(path + @"\" + strDrgFileName + ".scr");
                        // ATTREQ 0 stops INSERT from asking for block attribute values. Without
                        // it, the fixed sequence of answers below would be fed to attribute
                        // prompts and every later line would be out of step.
                        sw.WriteLine(@"ATTREQ");
                        sw.WriteLine(0);
                        
                        // Switching to the Model tab first makes every INSERT below land in model
                        // space rather than on whichever layout was current.
                        sw.WriteLine(@"CTAB");
                        sw.WriteLine(@"MODEL");

                        // Each INSERT is followed by the same five answers: the quoted block path,
                        // the insertion point "x,y", X scale 1, Y scale 1 and rotation 0. The base
                        // drawing goes at the origin so the port coordinates in Declarations line
                        // up with it.
                        sw.WriteLine(@"Insert");
                        // The base file is taken from a folder named after the room controller
                        // plus the controller count and "C", so intNoOfController 2 reads from a
                        // folder ending in "-2C".
                        sw.WriteLine("\"" + strBlocksPath + "BaseFiles" + "\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C" + "\\" + strBaseFile + ".dwg\"");
                        sw.WriteLine(@"0,0");
                        sw.WriteLine(1);
                        sw.WriteLine(1);
                        sw.WriteLine(0);

                        
                       // Draw Switch Lines if More than 0 Switches are available
                        if (Declarations.SwitchType[k] != "0")
                        {
                            sw.WriteLine(@"Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches" + "\\" + "SwitchLine.dwg\"");
                            // The switch line starts at port SP1. The switches below hang from it
                            // at a fixed vertical offset.
                            sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            //Here Arrange the Switches - The Switch series is connected to Port SP1
                            for (int l = 0; l <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; l++)
                            {
                                sw.WriteLine(@"Insert");

                                // Only the combination of two controllers and exactly four
                                // switches uses the "-2C" block and dblSwitchGap_2C. Any other
                                // count, or a single controller, uses the plain block and
                                // dblSwitchGap.
                                if (Declarations.intNoOfController == 2 && Declarations.SwitchType[k] == "4") //Get ALC-4-2C Block insted of ALC-4
                                {
                                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches" + "\\" + Declarations.strSwitchType + "-2C.dwg\"");
                                    sw.WriteLine((Declarations.PtPortSP1[0] + (l * Declarations.dblSwitchGap_2C)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                else
                                {
                                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches" + "\\" + Declarations.strSwitchType + ".dwg\"");  
                                    sw.WriteLine((Declarations.PtPortSP1[0] + (l * Declarations.dblSwitchGap)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }

                        //Here Arrange NXSMPs - The NXSMP series is connected to Port SP1 if No Switch is Available - Otherwise to SP2
                        if (Declarations.strNxsmp[j] != "0")
                        {
                            // ipt is the NXSMP chain's origin port and lYDist is its drop below
                            // that port. The third element is set but only the first two are
                            // written to the script.
                            double[] ipt = new double[3]; 
                            double lYDist;
                            string strLink;
                            // With no switches, port SP1 is free and the chain starts there using
                            // the "-WOS" link and its own Y distance. Otherwise the switch line
                            // already occupies SP1, so the chain moves to SP2.
                            if (Declarations.SwitchType[k] == "0")
                            {
                                ipt[0] = Declarations.PtPortSP1[0];
                                ipt[1] = Declarations.PtPortSP1[1];
                                ipt[2] = 0;
                                lYDist = Declarations.dblNXSMPYDist_WOS;
                                strLink = "NXSMPLink-WOS";
                            }
                            else
                            {
                                ipt[0] = Declarations.PtPortSP2[0];
                                ipt[1] = Declarations.PtPortSP2[1];
                                ipt[2] = 0;
                                lYDist = Declarations.dblNXSMPYDist;
                                strLink = "NXSMPLink";
                            }

                            //Add Initial Link
                            sw.WriteLine(@"Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP" + "\\" + strLink + ".dwg\"");
                            // The link block sits exactly on the chosen port, and the NXSMP blocks
                            // below it are offset from the same point.
                            sw.WriteLine(ipt[0].ToString() + "," + ipt[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // Add NXSMPs 
                            for (int m = 0; m <= Convert.ToInt16(Declarations.strNxsmp[j]) - 1; m++)
                            {
                                sw.WriteLine(@"Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP" + "\\" + Declarations.strNXSMPType + ".dwg\"");
                                sw.WriteLine((ipt[0] + (m * Declarations.dblNXSMPGAP)).ToString() + "," + (ipt[1] - lYDist).ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }

                        //Draw Rised Fixture Module if More than 0 are available
                        if (Declarations.boolNXBTC)
                        {
                            sw.WriteLine(@"Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                            sw.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                        }

                        //Here Add Layout-1 Structures
                        sw.WriteLine(@"CTAB");
                        sw.WriteLine(@"Layout1");
                        sw.WriteLine(@"MSPACE");
                        sw.WriteLine(@"ZOOM");
                        sw.WriteLine(@"E");
                        sw.WriteLine(@"ZOOM");
                        sw.WriteLine(@"S");
                        
                        // Two controllers get a slightly smaller view scale (1.05xp) and
                        // annotation scale SR-S0. One controller gets 1.1xp and SR-S1. Each scale
                        // answer is followed by CANNOSCALE to set the annotation scale by name.
                        if (Declarations.intNoOfController == 2)
                        {
                            sw.WriteLine(@"1.05xp");
                            sw.WriteLine(@"CANNOSCALE");
                            sw.WriteLine(@"SR-S0");
                        }
                        else
                        {
                            sw.WriteLine(@"1.1xp");
                            sw.WriteLine(@"CANNOSCALE");
                            sw.WriteLine(@"SR-S1");
                        }

                        // Back to paper space so the title-block text below is placed on the
                        // sheet, not inside the viewport.
                        sw.WriteLine(@"PSPACE");

                        //ON the Detail Layer - if NXSMPs > 0
                        if (Declarations.strNxsmp[j] != "0")
                        {
                            sw.WriteLine(@"-LAYER");
                            sw.WriteLine(@"ON");
                            sw.WriteLine(@"Detail");
                            // The blank line ends the -LAYER command. Without it, the next command
                            // word would be read as another -LAYER option.
                            sw.WriteLine(@"");
                        }
                        
                        sw.WriteLine(@"-LAYER");
                        sw.WriteLine(@"ON");
                        sw.WriteLine(@"Lay_TitleBlock_Text");
                        sw.WriteLine(@"");
                        // CLAYER is set so the MTEXT objects below are created on the title-block
                        // text layer.
                        sw.WriteLine(@"SETVAR");
                        sw.WriteLine(@"CLAYER");
                        sw.WriteLine(@"Lay_TitleBlock_Text");
                        sw.WriteLine(@"ZOOM");
                        sw.WriteLine(@"E");
                        // OSNAPCOORD 1 makes typed coordinates take priority over running object
                        // snaps, so the MTEXT corners are used exactly as written instead of
                        // snapping to nearby geometry.
                        sw.WriteLine(@"SETVAR");
                        sw.WriteLine(@"OSNAPCOORD");
                        sw.WriteLine(@"1");
                        // MTEXT takes a first corner, then the W option with a width of 2.5 in
                        // place of a second corner. The text line follows, and a blank line ends
                        // the entry.
                        sw.WriteLine(@"MTEXT");
                        sw.WriteLine(@"13.55,1.12");
                        sw.WriteLine(@"W");
                        sw.WriteLine(@"2.5");

                        //Add Text - Room Controller Hierarchy
                        sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        sw.WriteLine(@"");

                        // This MTEXT also sets line spacing before the width: L opens the
                        // line-spacing option, A picks "at least", and 0.75X is the spacing
                        // factor.
                        sw.WriteLine(@"MTEXT");
                        sw.WriteLine(@"13.55,1");
                        sw.WriteLine(@"L");
                        sw.WriteLine(@"A");
                        sw.WriteLine(@"0.75X");
                        sw.WriteLine(@"W");
                        sw.WriteLine(@"2.5");
                        string output = StandardFunctions.SplitTitleText(strDrgTitle);

                        //Add Title Text for Mail Drawing - Modules of Drawing
                        sw.WriteLine("{\\H0.0720;\\FARIAL;" + output + "}");
                        sw.WriteLine(@"");
                        sw.WriteLine(@"MTEXT");
                        sw.WriteLine(@"15.6795,0.67");
                        sw.WriteLine(@"W");
                        sw.WriteLine(@"0.5");
                        // Each drawing is stamped with the time its script is written, not when
                        // the script is later run.
                        string strDate = System.DateTime.Now.ToString("MM/dd/yyyy");

                        //Add Date and Time - Date When the Drawing Has been Created
                        sw.WriteLine("{\\H0.0650;\\FARIAL;" + strDate + "}");
                        sw.WriteLine(@"");

                        // The current layer is set back to WIRING before the drawing is saved.
                        // Lay_VPLine is switched off because layers that are off are not plotted,
                        // which keeps it out of the PDF.
                        sw.WriteLine(@"SETVAR");
                        sw.WriteLine(@"CLAYER");
                        sw.WriteLine(@"WIRING");
                        sw.WriteLine(@"-LAYER");
                        sw.WriteLine(@"OFF");
                        sw.WriteLine(@"Lay_VPLine");
                        sw.WriteLine(@"");

                        //Plotting Commands Given Below
                        sw.WriteLine(@"-PLOT");
                        sw.WriteLine(@"y");
                        sw.WriteLine(@"Layout1");
                        sw.WriteLine(@"DWG To PDF.pc3");
                        sw.WriteLine(@"ANSI full bleed B (17.00 x 11.00 Inches)");
                        sw.WriteLine(@"m");
                        sw.WriteLine(@"l");
                        sw.WriteLine(@"n");
                        sw.WriteLine(@"e");
                        sw.WriteLine(@"f");
                        sw.WriteLine(@"C");
                        sw.WriteLine(@"y");
                        sw.WriteLine(@"monochrome.ctb");
                        sw.WriteLine(@"n");
                        sw.WriteLine(@"n");
                        sw.WriteLine(@"y");
                        sw.WriteLine(@"n");

                        // The PDF output file goes to the PDF folder worked out for this
                        // combination and takes the drawing file name.
                        sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgFileName + ".pdf" + "\"");
                        sw.WriteLine(@"y");
                        sw.WriteLine(@"y");

                        //Save the File
                        sw.WriteLine(@"SAVE");
                        // The drawing is saved under the same file name in the CAD folder, next to
                        // but separate from the PDF folder.
                        sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg" + "\"");

                        // The check happens while the script is written. If the .dwg already
                        // exists, SAVE will ask whether to replace it and the extra "Y" answers
                        // that. If it does not exist, a "Y" would be read as a command.
                        if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg"))
                        {
                            sw.WriteLine(@"Y");
                            sw.WriteLine(@"Quit");
                        }
                        else
                        {
                            sw.WriteLine(@"Quit");
                        }
                        // Closing flushes the buffered text. Until then the .scr on disk may be
                        // incomplete.
                        sw.Close();
                    }
                }                
            }
            else
            {
                // OMLO holds the module entries looped over below. How its entries are formed, and
                // which of the three flags is set, decides how each entry is parsed and which link
                // blocks are named.
                List<string> OMLO = new List<string>();
                bool boolOSOM = false;
                bool boolOSLO = false;
                bool boolOSOM_OSLO = false;
                string strLinkMod = "";

                //Create an List
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int j = 0; j <= Declarations.strOM.Count - 1; j++)
                    {
                        for (int k = 0; k <= Declarations.strLO.Count - 1; k++)
                        {
                            OMLO.Add(Declarations.strOM[j] + Declarations.strLO[k]); //First Number will be OSOM and second will be the OSLO
                        }
                    }
                    boolOSOM_OSLO = true;
                    strLinkMod = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OMLO now refers to the same list object as strOM, not a copy.
                    OMLO = Declarations.strOM;
                    boolOSOM = true;
                    strLinkMod = "OSOM";
                }
                else
                {
                    // This is reached when strOM is empty or starts with zero. If strLO is empty
                    // too, OMLO is empty and this branch writes no scripts, but the folder is
                    // still run at the end.
                    OMLO = Declarations.strLO;
                    boolOSLO = true;
                    strLinkMod = "OSLO";
                }

                // Nesting order is DS, then module entry, then switch count. An empty strDS or an
                // empty OMLO writes no scripts at all.
                for (int l = 0; l <= Declarations.strDS.Count - 1; l++)
                {
                    for (int m = 0; m <= OMLO.Count - 1; m++)
                    {
                        for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                        {
                            string strDrgTitle = "";
                            string strDrgFileName = "";
                            
                            //Create Save File Location with and without OSM and OLM
                            if (boolOSOM_OSLO == true)
                            {
                                // Each OMLO entry here is the OSOM count followed by the OSLO
                                // count, so it is split after the first character: "23" gives OSOM
                                // 2 and OSLO 3. This relies on every strOM entry being one
                                // character, because "12" joined with "3" would read as 1 and 23.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0, 1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0, 1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0, 1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0, 1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else if (boolOSOM == true)
                            {
                                // In OSOM-only mode the whole entry is the OSOM count and OSLO is
                                // passed as 0. The OSLO-only branch below swaps those two
                                // positions.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[k]));
                            }

                            #region "Create Script Files"

                            // As in the NXSMP branch, the script, the .pdf and the .dwg all take
                            // the file name.
                            StreamWriter sw = new StreamWriter(path + @"\" + strDrgFileName + ".scr");
                            sw.WriteLine(@"ATTREQ");
                            sw.WriteLine(0);
                            
                            sw.WriteLine(@"CTAB");
                            sw.WriteLine(@"MODEL");

                            sw.WriteLine(@"Insert");
                            sw.WriteLine("\"" + strBlocksPath + "BaseFiles" + "\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C" + "\\" + strBaseFile + ".dwg\"");
                            sw.WriteLine(@"0,0");
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // Draw Switch Lines if More than 0 Switches are available
                            if (Declarations.SwitchType[k] != "0")
                            {
                                //Here Arrange the Switches - The Switch series is connected to Port SP1 which is different in DS and other Modules
                                double[] ipt = new double[3]; 
                                string strSwLineVar;
                                double dblSwLine = 0.0;
                                // The comparisons are on text, so only an entry that is exactly
                                // "0" counts as absent. When neither a DS nor a module is drawn,
                                // SP1 is free for the switch line. Otherwise the link or DS block
                                // inserted below takes SP1, and the switches move to SP2 with the
                                // "-DS" switch line and its Y distance.
                                if (Declarations.strDS[l] == "0" && OMLO[m] == "0") //Just Switches - No DS and No Modules
                                {
                                    ipt[0] = Declarations.PtPortSP1[0];
                                    ipt[1] = Declarations.PtPortSP1[1];
                                    ipt[2] = 0;

                                    strSwLineVar = "SwitchLine";
                                    dblSwLine = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    ipt[0] = Declarations.PtPortSP2[0];
                                    ipt[1] = Declarations.PtPortSP2[1];
                                    ipt[2] = 0;

                                    strSwLineVar = "SwitchLine-DS";
                                    dblSwLine = Declarations.dblSwitchYDist_Ds;
                                }

                                sw.WriteLine(@"Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches" + "\\" + strSwLineVar + ".dwg\"");
                                sw.WriteLine(ipt[0].ToString() + "," + ipt[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                                
                                // Add Switches
                                for (int o = 0; o <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; o++)
                                {
                                    sw.WriteLine(@"Insert");

                                    if (Declarations.intNoOfController == 2 && Declarations.SwitchType[k] == "4") //Get ALC-4-2C Block insted of ALC-4
                                    {
                                        sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches" + "\\" + Declarations.strSwitchType + "-2C.dwg\"");

                                        sw.WriteLine((ipt[0] + (o * Declarations.dblSwitchGap_2C)).ToString() + "," + (ipt[1] - dblSwLine).ToString());
                                    }
                                    else
                                    {
                                        sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches" + "\\" + Declarations.strSwitchType + ".dwg\"");
                                        sw.WriteLine((ipt[0] + (o * Declarations.dblSwitchGap)).ToString() + "," + (ipt[1] - dblSwLine).ToString());
                                    }
                                    sw.WriteLine(1);
                                    sw.WriteLine(1);
                                    sw.WriteLine(0);
                                }
                            }

                            // Draw Initial Link - If there is No DS but if the Module is available
                            if (Declarations.strDS[l] == "0" && OMLO[m] != "0")
                            {
                                sw.WriteLine(@"Insert");
                                // The block name is built from the mode and the entry, for example
                                // "OSOM-2.dwg", or "OSOM-OL-23.dwg" in combined mode. It is read
                                // from the root of strBlocksFilePath, not a subfolder.
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strLinkMod + "-" + OMLO[m] + ".dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[l] != "0" && OMLO[m] == "0")
                            {
                                sw.WriteLine(@"Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\""); //Dont Change the Directory Here
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[l] != "0" && OMLO[m] != "0")
                            {
                                sw.WriteLine(@"Insert");
                                // Same naming with a "-DS" suffix, so strLinkMod "OSLO" and entry
                                // "3" read "OSLO-3-DS.dwg".
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strLinkMod + "-" + OMLO[m] + "-DS" + ".dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }

                            //Draw Rised Ligth Fixture Module if More than 0 are available
                            if (Declarations.boolNXBTC)
                            {
                                sw.WriteLine(@"Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                                sw.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                         
                            sw.WriteLine(@"CTAB");
                            sw.WriteLine(@"Layout1");
                            sw.WriteLine(@"MSPACE");
                            sw.WriteLine(@"ZOOM");
                            sw.WriteLine(@"E");
                         
                            // Don't Scale if both OSOM and OSLO Modules are present
                            if (boolOSOM_OSLO == false)
                            {
                                sw.WriteLine(@"ZOOM");
                                sw.WriteLine(@"S");

                                // The two-controller case is tested first and wins even for an
                                // empty drawing. Only a single-controller drawing with no DS, no
                                // module and no switches gets the larger 1.2xp view and SR-S3.
                                // Every other single-controller drawing gets 1.1xp and SR-S1.
                                if (Declarations.intNoOfController == 2)
                                {
                                    sw.WriteLine(@"1.05xp");
                                    sw.WriteLine(@"CANNOSCALE");
                                    sw.WriteLine(@"SR-S0");
                                }
                                else if (Declarations.strDS[l] == "0" && OMLO[m] == "0" && Declarations.SwitchType[k] == "0")
                                {
                                    sw.WriteLine(@"1.2xp");
                                    sw.WriteLine(@"CANNOSCALE");
                                    sw.WriteLine(@"SR-S3");
                                }
                                else
                                {
                                    sw.WriteLine(@"1.1xp");
                                    sw.WriteLine(@"CANNOSCALE");
                                    sw.WriteLine(@"SR-S1");
                                }
                                
                            }
                            
                            sw.WriteLine(@"PSPACE");
                         
                            // From here to the end, the layer, text, plot and save sequence is
                            // line for line the same as in the NXSMP layout, without the Detail
                            // layer step.
                            sw.WriteLine(@"-LAYER");
                            sw.WriteLine(@"ON");
                            sw.WriteLine(@"Lay_TitleBlock_Text");
                            sw.WriteLine(@"");
                            sw.WriteLine(@"SETVAR");
                            sw.WriteLine(@"CLAYER");
                            sw.WriteLine(@"Lay_TitleBlock_Text");
                            sw.WriteLine(@"ZOOM");
                            sw.WriteLine(@"E");
                            sw.WriteLine(@"SETVAR");
                            sw.WriteLine(@"OSNAPCOORD");
                            sw.WriteLine(@"1");
                            sw.WriteLine(@"MTEXT");
                            sw.WriteLine(@"13.55,1.12");
                            sw.WriteLine(@"W");
                            sw.WriteLine(@"2.5");

                            //Add Text - Room Controller Hierarchy
                            sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            sw.WriteLine(@"");

                            sw.WriteLine(@"MTEXT");
                            sw.WriteLine(@"13.55,1");
                            sw.WriteLine(@"L");
                            sw.WriteLine(@"A");
                            sw.WriteLine(@"0.75X");
                            sw.WriteLine(@"W");
                            sw.WriteLine(@"2.5");
                            // The title comes from the DS, OSOM and OSLO counts passed to
                            // GetDrgTitle above, not from the NXSMP count, which is always 0 in
                            // this branch.
                            string output = StandardFunctions.SplitTitleText(strDrgTitle);

                            //Add Title Text for Mail Drawing - Modules of Drawing
                            sw.WriteLine("{\\H0.0720;\\FARIAL;" + output + "}");
                            sw.WriteLine(@"");
                            sw.WriteLine(@"MTEXT");
                            sw.WriteLine(@"15.6795,0.67");
                            sw.WriteLine(@"W");
                            sw.WriteLine(@"0.5");
                            string strDate = System.DateTime.Now.ToString("MM/dd/yyyy");

                            //Add Date and Time - Date When the Drawing Has been Created
                            sw.WriteLine("{\\H0.0650;\\FARIAL;" + strDate + "}");
                            sw.WriteLine(@"");

                            sw.WriteLine(@"SETVAR");
                            sw.WriteLine(@"CLAYER");
                            sw.WriteLine(@"WIRING");
                            sw.WriteLine(@"-LAYER");
                            sw.WriteLine(@"OFF");
                            sw.WriteLine(@"Lay_VPLine");
                            sw.WriteLine(@"");
                            // The plot answers must stay identical to the NXSMP layout's sequence,
                            // because both are fed to the same -PLOT prompts.
                            sw.WriteLine(@"-PLOT");
                            sw.WriteLine(@"y");
                            sw.WriteLine(@"Layout1");
                            sw.WriteLine(@"DWG To PDF.pc3");
                            sw.WriteLine(@"ANSI full bleed B (17.00 x 11.00 Inches)");
                            sw.WriteLine(@"m");
                            sw.WriteLine(@"l");
                            sw.WriteLine(@"n");
                            sw.WriteLine(@"e");
                            sw.WriteLine(@"f");
                            sw.WriteLine(@"C");
                            sw.WriteLine(@"y");
                            sw.WriteLine(@"monochrome.ctb");
                            sw.WriteLine(@"n");
                            sw.WriteLine(@"n");
                            sw.WriteLine(@"y");
                            sw.WriteLine(@"n");
                            sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgFileName + ".pdf" + "\"");
                            sw.WriteLine(@"y");
                            sw.WriteLine(@"y");
                            sw.WriteLine(@"SAVE");
                            sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg" + "\"");
                            // As before, the extra "Y" is written only when a .dwg of this name
                            // already exists at the time the script is generated.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg"))
                            {
                                sw.WriteLine(@"Y");
                                sw.WriteLine(@"Quit");
                            }
                            else
                            {
                                sw.WriteLine(@"Quit");
                            }
                            sw.Close();
                            #endregion
                        }
                    }
                }
            }
            // Called once after both branches, with the folder that holds every script written
            // above. All writers are closed by this point, so each script is complete on disk. In
            // the else branch this call still happens even when no script was written.
            StandardFunctions.Create_Drawings_From_Script(path);
            #endregion 
        }

    }
}
