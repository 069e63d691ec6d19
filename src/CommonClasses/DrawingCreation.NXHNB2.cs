/*
 * Writes one AutoCAD script (.scr) for each combination of configured option counts into a Scripts
 * folder under the save path, then passes that folder to Create_Drawings_From_Script to make the
 * drawings. When NXSMP counts are configured, the combinations are NXSMP entry by switch entry.
 * Otherwise they are DS entry by OM/LO entry by switch entry, where OM and LO are either paired or
 * one of them is used alone. Every script inserts the controller base drawing and option blocks at
 * port points read from Declarations, sets the layout view and annotation scale, writes
 * title-block text, plots to PDF and saves a DWG. The static fields Declarations.strSave_path_cad
 * and strSave_path_pdf are overwritten for each combination just before that script's text refers
 * to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        #region 2RDs
        /// <summary>
        /// Every option list in Declarations holds strings that are turned into counts with
        /// Convert.ToInt16, so a non-numeric entry throws a FormatException and stops the run after
        /// the earlier scripts have already been written. The scripts are only text; nothing is
        /// drawn until the final call runs them.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_NXHNB2_1C()
        {
            string strBlocksLocation = Declarations.strBlocksFilePath;
            // The base drawing name is fetched once and reused in the first INSERT of every
            // script, so every drawing made by this call starts from the same base file.
            string strBaseDrgFileName = StandardFunctions.GetBaseFileDet();
            string strScriptpaths = "Scripts";
            // The script folder is passed to DeleteFilesFromFolder before any script is written,
            // and Directory.CreateDirectory does nothing if the folder already exists.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strScriptpaths);
            Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strScriptpaths);
            string strActualPath = Declarations.strSaveFilePath + "\\" + strScriptpaths;
            // A non-empty NXSMP list takes this path and the OM, LO and DS lists are then ignored;
            // only an empty NXSMP list reaches the OM/LO/DS path.
            if (Declarations.strNxsmp.Count > 0)
            {
                // One script is written per pair of NXSMP entry and switch entry, so 2 NXSMP
                // entries and 3 switch entries give 6 scripts.
                for (int j = 0; j <= Declarations.strNxsmp.Count - 1; j++)
                {
                    for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                    {
                        // A first argument of true selects the NXSMP form. A second argument of
                        // true gives the CAD folder and false gives the PDF folder. The remaining
                        // slots carry the NXSMP, DS, OM, LO and switch counts, with DS, OM and LO
                        // passed as 0 here. The -PLOT and SAVE lines later in this same script
                        // read these fields.
                        Declarations.strSave_path_cad
                        = StandardFunctions.GetSaveFolderLocation(true, true,
                        Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0,
                        Convert.ToInt16(Declarations.SwitchType[k]));
                        Declarations.strSave_path_pdf
                        = StandardFunctions.GetSaveFolderLocation(true, false,
                        Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0,
                        Convert.ToInt16(Declarations.SwitchType[k]));
                        // GetDrgTitle with false yields the title text placed in the title block;
                        // with true it yields the name used for the .scr, .pdf and .dwg files.
                        string strDrgContent = StandardFunctions.GetDrgTitle(false, true,
                        Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0,
                        Convert.ToInt16(Declarations.SwitchType[k]));
                        string strDrgName = StandardFunctions.GetDrgTitle(true, true,
                        Convert.ToInt16(Declarations.strNxsmp[j]), 0, 0, 0,
                        Convert.ToInt16(Declarations.SwitchType[k]));

                        // StreamWriter replaces any existing file at this path, so two
                        // combinations that GetDrgTitle maps to the same name leave only the later
                        // script.
                        StreamWriter scr_file = new StreamWriter(strActualPath + "\\" + strDrgName + ".scr");
                        // ATTREQ 0 stops INSERT from prompting for block attribute values, which
                        // would otherwise consume the following script lines as answers. CTAB
                        // MODEL makes the inserts go into model space.
                        scr_file.WriteLine("ATTREQ");
                        scr_file.WriteLine(0);
                        scr_file.WriteLine("CTAB");
                        scr_file.WriteLine("MODEL");
                        // INSERT is answered by block path, insertion point, X scale, Y scale and
                        // rotation, so every insert in this script is written as these five lines
                        // after the command. The base drawing goes at the origin at scale 1 with
                        // no rotation.
                        scr_file.WriteLine("Insert");
                        // The base file is found by controller name and controller count, so a
                        // count of 2 selects the folder ending in -2C. The path is quoted because
                        // it can contain spaces.
                        scr_file.WriteLine("\"" + strBlocksLocation + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseDrgFileName + ".dwg\"");
                        scr_file.WriteLine("0,0");
                        scr_file.WriteLine(1);
                        scr_file.WriteLine(1);
                        scr_file.WriteLine(0);
                        // Switch entries are compared as strings, so only exactly "0" means no
                        // switches; any other value is converted and used as the number of switch
                        // blocks.
                        if (Declarations.SwitchType[k] != "0")
                        {
                            scr_file.WriteLine("Insert");
                            scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg\"");
                            // In this path the switch line always takes port point SP1, which is
                            // why the NXSMP link below uses SP2 whenever switches are present.
                            scr_file.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(0);
                            // One switch block is inserted per count, so "3" runs h = 0, 1, 2.
                            for (int h = 0; h <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; h++)
                            {
                                scr_file.WriteLine("Insert");
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                // The switch blocks form a row below SP1: x advances by
                                // dblSwitchGap per block, and y is SP1's y less dblSwitchYDist.
                                // With SP1 at (10,5), a gap of 0.5 and a drop of 1, three switches
                                // land at (10,4), (10.5,4) and (11,4).
                                scr_file.WriteLine((Declarations.PtPortSP1[0] + h * Declarations.dblSwitchGap).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                            }
                        }
                        // An NXSMP entry of "0" still yields a drawing, only without the NXSMP
                        // link and blocks, and without turning on the Detail layer.
                        if (Declarations.strNxsmp[j] != "0")
                        {
                            double[] ptDir = new double[3];
                            double dblYDist;
                            string dirName;
                            // Without switches SP1 is free, so the link uses SP1 with the
                            // NXSMPLink-WOS block and the WOS drop distance.
                            if (Declarations.SwitchType[k] == "0")
                            {
                                ptDir[0] = Declarations.PtPortSP1[0];
                                ptDir[1] = Declarations.PtPortSP1[1];
                                ptDir[2] = 0;
                                dblYDist = Declarations.dblNXSMPYDist_WOS;
                                dirName = "NXSMPLink-WOS";
                            }
                            else
                            {
                                // With switches the link moves to SP2 and uses the plain NXSMPLink
                                // block with dblNXSMPYDist.
                                ptDir[0] = Declarations.PtPortSP2[0];
                                ptDir[1] = Declarations.PtPortSP2[1];
                                ptDir[2] = 0;
                                dblYDist = Declarations.dblNXSMPYDist;
                                dirName = "NXSMPLink";
                            }
                            scr_file.WriteLine("Insert");
                            scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + dirName + ".dwg\"");
                            scr_file.WriteLine(ptDir[0].ToString() + "," + ptDir[1].ToString());
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(0);
                            // NXSMP blocks are laid out like the switches: one per count, stepping
                            // right by dblNXSMPGAP from the link point and sitting dblYDist below
                            // it.
                            for (int h = 0; h <= Convert.ToInt16(Declarations.strNxsmp[j]) - 1; h++)
                            {
                                scr_file.WriteLine("Insert");
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                                scr_file.WriteLine((ptDir[0] + h * Declarations.dblNXSMPGAP).ToString() + "," + (ptDir[1] - dblYDist).ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                            }
                        }

                        // The NXBTC block does not depend on the loop values; when the flag is set
                        // it goes at port point FX1 in every script.
                        if (Declarations.boolNXBTC)
                        {
                            //insert NXBTC
                            scr_file.WriteLine("Insert");
                            scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                            scr_file.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(0);
                        }
                        //layout command set span of window
                        scr_file.WriteLine("CTAB");
                        scr_file.WriteLine("Layout1");
                        scr_file.WriteLine("MSPACE");
                        // ZOOM Extents inside the Layout1 viewport first frames all inserted
                        // geometry. ZOOM Scale then sets the viewport scale relative to paper
                        // space through the xp suffix.
                        scr_file.WriteLine("ZOOM");
                        scr_file.WriteLine("E");
                        scr_file.WriteLine("ZOOM");
                        scr_file.WriteLine("S");
                        // In this path the viewport and annotation scales depend only on
                        // controller count: 2 controllers give 1.05xp with SR-S0, and any other
                        // count gives 1.2xp with SR-S3.
                        if (Declarations.intNoOfController == 2)
                        {
                            scr_file.WriteLine("1.05xp");
                            scr_file.WriteLine("CANNOSCALE");
                            scr_file.WriteLine("SR-S0");
                        }
                        else
                        {
                            scr_file.WriteLine("1.2xp");
                            scr_file.WriteLine("CANNOSCALE");
                            scr_file.WriteLine("SR-S3");
                        }
                        // PSPACE leaves the viewport, so the layer changes and text that follow go
                        // into paper space on the layout.
                        scr_file.WriteLine("PSPACE");

                        //Overlay Layers                
                        if (Declarations.strNxsmp[j] != "0")
                        {
                            // -LAYER keeps prompting for more options until it gets an empty line,
                            // so the blank WriteLine after the layer name ends the command; the
                            // same pattern closes each -LAYER below.
                            scr_file.WriteLine("-LAYER");
                            scr_file.WriteLine("ON");
                            scr_file.WriteLine("Detail");
                            scr_file.WriteLine("");
                        }

                        //text function for notes for plotting
                        scr_file.WriteLine("-LAYER");
                        scr_file.WriteLine("ON");
                        scr_file.WriteLine("Lay_TitleBlock_Text");
                        scr_file.WriteLine("");

                        //switch to text layer and set variables for mtext
                        scr_file.WriteLine("SETVAR");
                        // Setting CLAYER puts the MTEXT that follows on the title-block text
                        // layer. OSNAPCOORD 1 makes typed coordinates take priority over running
                        // object snaps, so the fixed text points below are not pulled onto nearby
                        // geometry.
                        scr_file.WriteLine("CLAYER");
                        scr_file.WriteLine("Lay_TitleBlock_Text");
                        scr_file.WriteLine("ZOOM");
                        scr_file.WriteLine("E");
                        scr_file.WriteLine("SETVAR");
                        scr_file.WriteLine("OSNAPCOORD");
                        scr_file.WriteLine("1");

                        //add as many as needed like this for the notes
                        scr_file.WriteLine("MTEXT");
                        // Each MTEXT gets an insertion corner, then W and a width for the box,
                        // then the text, then an empty line to finish. The coordinates are fixed
                        // paper-space positions in the title block.
                        scr_file.WriteLine("13.55,1.12");
                        scr_file.WriteLine("W");
                        scr_file.WriteLine("2.5");
                        // The braces hold inline MTEXT codes: \L underlines, \H sets a text height
                        // of 0.065 and \F switches to Arial. The visible text is NETWORKED
                        // followed by the controller name.
                        scr_file.WriteLine("{\\" + "L" + "\\" + "H0.0650;\\" + "FARIAL;" + "NETWORKED " + Declarations.strRoomController1 + "}");
                        scr_file.WriteLine("");

                        scr_file.WriteLine("MTEXT");
                        // The L, A and 0.75X answers set line spacing to at least 0.75 times
                        // single before the box width is given.
                        scr_file.WriteLine("13.55,1");
                        scr_file.WriteLine("L");
                        scr_file.WriteLine("A");
                        scr_file.WriteLine("0.75X");
                        scr_file.WriteLine("W");
                        scr_file.WriteLine("2.5");
                        // The title content from GetDrgTitle passes through SplitTitleText before
                        // it is wrapped in codes for Arial at height 0.072.
                        string strDrgContentNew = StandardFunctions.SplitTitleText(strDrgContent);
                        scr_file.WriteLine("{\\" + "H0.0720;\\" + "FARIAL;" + strDrgContentNew + "}");
                        scr_file.WriteLine("");

                        //add date
                        scr_file.WriteLine("MTEXT");
                        scr_file.WriteLine("15.6795,0.67");
                        scr_file.WriteLine("W");
                        scr_file.WriteLine("0.5");
                        // The date is taken when the script is written, not when AutoCAD runs it.
                        // In a .NET custom format the / is replaced by the current culture's date
                        // separator.
                        string strDate = DateTime.Now.ToString("MM/dd/yyyy");
                        scr_file.WriteLine("{\\" + "H0.0650;\\" + "FARIAL;" + strDate + "}");
                        scr_file.WriteLine("");

                        //switch to wiring layer and turn off viewport line layer
                        scr_file.WriteLine("SETVAR");
                        scr_file.WriteLine("CLAYER");
                        // Drawing returns to the WIRING layer after the text, and the viewport
                        // border layer Lay_VPLine is switched off before plotting.
                        scr_file.WriteLine("WIRING");
                        scr_file.WriteLine("-LAYER");
                        scr_file.WriteLine("OFF");
                        scr_file.WriteLine("Lay_VPLine");
                        scr_file.WriteLine("");
                        // -PLOT asks its questions in a fixed order, and each following line
                        // answers one prompt in sequence: layout, the DWG To PDF.pc3 device, the
                        // ANSI B sheet, the monochrome.ctb style table and the output file among
                        // them. Adding or dropping a line shifts every later answer.
                        scr_file.WriteLine("-PLOT");
                        scr_file.WriteLine("y");
                        scr_file.WriteLine("Layout1");
                        scr_file.WriteLine("DWG To PDF.pc3");
                        scr_file.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                        scr_file.WriteLine("m");
                        scr_file.WriteLine("l");
                        scr_file.WriteLine("n");
                        scr_file.WriteLine("e");
                        scr_file.WriteLine("f");
                        scr_file.WriteLine("C");
                        scr_file.WriteLine("y");
                        scr_file.WriteLine("monochrome.ctb");
                        scr_file.WriteLine("n");
                        scr_file.WriteLine("n");
                        scr_file.WriteLine("y");
                        scr_file.WriteLine("n");
                        // The PDF goes to the PDF folder set for this combination and is named
                        // after the drawing.
                        scr_file.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgName + ".pdf\"");
                        scr_file.WriteLine("y");
                        scr_file.WriteLine("y");
                        // SAVE writes the current drawing as a DWG to the CAD folder under the
                        // same name as the PDF.
                        scr_file.WriteLine("SAVE");
                        scr_file.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg\"");
                        // SAVE asks to replace a file that already exists, and the Y answers that
                        // prompt; with no file there is no prompt, so only Quit follows. The check
                        // happens when the script is written, not when it runs.
                        if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg"))
                        {
                            scr_file.WriteLine("Y");
                            scr_file.WriteLine("Quit");
                        }
                        else
                        { scr_file.WriteLine("Quit"); }
                        // Close flushes the text and releases the script file before the next
                        // combination opens its own.
                        scr_file.Close();
                    }
                }
            }
            else
            {
                // In this path each drawing is defined by a DS entry, an OMLO entry and a switch
                // entry. The three flags record which form OMLO holds, and strOS is the matching
                // block-name prefix.
                List<string> OMLO = new List<string>();
                bool boolOSOM, boolOSLO, combineOSOMOSLO;
                boolOSOM = boolOSLO = combineOSOMOSLO = false;
                string strOS = "";
                // OM and LO are paired only when both lists are non-empty and both first entries
                // convert to more than 0; only the first entry of each list is tested.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0
                    && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int j = 0; j <= Declarations.strOM.Count - 1; j++)
                    {
                        for (int i = 0; i <= Declarations.strLO.Count - 1; i++)
                        {
                            // Each pair is stored as OM text followed by LO text, so OM ["1","2"]
                            // with LO ["1","3"] gives "11", "13", "21", "23".
                            OMLO.Add(Declarations.strOM[j] + Declarations.strLO[i]);
                        }
                    }
                    combineOSOMOSLO = true;
                    strOS = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // The list is shared, not copied. Nothing in this method adds to OMLO
                    // after this point.
                    OMLO = Declarations.strOM;
                    // OM alone is chosen when its first entry exceeds 0, and LO is then not looked
                    // at.
                    boolOSOM = true;
                    strOS = "OSOM";
                }
                else
                {
                    // LO is the fallback whatever it holds. If LO is empty, OMLO has no entries,
                    // no script is written, and the runner is still called on the cleared folder.
                    OMLO = Declarations.strLO;
                    boolOSLO = true;
                    strOS = "OSLO";
                }
                // The number of scripts is DS entries × OMLO entries × switch entries, so 2 × 4 ×
                // 3 gives 24.
                for (int d = 0; d <= Declarations.strDS.Count - 1; d++)
                {
                    for (int m = 0; m <= OMLO.Count - 1; m++)
                    {
                        for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                        {
                            string strDrgContent = "";
                            string strDrgName = "";
                            // In paired mode the OMLO text is split back into counts: the first
                            // character becomes the OM value and the rest the LO value, so "213"
                            // gives OM 2 and LO 13.
                            if (combineOSOMOSLO)
                            {
                                // A first argument of false selects the DS/OM/LO form, with the
                                // NXSMP slot passed as 0.
                                Declarations.strSave_path_cad
                                    = StandardFunctions.GetSaveFolderLocation(false, true,
                                    0, Convert.ToInt16(Declarations.strDS[d]),
                                    Convert.ToInt16(OMLO[m].Substring(0, 1)),
                                    Convert.ToInt16(OMLO[m].Substring(1)),
                                    Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf
                                    = StandardFunctions.GetSaveFolderLocation(false, false,
                                    0, Convert.ToInt16(Declarations.strDS[d]),
                                    Convert.ToInt16(OMLO[m].Substring(0, 1)),
                                    Convert.ToInt16(OMLO[m].Substring(1)),
                                    Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgContent
                                = StandardFunctions.GetDrgTitle(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]),
                                Convert.ToInt16(OMLO[m].Substring(0, 1)),
                                Convert.ToInt16(OMLO[m].Substring(1)),
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgName
                                = StandardFunctions.GetDrgTitle(true, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]),
                                Convert.ToInt16(OMLO[m].Substring(0, 1)),
                                Convert.ToInt16(OMLO[m].Substring(1)),
                                Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else if (boolOSOM)
                            {
                                // OM alone fills the OM slot and passes 0 for LO.
                                Declarations.strSave_path_cad
                                = StandardFunctions.GetSaveFolderLocation(false, true, 0,
                                Convert.ToInt16(Declarations.strDS[d]), Convert.ToInt16(OMLO[m]), 0,
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf
                                = StandardFunctions.GetSaveFolderLocation(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]), Convert.ToInt16(OMLO[m]), 0,
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgContent
                                = StandardFunctions.GetDrgTitle(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]),
                                Convert.ToInt16(OMLO[m]), 0,
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgName
                                = StandardFunctions.GetDrgTitle(true, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]),
                                Convert.ToInt16(OMLO[m]), 0,
                                Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else
                            {
                                // LO alone fills the LO slot and passes 0 for OM.
                                Declarations.strSave_path_cad
                                = StandardFunctions.GetSaveFolderLocation(false, true, 0,
                                Convert.ToInt16(Declarations.strDS[d]), 0, Convert.ToInt16(OMLO[m]),
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf
                                = StandardFunctions.GetSaveFolderLocation(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]), 0, Convert.ToInt16(OMLO[m]),
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgContent = StandardFunctions.GetDrgTitle(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]), 0, Convert.ToInt16(OMLO[m]),
                                Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgName = StandardFunctions.GetDrgTitle(true, false, 0,
                                Convert.ToInt16(Declarations.strDS[d]), 0, Convert.ToInt16(OMLO[m]),
                                Convert.ToInt16(Declarations.SwitchType[k]));
                            }

                            // The script opening and the base-drawing insert are written the same
                            // way as in the NXSMP path.
                            StreamWriter scr_file = new StreamWriter(strActualPath + "\\" + strDrgName + ".scr");
                            scr_file.WriteLine("ATTREQ");
                            scr_file.WriteLine(0);
                            scr_file.WriteLine("CTAB");
                            scr_file.WriteLine("MODEL");
                            scr_file.WriteLine("Insert");
                            scr_file.WriteLine("\"" + strBlocksLocation + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseDrgFileName + ".dwg\"");
                            scr_file.WriteLine("0,0");
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(1);
                            scr_file.WriteLine(0);
                            // Only a switch entry other than "0" adds the switch line and switch
                            // blocks.
                            if (Declarations.SwitchType[k] != "0")
                            {
                                double[] ptDir = new double[3];
                                string dirName = "";
                                double dblSwitchYDist = 0;
                                // Both tests compare strings. The plain switch line at SP1 is used
                                // only when the DS and OMLO entries are exactly "0". Any other
                                // value, including a paired entry such as "11", moves it to SP2
                                // with the SwitchLine-DS block and dblSwitchYDist_Ds.
                                if (Declarations.strDS[d] == "0" && OMLO[m] == "0")
                                {
                                    ptDir[0] = Declarations.PtPortSP1[0];
                                    ptDir[1] = Declarations.PtPortSP1[1];
                                    ptDir[2] = 0;
                                    dirName = "SwitchLine";
                                    dblSwitchYDist = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    ptDir[0] = Declarations.PtPortSP2[0];
                                    ptDir[1] = Declarations.PtPortSP2[1];
                                    ptDir[2] = 0;
                                    dirName = "SwitchLine-DS"; ;
                                    dblSwitchYDist = Declarations.dblSwitchYDist_Ds;
                                }
                                scr_file.WriteLine("Insert");
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + dirName + ".dwg\"");
                                scr_file.WriteLine(ptDir[0].ToString() + "," + ptDir[1].ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                                // Switch blocks step right by dblSwitchGap from the chosen point
                                // and sit the chosen drop below it, which is the DS distance when
                                // SP2 is used.
                                for (int h = 0; h <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; h++)
                                {
                                    scr_file.WriteLine("Insert");
                                    scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                    scr_file.WriteLine((ptDir[0] + h * Declarations.dblSwitchGap).ToString() + "," + (ptDir[1] - dblSwitchYDist).ToString());
                                    scr_file.WriteLine(1);
                                    scr_file.WriteLine(1);
                                    scr_file.WriteLine(0);
                                }
                            }
                            // At most one of these three blocks is inserted at SP1, chosen by
                            // which of DS and OMLO is not "0". When both are "0" none is inserted,
                            // and the drawing holds only the base, switches and NXBTC.
                            if (Declarations.strDS[d] == "0" && OMLO[m] != "0")
                            {
                                //insert OSLNXFR-x 
                                scr_file.WriteLine("Insert");
                                // The block name joins the prefix and the entry, so strOS "OSOM"
                                // with entry "2" gives OSOM-2.dwg, and paired mode with "13" gives
                                // OSOM-OL-13.dwg.
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + strOS + "-" + OMLO[m] + ".dwg\"");
                                scr_file.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                            }
                            else if (Declarations.strDS[d] != "0" && OMLO[m] == "0")
                            {
                                //insert DS
                                scr_file.WriteLine("Insert");
                                // A DS entry with no OM/LO uses the single DS block, whose name
                                // does not depend on the DS count.
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");
                                scr_file.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                            }
                            else if (Declarations.strDS[d] != "0" && OMLO[m] != "0")
                            {
                                //insert OSLNXFR-x-DS
                                scr_file.WriteLine("Insert");
                                // With both present the -DS variant is used, so strOS "OSLO" with
                                // entry "1" gives OSLO-1-DS.dwg.
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + strOS + "-" + OMLO[m] + "-DS.dwg\"");
                                scr_file.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                            }

                            // As in the NXSMP path, NXBTC depends only on the flag and goes at
                            // FX1.
                            if (Declarations.boolNXBTC)
                            {
                                //insert NXBTC
                                scr_file.WriteLine("Insert");
                                scr_file.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                                scr_file.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(1);
                                scr_file.WriteLine(0);
                            }

                            //layout comman set span of window
                            scr_file.WriteLine("CTAB");
                            scr_file.WriteLine("Layout1");
                            scr_file.WriteLine("MSPACE");
                            scr_file.WriteLine("ZOOM");
                            scr_file.WriteLine("E");
                            scr_file.WriteLine("ZOOM");
                            scr_file.WriteLine("S");
                            // Two controllers give 1.05xp with SR-S0. With any other count, paired
                            // OM/LO also gets that scale, a DS other than "0" with OMLO exactly
                            // "3" gets 1.15xp with SR-S2, and every other case gets 1.2xp with
                            // SR-S3.
                            if (Declarations.intNoOfController == 2)
                            {
                                scr_file.WriteLine("1.05xp");
                                scr_file.WriteLine("CANNOSCALE");
                                scr_file.WriteLine("SR-S0");
                            }
                            else
                            {
                                if (combineOSOMOSLO)
                                {
                                    scr_file.WriteLine("1.05xp");
                                    scr_file.WriteLine("CANNOSCALE");
                                    scr_file.WriteLine("SR-S0");
                                }
                                else if (Declarations.strDS[d] != "0" && OMLO[m] == "3")
                                {
                                    // The "3" test is a string match, so it applies only to a
                                    // single OM or LO count of 3. A paired entry never reaches it,
                                    // because the branch above takes paired mode first.
                                    scr_file.WriteLine("1.15xp");
                                    scr_file.WriteLine("CANNOSCALE");
                                    scr_file.WriteLine("SR-S2");
                                }
                                else
                                {
                                    scr_file.WriteLine("1.2xp");
                                    scr_file.WriteLine("CANNOSCALE");
                                    scr_file.WriteLine("SR-S3");
                                }

                            }
                            // From here the script matches the NXSMP path, except that no Detail
                            // layer is turned on.
                            scr_file.WriteLine("PSPACE");
                            //text function for notes for plotting
                            scr_file.WriteLine("-LAYER");
                            scr_file.WriteLine("ON");
                            scr_file.WriteLine("Lay_TitleBlock_Text");
                            scr_file.WriteLine("");
                            //switch to text layer and set variables for mtext
                            scr_file.WriteLine("SETVAR");
                            scr_file.WriteLine("CLAYER");
                            scr_file.WriteLine("Lay_TitleBlock_Text");
                            scr_file.WriteLine("ZOOM");
                            scr_file.WriteLine("E");
                            scr_file.WriteLine("SETVAR");
                            scr_file.WriteLine("OSNAPCOORD");
                            scr_file.WriteLine("1");
                            //add as many as needed like this for the notes
                            scr_file.WriteLine("MTEXT");
                            scr_file.WriteLine("13.55,1.12");
                            scr_file.WriteLine("W");
                            scr_file.WriteLine("2.5");
                            scr_file.WriteLine("{\\" + "L" + "\\" + "H0.0650;\\" + "FARIAL;" + "NETWORKED " + Declarations.strRoomController1 + "}");
                            scr_file.WriteLine("");

                            scr_file.WriteLine("MTEXT");
                            scr_file.WriteLine("13.55,1");
                            scr_file.WriteLine("L");
                            scr_file.WriteLine("A");
                            scr_file.WriteLine("0.75X");
                            scr_file.WriteLine("W");
                            scr_file.WriteLine("2.5");
                            // As in the NXSMP path, the title content is split by SplitTitleText
                            // before it is placed in the second text block.
                            string strDrgContentNew = StandardFunctions.SplitTitleText(strDrgContent);
                            scr_file.WriteLine("{\\" + "H0.0720;\\" + "FARIAL;" + strDrgContentNew + "}");
                            scr_file.WriteLine("");

                            //add date
                            scr_file.WriteLine("MTEXT");
                            scr_file.WriteLine("15.6795,0.67");
                            scr_file.WriteLine("W");
                            scr_file.WriteLine("0.5");
                            // As above, the date is fixed when the script is written.
                            string strDate = DateTime.Now.ToString("MM/dd/yyyy");
                            scr_file.WriteLine("{\\" + "H0.0650;\\" + "FARIAL;" + strDate + "}");
                            scr_file.WriteLine("");

                            //switch to wiring layer and turn off viewport line layer
                            scr_file.WriteLine("SETVAR");
                            scr_file.WriteLine("CLAYER");
                            scr_file.WriteLine("WIRING");
                            scr_file.WriteLine("-LAYER");
                            scr_file.WriteLine("OFF");
                            scr_file.WriteLine("Lay_VPLine");
                            scr_file.WriteLine("");
                            scr_file.WriteLine("-PLOT");
                            scr_file.WriteLine("y");
                            scr_file.WriteLine("Layout1");
                            scr_file.WriteLine("DWG To PDF.pc3");
                            scr_file.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            scr_file.WriteLine("m");
                            scr_file.WriteLine("l");
                            scr_file.WriteLine("n");
                            scr_file.WriteLine("e");
                            scr_file.WriteLine("f");
                            scr_file.WriteLine("C");
                            scr_file.WriteLine("y");
                            scr_file.WriteLine("monochrome.ctb");
                            scr_file.WriteLine("n");
                            scr_file.WriteLine("n");
                            scr_file.WriteLine("y");
                            scr_file.WriteLine("n");
                            scr_file.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgName + ".pdf\"");
                            scr_file.WriteLine("y");
                            scr_file.WriteLine("y");
                            scr_file.WriteLine("SAVE");
                            scr_file.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg\"");
                            // The same write-time existence check decides whether SAVE gets the Y
                            // answer before Quit.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg"))
                            {
                                scr_file.WriteLine("Y");
                                scr_file.WriteLine("Quit");
                            }
                            else
                            { scr_file.WriteLine("Quit"); }
                            // Each script is closed before the loops move to the next combination.
                            scr_file.Close();

                        }
                    }
                }
            }
            // Runs once, after all loops have closed their scripts, and is given only the folder
            // path; it is called even when no script was written.
            StandardFunctions.Create_Drawings_From_Script(strActualPath);
        }
        #endregion
    }
}
