/*
 * Generates AutoCAD command scripts, one .scr file for each combination of option values read from
 * Declarations, then passes the script folder to StandardFunctions.Create_Drawings_From_Script.
 * When Declarations.strNxsmp has entries, it loops over NXSMP values and switch types. Otherwise
 * it builds a list from the OM and LO values and loops over DS entries, that list and switch
 * types. Each script answers AutoCAD prompts line by line: it inserts a base drawing and option
 * blocks in model space, zooms and sets an annotation scale in Layout1, writes title block text,
 * plots Layout1 to PDF and saves a DWG. Save folders and titles come from StandardFunctions. The
 * folders are stored in the shared Declarations.strSave_path_cad and strSave_path_pdf fields at
 * the start of each iteration, and that iteration's plot and save lines read them back.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        public void Create_Drg_Script_NXFRCX_2RD_1RD_ALCR1277_1C()
        {
            var strBlocksFolderPath = Declarations.strBlocksFilePath;
            // The base drawing name is looked up once and reused in every script's first Insert,
            // so all variants produced by one call share the same base file.
            var strBaseFile = StandardFunctions.GetBaseFileDet();
            var strScriptFilesFolderPath = "Scripts";
            // The script folder sits under Declarations.strSaveFilePath and is passed to
            // DeleteFilesFromFolder before any script is written. Directory.CreateDirectory does
            // nothing if the folder already exists and creates it otherwise, so the StreamWriter
            // calls below always have a target folder.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + @"\" + strScriptFilesFolderPath);
            System.IO.Directory.CreateDirectory(Declarations.strSaveFilePath + @"\" + strScriptFilesFolderPath);
            string strScriptPath = Declarations.strSaveFilePath + @"\" + strScriptFilesFolderPath;

            // Each call produces only one family of drawings. A non-empty strNxsmp list selects
            // the NXSMP loops, and the DS, OM and LO lists are then not read. An empty list
            // selects the else branch.
            if (Declarations.strNxsmp.Count > 0)
            {
                // One script is written for each pair of NXSMP value and switch type, so two NXSMP
                // entries and three switch types give six scripts. Both lists hold numeric
                // strings, and Convert.ToInt16 throws a FormatException on any entry that is not a
                // whole number.
                for (int k = 0; k <= Declarations.strNxsmp.Count - 1; k++)
                {
                    for (int j = 0; j <= Declarations.SwitchType.Count - 1; j++)
                    {
                        // The CAD and PDF folders are stored in shared Declarations fields here
                        // and read back by the PLOT and SAVE lines of this same script, so they
                        // must be set first. Arguments are positional: the NXSMP count is third,
                        // DS, OM and LO are passed as zeros, and the switch type is last.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[k]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[k]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        //Create the file.
                        var strDrawingAutocadTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[k]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // The two titles differ only in the first flag. The PDF title names the
                        // .scr, .pdf and .dwg files, while the AutoCAD title becomes the text in
                        // the title block.
                        var strDrawingPDFTitle = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[k]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // StreamWriter(path) replaces an existing file, so two variants that
                        // produce the same PDF title leave only the later script.
                        System.IO.StreamWriter ctrlWriteFile = new System.IO.StreamWriter(strScriptPath + @"\" + strDrawingPDFTitle + ".scr");
                        // Every following line answers one AutoCAD prompt in order. With ATTREQ at
                        // 0, INSERT takes default attribute values instead of prompting for them,
                        // and such prompts would otherwise consume the next lines of the script.
                        ctrlWriteFile.WriteLine("ATTREQ");
                        ctrlWriteFile.WriteLine(0);

                        // Blocks are inserted in model space. Layout1 is made current only
                        // afterwards, for zooming and plotting.
                        ctrlWriteFile.WriteLine("CTAB");
                        ctrlWriteFile.WriteLine("MODEL");
                        //Insert Bases
                        ctrlWriteFile.WriteLine("Insert");
                        // Each Insert answers block path, insertion point, X scale, Y scale and
                        // rotation, so the 1, 1, 0 lines place a block at full size without
                        // rotation. The base drawing comes from a folder named after the room
                        // controller and the controller count, ending in -2C when
                        // intNoOfController is 2, and is inserted at the origin.
                        ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C" + @"\" + strBaseFile + ".dwg" + "\"");
                        ctrlWriteFile.WriteLine("0,0");
                        ctrlWriteFile.WriteLine(1);
                        ctrlWriteFile.WriteLine(1);
                        ctrlWriteFile.WriteLine(0);

                        // SwitchType entries are switch block counts compared as text. Only the
                        // exact string "0" skips both the distribution line and the switch blocks.
                        if (Declarations.SwitchType[j] != "0") //If SwitchType is Not No Switches Connection Type
                        {
                            //Insert Switch Distribution Line
                            ctrlWriteFile.WriteLine("Insert");
                            ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\SwitchLine.dwg" + "\"");
                            // The distribution line is anchored at PtPortSP1, the same point the
                            // switch row below is laid out from.
                            ctrlWriteFile.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(0);

                            //Insert Switch Distribution Line End
                            //Insert Switchblock
                            for (int i = 0; i <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; i++)
                            {
                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg" + "\"");
                                // Switch i sits i times dblSwitchGap to the right of the anchor
                                // and dblSwitchYDist below it. With SwitchType "3", PtPortSP1 at
                                // (2, 5), a gap of 1.5 and a Y distance of 1, the three blocks
                                // land at (2,4), (3.5,4) and (5,4).
                                ctrlWriteFile.WriteLine((Declarations.PtPortSP1[0] + (i * Declarations.dblSwitchGap)) + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);
                            }
                        }
                        // The NXSMP value acts both as a flag and as a block count. "0" leaves out
                        // the link and every NXSMP block.
                        if (Declarations.strNxsmp[k] != "0") //If NXSMP is Not 0
                        {
                            //Insert NXSMPLink
                            double[] Pt = new double[3];
                            double dblSMPYAxis;
                            string strNXSMPBlock;
                            // With no switches, the link goes at PtPortSP1 using the NXSMPLink-WOS
                            // block and dblNXSMPYDist_WOS. Otherwise PtPortSP1 already holds the
                            // switch row, so the link goes at PtPortSP2 using NXSMPLink and
                            // dblNXSMPYDist.
                            if (Declarations.SwitchType[j] == "0")
                            {
                                Pt[0] = Declarations.PtPortSP1[0];
                                Pt[1] = Declarations.PtPortSP1[1];
                                Pt[2] = 0.0;
                                dblSMPYAxis = Declarations.dblNXSMPYDist_WOS;
                                strNXSMPBlock = "NXSMPLink-WOS";
                            }
                            else
                            {
                                Pt[0] = Declarations.PtPortSP2[0];
                                Pt[1] = Declarations.PtPortSP2[1];
                                Pt[2] = 0.0;
                                dblSMPYAxis = Declarations.dblNXSMPYDist;
                                strNXSMPBlock = "NXSMPLink";
                            }

                            ctrlWriteFile.WriteLine("Insert");
                            ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"NXSMP\" + strNXSMPBlock + ".dwg" + "\"");
                            // Pt[2] is filled, but only the X and Y values are written as the
                            // insertion point.
                            ctrlWriteFile.WriteLine(Pt[0] + "," + Pt[1]);
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(0);
                            //Insert NXSMPLink End

                            //Insert NXSMP Blocks
                            for (int i = 0; i <= Convert.ToInt16(Declarations.strNxsmp[k]) - 1; i++)
                            {
                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"NXSMP\" + Declarations.strNXSMPType + ".dwg" + "\"");
                                // NXSMP blocks form a row like the switches. Block i sits at Pt[0]
                                // + i * dblNXSMPGAP, at the depth chosen above, so a value of "2"
                                // writes two inserts.
                                ctrlWriteFile.WriteLine((Pt[0] + (i * Declarations.dblNXSMPGAP)) + "," + (Pt[1] - dblSMPYAxis));
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);
                            }
                        }
                        // boolNXBTC does not depend on the loop values, so the NXBTC block appears
                        // in every script of the run or in none.
                        if (Declarations.boolNXBTC)
                        {
                            //Insert NXBTC
                            ctrlWriteFile.WriteLine("Insert");
                            ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg" + "\"");
                            // With two controllers the block is moved 4.2 drawing units left of
                            // PtPortFX2. Any other controller count uses the point unchanged.
                            if (Declarations.intNoOfController == 2)
                            {
                                ctrlWriteFile.WriteLine((Declarations.PtPortFX2[0] - 4.2) + "," + Declarations.PtPortFX2[1]);
                            }
                            else
                            {
                                ctrlWriteFile.WriteLine(Declarations.PtPortFX2[0] + "," + Declarations.PtPortFX2[1]);
                            }

                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(0);
                        }
                        //Insert NXBTC End
                        //Zoom and Scale Drawing
                        ctrlWriteFile.WriteLine("CTAB");
                        ctrlWriteFile.WriteLine("Layout1");
                        ctrlWriteFile.WriteLine("MSPACE");
                        ctrlWriteFile.WriteLine("ZOOM");
                        ctrlWriteFile.WriteLine("E");
                        // For two controllers, the bare layout with neither NXSMP nor switches
                        // gets 1.2xp and SR-S3, and every other combination gets 1.05xp and SR-S0.
                        // For any other controller count, both inner branches write the same
                        // answers, 1.2xp and SR-S3.
                        if (Declarations.intNoOfController == 2)
                        {
                            if (Declarations.strNxsmp[k] == "0" && Declarations.SwitchType[j] == "0")
                            {
                                ctrlWriteFile.WriteLine("ZOOM");
                                ctrlWriteFile.WriteLine("S");
                                ctrlWriteFile.WriteLine("1.2xp");
                                ctrlWriteFile.WriteLine("CANNOSCALE");
                                ctrlWriteFile.WriteLine("SR-S3");

                            }
                            else
                            {
                                ctrlWriteFile.WriteLine("ZOOM");
                                ctrlWriteFile.WriteLine("S");
                                ctrlWriteFile.WriteLine("1.05xp");
                                ctrlWriteFile.WriteLine("CANNOSCALE");
                                ctrlWriteFile.WriteLine("SR-S0");

                            }
                        }
                        else
                        {
                            ctrlWriteFile.WriteLine("ZOOM");
                            ctrlWriteFile.WriteLine("S");

                            if (Declarations.strNxsmp[k] != "0" && Declarations.SwitchType[j] != "0")
                            {
                                ctrlWriteFile.WriteLine("1.2xp");
                                ctrlWriteFile.WriteLine("CANNOSCALE");
                                ctrlWriteFile.WriteLine("SR-S3");

                            }
                            else
                            {
                                ctrlWriteFile.WriteLine("1.2xp");
                                ctrlWriteFile.WriteLine("CANNOSCALE");
                                ctrlWriteFile.WriteLine("SR-S3");
                            }

                        }
                        // PSPACE leaves the viewport, so the MTEXT corners below are read as paper
                        // space coordinates of Layout1.
                        ctrlWriteFile.WriteLine("PSPACE");
                        //Zoom and Scale Drawing End

                        if (Declarations.strNxsmp[k] != "0")
                        {  
                            // The Detail layer is turned on only in drawings that contain NXSMP
                            // blocks. The empty answer ends the -LAYER command.
                            ctrlWriteFile.WriteLine("-LAYER");
                            ctrlWriteFile.WriteLine("ON");
                            ctrlWriteFile.WriteLine("Detail");
                            ctrlWriteFile.WriteLine("");                            
                        }

                        //Add Titlelock Text
                        ctrlWriteFile.WriteLine("-LAYER");
                        ctrlWriteFile.WriteLine("ON");
                        ctrlWriteFile.WriteLine("Lay_TitleBlock_Text");
                        ctrlWriteFile.WriteLine("");
                        ctrlWriteFile.WriteLine("SETVAR");
                        ctrlWriteFile.WriteLine("CLAYER");
                        ctrlWriteFile.WriteLine("Lay_TitleBlock_Text");
                        ctrlWriteFile.WriteLine("ZOOM");
                        ctrlWriteFile.WriteLine("E");
                        ctrlWriteFile.WriteLine("SETVAR");
                        // With OSNAPCOORD at 1, typed coordinates override running object snaps,
                        // so the MTEXT corners are used as written.
                        ctrlWriteFile.WriteLine("OSNAPCOORD");
                        ctrlWriteFile.WriteLine("1");
                        // MTEXT takes a first corner, then W and a width in place of the opposite
                        // corner. The text line carries inline codes for underline (\L), height
                        // (\H) and font (\F), and the empty line after it ends text entry.
                        ctrlWriteFile.WriteLine("MTEXT");
                        ctrlWriteFile.WriteLine("13.55,1.12");
                        ctrlWriteFile.WriteLine("W");
                        ctrlWriteFile.WriteLine("2.5");
                        ctrlWriteFile.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        ctrlWriteFile.WriteLine("");

                        ctrlWriteFile.WriteLine("MTEXT");
                        ctrlWriteFile.WriteLine("13.55,1");
                        // L, A and 0.75X set the line spacing to At least with a factor of 0.75,
                        // which applies when the split title runs over several lines.
                        ctrlWriteFile.WriteLine("L");
                        ctrlWriteFile.WriteLine("A");
                        ctrlWriteFile.WriteLine("0.75X");
                        ctrlWriteFile.WriteLine("W");
                        ctrlWriteFile.WriteLine("2.5");
                        // The AutoCAD title, not the PDF title, goes through SplitTitleText before
                        // being written as the text content.
                        string strTitleSplitted = StandardFunctions.SplitTitleText(strDrawingAutocadTitle);
                        ctrlWriteFile.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");
                        ctrlWriteFile.WriteLine("");

                        ctrlWriteFile.WriteLine("MTEXT");
                        // The date goes in a 0.5-wide box at a fixed sheet position. Its text is
                        // produced when the script is written, not when AutoCAD runs it.
                        ctrlWriteFile.WriteLine("15.6795,0.67");
                        ctrlWriteFile.WriteLine("W");
                        ctrlWriteFile.WriteLine("0.5");
                        // In a .NET custom format "/" is replaced by the current culture's date
                        // separator, which Create_Wiring_Diagram sets to the invariant "/".
                        string strToday = System.DateTime.Now.ToString("MM/dd/yyyy");
                        ctrlWriteFile.WriteLine("{\\H0.0650;\\FARIAL;" + strToday + "}");
                        ctrlWriteFile.WriteLine("");
                        //Add Titlelock Text End

                        //Reactivate Wiring layer and Deactivate Viewport Layer
                        ctrlWriteFile.WriteLine("SETVAR");
                        ctrlWriteFile.WriteLine("CLAYER");
                        ctrlWriteFile.WriteLine("WIRING");
                        ctrlWriteFile.WriteLine("-LAYER");
                        ctrlWriteFile.WriteLine("OFF");
                        ctrlWriteFile.WriteLine("Lay_VPLine");
                        ctrlWriteFile.WriteLine("");
                        //Create PDF
                        ctrlWriteFile.WriteLine("-PLOT");
                        ctrlWriteFile.WriteLine("y");
                        ctrlWriteFile.WriteLine("Layout1");
                        ctrlWriteFile.WriteLine("DWG To PDF.pc3");
                        ctrlWriteFile.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                        ctrlWriteFile.WriteLine("m");
                        ctrlWriteFile.WriteLine("l");
                        ctrlWriteFile.WriteLine("n");
                        ctrlWriteFile.WriteLine("e");
                        ctrlWriteFile.WriteLine("f");
                        ctrlWriteFile.WriteLine("C");
                        ctrlWriteFile.WriteLine("y");
                        ctrlWriteFile.WriteLine("monochrome.ctb");
                        ctrlWriteFile.WriteLine("n");
                        ctrlWriteFile.WriteLine("n");
                        ctrlWriteFile.WriteLine("y");
                        ctrlWriteFile.WriteLine("n");
                        // The PDF is named after the PDF title, inside the folder stored for this
                        // variant at the top of the iteration.
                        ctrlWriteFile.WriteLine("\"" + Declarations.strSave_path_pdf + @"\" + strDrawingPDFTitle + ".pdf" + "\"");
                        ctrlWriteFile.WriteLine("y");
                        ctrlWriteFile.WriteLine("y");
                        //Create PDF End
                        //Create Autocad File
                        ctrlWriteFile.WriteLine("SAVE");
                        // The DWG also takes the PDF title as its file name, so the .scr, .pdf and
                        // .dwg of one variant share one base name.
                        ctrlWriteFile.WriteLine("\"" + Declarations.strSave_path_cad + @"\" + strDrawingPDFTitle + ".dwg" + "\"");
                        // SAVE asks for confirmation only when the target already exists, so an
                        // extra Y is written when the DWG is found. The check runs when the script
                        // is written, not when AutoCAD runs it. Quit then ends the session.
                        if (System.IO.File.Exists(Declarations.strSave_path_cad + @"\" + strDrawingPDFTitle + ".dwg"))
                        {
                            ctrlWriteFile.WriteLine("Y");
                            ctrlWriteFile.WriteLine("Quit");
                        }
                        else
                        {
                            ctrlWriteFile.WriteLine("Quit");
                        }
                        //Create Autocad File End
                        ctrlWriteFile.Close();


                    }
                }
            }

            else
            {
                // OMLO takes the place of the NXSMP list as the values to iterate. PStext becomes
                // the prefix of the option block names inserted later, and exactly one of the
                // three flags records which source filled OMLO.
                List<string> OMLO = new List<string>();
                bool boolPS_OM = false, boolPS_LO = false, boolPS_OM_LO = false;
                string PStext = "";
                // OM and LO are combined only when both lists are non-empty and the first entry of
                // each is above zero; later entries are not checked. strOM ["1","2"] and strLO
                // ["0","3"] give "10", "13", "20" and "23".
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int i = 0; i <= Declarations.strOM.Count - 1; i++)
                    {
                        for (int j = 0; j <= Declarations.strLO.Count - 1; j++)
                        {
                            // Each combined entry is the OM text followed directly by the LO text.
                            // Later code splits it again by taking the first character as OM and
                            // the rest as LO, which recovers the pair only while OM values are one
                            // character long.
                            OMLO.Add(Declarations.strOM[i] + Declarations.strLO[j]);
                        }

                    }
                    boolPS_OM_LO = true;
                    PStext = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OMLO refers to the same list object as Declarations.strOM, not a copy.
                    OMLO = Declarations.strOM;
                    boolPS_OM = true;
                    PStext = "OSOM";
                }
                else
                {
                    // This branch is taken whenever the OM test fails, even if strLO is empty. An
                    // empty OMLO produces no scripts at all.
                    OMLO = Declarations.strLO;
                    boolPS_LO = true;
                    PStext = "OSLO";
                }

                // One script is written per combination of DS entry, OMLO entry and switch type:
                // two DS values, four OMLO entries and two switch types give sixteen scripts.
                for (int l = 0; l <= Declarations.strDS.Count - 1; l++)
                {
                    for (int m = 0; m <= OMLO.Count - 1; m++)
                    {
                        for (int j = 0; j <= Declarations.SwitchType.Count - 1; j++)
                        {
                            string strAutocadDrawingTitle = "", strPDFDrawingTitle = "";
                            // The three branches place the same values in different argument
                            // slots. DS is always fourth, OM fifth and LO sixth, and an absent
                            // side is passed as 0. The NXSMP slot is 0, and the second flag is
                            // false for this family. For the combined entry "13", OM is 1 and LO
                            // is 3.
                            if (boolPS_OM_LO)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0, 1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0,1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                                strAutocadDrawingTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0,1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                                strPDFDrawingTitle = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m].Substring(0,1)), Convert.ToInt16(OMLO[m].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                            }
                            else if (boolPS_OM)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                                strAutocadDrawingTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                                strPDFDrawingTitle = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[l]), Convert.ToInt16(OMLO[m]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                            }
                            else
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[j]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[j]));
                                strAutocadDrawingTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[j]));
                                strPDFDrawingTitle = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[l]), 0, Convert.ToInt16(OMLO[m]), Convert.ToInt16(Declarations.SwitchType[j]));
                            }

                            //Create the file.
                            System.IO.StreamWriter ctrlWriteFile = new System.IO.StreamWriter(strScriptPath + @"\" + strPDFDrawingTitle + ".scr");
                            ctrlWriteFile.WriteLine("ATTREQ");
                            ctrlWriteFile.WriteLine(0);

                            ctrlWriteFile.WriteLine("CTAB");
                            ctrlWriteFile.WriteLine("MODEL");
                            //Insert Bases
                            ctrlWriteFile.WriteLine("Insert");
                            ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToInt16(Declarations.intNoOfController) + "C" + @"\" + strBaseFile + ".dwg" + "\"");
                            ctrlWriteFile.WriteLine("0,0");
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(1);
                            ctrlWriteFile.WriteLine(0);

                            if (Declarations.SwitchType[j] != "0") //If SwitchType is Not No Switches Connection Type
                            {
                                //Insert Switch Distribution Line
                                double[] Pt = new double[3];
                                string strSwitchDistributionLine = "";
                                double dblSwitchDistributionDis = 0;

                                // SwitchLine at PtPortSP1 with dblSwitchYDist is used only when DS
                                // and the OMLO entry are both the text "0". Otherwise the option
                                // block below is inserted at PtPortSP1, and the switch row starts
                                // from PtPortSP2 using SwitchLine-DS and dblSwitchYDist_Ds.
                                if (Declarations.strDS[l] == "0" && OMLO[m] == "0")
                                {
                                    Pt[0] = Declarations.PtPortSP1[0];
                                    Pt[1] = Declarations.PtPortSP1[1];
                                    Pt[2] = 0.0;
                                    strSwitchDistributionLine = "SwitchLine";
                                    dblSwitchDistributionDis = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    Pt[0] = Declarations.PtPortSP2[0];
                                    Pt[1] = Declarations.PtPortSP2[1];
                                    Pt[2] = 0.0;
                                    strSwitchDistributionLine = "SwitchLine-DS";
                                    dblSwitchDistributionDis = Declarations.dblSwitchYDist_Ds;
                                }

                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + strSwitchDistributionLine + ".dwg" + "\"");
                                ctrlWriteFile.WriteLine(Pt[0] + "," + Pt[1]);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);

                                //Insert Switch Distribution Line End
                                //Insert Switchblock
                                for (int i = 0; i <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; i++)
                                {
                                    ctrlWriteFile.WriteLine("Insert");
                                    ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg" + "\"");
                                    // Switch positions follow the same row rule as in the NXSMP
                                    // loops, but from the anchor chosen above, so the whole row
                                    // moves with it.
                                    ctrlWriteFile.WriteLine((Pt[0] + (i * Declarations.dblSwitchGap)) + "," + (Pt[1] - dblSwitchDistributionDis));
                                    ctrlWriteFile.WriteLine(1);
                                    ctrlWriteFile.WriteLine(1);
                                    ctrlWriteFile.WriteLine(0);
                                }
                            }

                            // One option block at PtPortSP1 is chosen by which of DS and the OMLO
                            // entry is "0". With only OMLO set it is PStext-OMLO.dwg, for example
                            // OSOM-2.dwg; with only DS it is DS.dwg; with both set it is the first
                            // name plus -DS; with both "0" nothing is inserted. The test compares
                            // text, so a combined entry such as "00" counts as set.
                            if (Declarations.strDS[l] == "0" && OMLO[m] != "0")
                            {
                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + PStext + "-" + OMLO[m] + ".dwg" + "\"");
                                ctrlWriteFile.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);
                            }
                            else if (Declarations.strDS[l] != "0" && OMLO[m] == "0")
                            {
                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"DS.dwg" + "\"");
                                ctrlWriteFile.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);
                            }
                            else if (Declarations.strDS[l] != "0" && OMLO[m] != "0")
                            {
                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + PStext + "-" + OMLO[m] + "-DS" + ".dwg" + "\"");
                                ctrlWriteFile.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);
                            }

                            // NXBTC placement matches the NXSMP loops, including the 4.2 shift for
                            // two controllers.
                            if (Declarations.boolNXBTC)
                            {
                                //Insert NXBTC
                                ctrlWriteFile.WriteLine("Insert");
                                ctrlWriteFile.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg" + "\"");
                                if (Declarations.intNoOfController == 2)
                                {
                                    ctrlWriteFile.WriteLine((Declarations.PtPortFX2[0]-4.2) + "," + Declarations.PtPortFX2[1]);
                                }
                                else
                                {
                                    ctrlWriteFile.WriteLine(Declarations.PtPortFX2[0] + "," + Declarations.PtPortFX2[1]);
                                }

                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(1);
                                ctrlWriteFile.WriteLine(0);
                            }
                            //Insert NXBTC End
                            //Zoom and Scale Drawing
                            ctrlWriteFile.WriteLine("CTAB");
                            ctrlWriteFile.WriteLine("Layout1");
                            ctrlWriteFile.WriteLine("MSPACE");
                            ctrlWriteFile.WriteLine("ZOOM");
                            ctrlWriteFile.WriteLine("E");
                            // ZOOM S is written before the branches, so every branch below must
                            // supply a scale factor followed by the CANNOSCALE pair.
                            ctrlWriteFile.WriteLine("ZOOM");
                            ctrlWriteFile.WriteLine("S");
                            // With two controllers, combined OM and LO drawings use 1xp and the
                            // 1:1 scale, and the rest use 1.05xp with SR-S0. With any other count,
                            // only a combined entry that has switches and whose OM and LO sum
                            // exceeds 5 gets 1.05xp with SR-S0; everything else gets 1.2xp with
                            // SR-S3.
                            if (Declarations.intNoOfController == 2)
                            {
                                if (boolPS_OM_LO)
                                { 
                                    ctrlWriteFile.WriteLine("1xp");
                                    ctrlWriteFile.WriteLine("CANNOSCALE");
                                    ctrlWriteFile.WriteLine("1:1");
                                }
                                else
                                {
                                    ctrlWriteFile.WriteLine("1.05xp");
                                    ctrlWriteFile.WriteLine("CANNOSCALE");
                                    ctrlWriteFile.WriteLine("SR-S0");
                                }
                            }
                            else
                            {
                                if (boolPS_OM_LO)
                                {
                                    // The test reads the OM and LO counts of OMLO[m]. With "3"
                                    // and "3" the sum is 6, so that layout with switches gets
                                    // 1.05xp and SR-S0.
                                    if (Convert.ToInt16(OMLO[m].Substring(0, 1)) + Convert.ToInt16(OMLO[m].Substring(1)) > 5 && Declarations.SwitchType[j] != "0")
                                    {
                                        ctrlWriteFile.WriteLine("1.05xp");
                                        ctrlWriteFile.WriteLine("CANNOSCALE");
                                        ctrlWriteFile.WriteLine("SR-S0");
                                    }
                                    else
                                    {
                                        ctrlWriteFile.WriteLine("1.2xp");
                                        ctrlWriteFile.WriteLine("CANNOSCALE");
                                        ctrlWriteFile.WriteLine("SR-S3");
                                    }
                                }
                                else
                                {
                                    ctrlWriteFile.WriteLine("1.2xp");
                                    ctrlWriteFile.WriteLine("CANNOSCALE");
                                    ctrlWriteFile.WriteLine("SR-S3");
                                }
                            }
                            ctrlWriteFile.WriteLine("PSPACE");
                            //Zoom and Scale Drawing End
                            //Add Titlelock Text
                            ctrlWriteFile.WriteLine("-LAYER");
                            ctrlWriteFile.WriteLine("ON");
                            ctrlWriteFile.WriteLine("Lay_TitleBlock_Text");
                            ctrlWriteFile.WriteLine("");
                            ctrlWriteFile.WriteLine("SETVAR");
                            ctrlWriteFile.WriteLine("CLAYER");
                            ctrlWriteFile.WriteLine("Lay_TitleBlock_Text");
                            ctrlWriteFile.WriteLine("ZOOM");
                            ctrlWriteFile.WriteLine("E");
                            ctrlWriteFile.WriteLine("SETVAR");
                            ctrlWriteFile.WriteLine("OSNAPCOORD");
                            ctrlWriteFile.WriteLine("1");
                            ctrlWriteFile.WriteLine("MTEXT");
                            ctrlWriteFile.WriteLine("13.55,1.12");
                            ctrlWriteFile.WriteLine("W");
                            ctrlWriteFile.WriteLine("2.5");
                            ctrlWriteFile.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            ctrlWriteFile.WriteLine("");

                            ctrlWriteFile.WriteLine("MTEXT");
                            ctrlWriteFile.WriteLine("13.55,1");
                            ctrlWriteFile.WriteLine("L");
                            ctrlWriteFile.WriteLine("A");
                            ctrlWriteFile.WriteLine("0.75X");
                            ctrlWriteFile.WriteLine("W");
                            ctrlWriteFile.WriteLine("2.5");

                            string strTitleSplitted = StandardFunctions.SplitTitleText(strAutocadDrawingTitle);

                            ctrlWriteFile.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");
                            ctrlWriteFile.WriteLine("");

                            ctrlWriteFile.WriteLine("MTEXT");
                            ctrlWriteFile.WriteLine("15.6795,0.67");
                            ctrlWriteFile.WriteLine("W");
                            ctrlWriteFile.WriteLine("0.5");
                            // As in the NXSMP loops, the date is fixed when the script is written.
                            string strToday = System.DateTime.Now.ToString("MM/dd/yyyy");
                            ctrlWriteFile.WriteLine("{\\H0.0650;\\FARIAL;" + strToday + "}");
                            ctrlWriteFile.WriteLine("");
                            //Add Titlelock Text End

                            //Reactivate Wiring layer and Deactivate Viewport Layer
                            ctrlWriteFile.WriteLine("SETVAR");
                            ctrlWriteFile.WriteLine("CLAYER");
                            ctrlWriteFile.WriteLine("WIRING");
                            ctrlWriteFile.WriteLine("-LAYER");
                            ctrlWriteFile.WriteLine("OFF");
                            ctrlWriteFile.WriteLine("Lay_VPLine");
                            ctrlWriteFile.WriteLine("");

                            //Create PDF
                            ctrlWriteFile.WriteLine("-PLOT");
                            ctrlWriteFile.WriteLine("y");
                            ctrlWriteFile.WriteLine("Layout1");
                            ctrlWriteFile.WriteLine("DWG To PDF.pc3");
                            ctrlWriteFile.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            ctrlWriteFile.WriteLine("m");
                            ctrlWriteFile.WriteLine("l");
                            ctrlWriteFile.WriteLine("n");
                            ctrlWriteFile.WriteLine("e");
                            ctrlWriteFile.WriteLine("f");
                            ctrlWriteFile.WriteLine("C");
                            ctrlWriteFile.WriteLine("y");
                            ctrlWriteFile.WriteLine("monochrome.ctb");
                            ctrlWriteFile.WriteLine("n");
                            ctrlWriteFile.WriteLine("n");
                            ctrlWriteFile.WriteLine("y");
                            ctrlWriteFile.WriteLine("n");
                            // The output PDF uses the PDF title and the shared PDF folder stored
                            // at the top of this iteration.
                            ctrlWriteFile.WriteLine("\"" + Declarations.strSave_path_pdf + @"\" + strPDFDrawingTitle + ".pdf" + "\"");
                            ctrlWriteFile.WriteLine("y");
                            ctrlWriteFile.WriteLine("y");
                            //Create PDF End
                            //Create Autocad File
                            ctrlWriteFile.WriteLine("SAVE");
                            ctrlWriteFile.WriteLine("\"" + Declarations.strSave_path_cad + @"\" + strPDFDrawingTitle + ".dwg" + "\"");
                            // The existence check for the SAVE confirmation again runs when the
                            // script is written, not when AutoCAD runs it.
                            if (System.IO.File.Exists(Declarations.strSave_path_cad + @"\" + strPDFDrawingTitle + ".dwg"))
                            {
                                ctrlWriteFile.WriteLine("Y");
                                ctrlWriteFile.WriteLine("Quit");
                            }
                            else
                            {
                                ctrlWriteFile.WriteLine("Quit");
                            }
                            //Create Autocad File End
                            ctrlWriteFile.Close();
                        }
                    }
                }
            }
                // Runs once, after whichever family was generated, and receives the same folder
                // every script of this call was written to. If none of the loops ran, no script
                // was written in this call before the folder is handed over.
                StandardFunctions.Create_Drawings_From_Script(strScriptPath);
        }
    }
}
