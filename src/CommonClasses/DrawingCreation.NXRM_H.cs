/*
 * Writes one CAD command script (.scr) for each combination of drawing options into a Scripts
 * folder under Declarations.strSaveFilePath, then passes that folder to
 * StandardFunctions.Create_Drawings_From_Script. Every input comes from static fields on
 * Declarations, and each pass overwrites Declarations.strSave_path_cad and strSave_path_pdf before
 * writing the script that reads them back. If strNxsmp has entries, the method loops over NXSMP
 * counts and switch counts. Otherwise it builds a list from strOM and strLO and loops over strDS,
 * that list and switch counts. Each script inserts a base drawing and blocks, sets up Layout1,
 * writes title-block text, plots a PDF, saves the DWG and quits.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Takes no arguments and reads all its inputs from Declarations, so those lists, points,
        /// gaps and distances must be filled before it is called. Each list entry is passed through
        /// Convert.ToInt16, so an entry that is not numeric throws FormatException partway through,
        /// after some scripts have already been written.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_NXRM_H_1C()
        {
            // Paths are built by joining this value directly to "BaseFiles\", "Switches\" and
            // block names, so the result is a valid path only if the value ends with a backslash.
            string RootDir = Declarations.strBlocksFilePath;
            // A single base drawing name is used for every script; in the NXSMP branch, a zero
            // count swaps "_NXSMP_" for "_DS_" inside it.
            string BaseFileDet = StandardFunctions.GetBaseFileDet();
            string Folder = "Scripts";

            // Clears scripts left from an earlier run before the folder is created, so stale .scr
            // files are not handed to Create_Drawings_From_Script at the end;
            // Directory.CreateDirectory does nothing if the folder already exists.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + @"\" + Folder);                
            Directory.CreateDirectory(Declarations.strSaveFilePath + @"\" + Folder);
            string SaveDir = Declarations.strSaveFilePath + @"\" + Folder;

            // A non-empty strNxsmp selects the locally controlled branch, and the other branch is
            // never used in that run. For example, strNxsmp {"0","2"} with SwitchType {"0","1"}
            // writes four scripts.
            if (Declarations.strNxsmp.Count > 0)
            {
                //--------------------------------------------------------------
                //For local controlled no of zones
                #region
                for (int i = 0; i <= Declarations.strNxsmp.Count - 1; i++)
                {
                    // The entries of strNxsmp and SwitchType are strings: comparisons with "0"
                    // work on the text, while folder and title lookups use the Int16 value.
                    for (int j = 0; j <= Declarations.SwitchType.Count - 1; j++)
                    {
                        //***********************Get Save Folder Location*******************                   
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[i]),0,0,0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // The CAD and PDF folder calls differ only in their second flag. Both
                        // results are stored in shared Declarations fields and read again near the
                        // end of this pass for the PDF plot path and the SAVE path, so they must
                        // be set before the script body is written.
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[i]),0,0,0, Convert.ToInt16(Declarations.SwitchType[j]));

                        //*************************Project Name*******************************
                        string strProjectNameText = StandardFunctions.GetDrgTitle(false,true, Convert.ToInt16(Declarations.strNxsmp[i]),0,0,0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // The text title (first flag false) goes into the title block through
                        // SplitTitleText. The DWG title (first flag true) names the .scr, .pdf and
                        // .dwg files, so two passes that produce the same DWG title write to the
                        // same script file.
                        string strProjectNameDwg = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[i]),0,0,0, Convert.ToInt16(Declarations.SwitchType[j]));

                        //**********************Script to Draw and Save*********************
                        // One script per NXSMP count and switch count pair, named after the
                        // drawing.
                        StreamWriter sw = new StreamWriter(SaveDir + @"\" + strProjectNameDwg + ".scr");

                        // ATTREQ 0 turns off attribute prompts during Insert, so the lines after
                        // each block path are read as insertion point, X scale, Y scale and
                        // rotation rather than as attribute values.
                        sw.WriteLine("ATTREQ");
                        sw.WriteLine(0);
                        sw.WriteLine("CTAB");
                        sw.WriteLine("MODEL");
                        // Every Insert in these scripts follows the same pattern: a quoted block
                        // path (quoted so that spaces survive), an "x,y" point, X scale 1, Y scale
                        // 1 and rotation 0. Dropping or adding a line would shift every answer
                        // that follows.
                        sw.WriteLine("Insert");

                        // The base drawing folder is strRoomController1, a dash, intNoOfController
                        // and "C". For example, "NXRM" with 2 controllers gives
                        // BaseFiles\NXRM-2C\. A zero NXSMP count picks the "_DS_" form of the base
                        // file name.
                        if (Declarations.strNxsmp[i] != "0")
                        {
                            sw.WriteLine(@"""" + RootDir + @"BaseFiles\" + Declarations.strRoomController1 + "-" + System.Convert.ToString(Declarations.intNoOfController) + @"C\" + BaseFileDet + ".dwg" + @"""");
                        }
                        else
                        {
                            sw.WriteLine(@"""" + RootDir + @"BaseFiles\" + Declarations.strRoomController1 + "-" + System.Convert.ToString(Declarations.intNoOfController) + @"C\" + BaseFileDet.Replace("_NXSMP_", "_DS_") + ".dwg" + @"""");
                        }
                        
                        // The base drawing is placed at the origin so that the port points in
                        // Declarations line up with it.
                        sw.WriteLine("0,0");
                        sw.WriteLine(1);
                        sw.WriteLine(1);
                        sw.WriteLine(0);

                        //switch
                        if (Declarations.SwitchType[j] !="0")
                        {
                            //Line two
                            sw.WriteLine("Insert");
                            // The switch connection line is drawn only when this pass has a
                            // non-zero switch count, and its insertion point is PtPortSP1.
                            sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"Switches\SwitchLine" + ".dwg" + @"""");
                            sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // The switches form a row to the right of PtPortSP1, each
                            // dblSwitchYDist below it. For example, with SP1 = (10,5), a gap of
                            // 0.5, a YDist of 1 and SwitchType "3", they are placed at (10,4),
                            // (10.5,4) and (11,4).
                            for (int k = 0; k <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; k++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg" + @"""");
                                sw.WriteLine((Declarations.PtPortSP1[0] + (k * Declarations.dblSwitchGap)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }

                        //For NXSMP
                        if (Declarations.strNxsmp[i] != "0")
                        {
                            // The NXSMP blocks run leftward from PtPortFX1, with x = FX1.x −
                            // dblNXSMPXDist_NXRM − k·dblNXSMPGAP. For example, with FX1.x = 20,
                            // XDist 2, gap 1.5 and a count of 2, they are placed at x = 18 and
                            // 16.5, all at the same y.
                            for (int k = 0; k <= Convert.ToInt16(Declarations.strNxsmp[i]) - 1; k++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"NXSMP\" + Declarations.strNXSMPType + @"-M" + ".dwg" + @"""");
                                sw.WriteLine((Declarations.PtPortFX1[0] - Declarations.dblNXSMPXDist_NXRM - (k * Declarations.dblNXSMPGAP)).ToString() + "," + (Declarations.PtPortFX1[1] - Declarations.dblNXSMPYDist_NXRM).ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }

                        //For NXBTC
                        if (Declarations.boolNXBTC)
                        {
                            // In this branch the NXBTC block is the NXRM-specific variant and sits
                            // at PtPortSP2; the exterior branch uses a different block and point.
                            sw.WriteLine("Insert");
                            sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"NXBTC-NXRM" + ".dwg" + @"""");
                            sw.WriteLine(Declarations.PtPortSP2[0].ToString() + "," + Declarations.PtPortSP2[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                        }


                        //Zoom As Required 
                        sw.WriteLine("CTAB");
                        // Moves to Layout1 and into its viewport (MSPACE) so that the following
                        // ZOOM commands change the viewport view and not the sheet.
                        sw.WriteLine("Layout1");
                        sw.WriteLine("MSPACE");

                        // ZOOM E first fits all inserted geometry, and ZOOM S then sets the
                        // viewport scale relative to paper space ("xp").
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");

                        //***********************Adjust The Zoom After Each Iteration

                        sw.WriteLine("ZOOM");
                        sw.WriteLine("S");
                        if (Declarations.intNoOfController == 2)
                        {
                            // The viewport is set to 1.2× paper scale, and the annotation scale is
                            // set to match.
                            sw.WriteLine("1.2xp");
                            sw.WriteLine("CANNOSCALE");
                            sw.WriteLine("SR-S3");
                        }
                        else
                        {
                            sw.WriteLine("1.2xp");
                            sw.WriteLine("CANNOSCALE");
                            sw.WriteLine("SR-S3");
                        }
                        // Returns to paper space so that the title-block text written next lands
                        // on the layout sheet, not inside the viewport.
                        sw.WriteLine("PSPACE");
                        //************************************************

                        sw.WriteLine("-LAYER");
                        sw.WriteLine("ON");
                        sw.WriteLine("Detail");
                        // The empty line ends the -LAYER prompt loop; without it, the next command
                        // word would be read as a layer option.
                        sw.WriteLine("");

                        sw.WriteLine("-LAYER");
                        sw.WriteLine("ON");
                        sw.WriteLine("Lay_TitleBlock_Text");
                        sw.WriteLine("");
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        // Sets the current layer so that the three MTEXT objects below are created
                        // on the title-block text layer.
                        sw.WriteLine("Lay_TitleBlock_Text");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("OSNAPCOORD");
                        // OSNAPCOORD 1 makes typed coordinates override running object snaps, so
                        // each MTEXT corner lands exactly at the typed point.
                        sw.WriteLine("1");

                        sw.WriteLine("MTEXT");
                        // The first corner is followed by a W option that gives the box width
                        // instead of an opposite corner. In the content, \L underlines, \H sets
                        // the text height and \F sets the font. The trailing empty line ends the
                        // MTEXT input.
                        sw.WriteLine("13.55,1.12");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + @":}");
                        sw.WriteLine("");

                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1");
                        // Sets the line spacing to "at least" 0.75 times the default before giving
                        // the width. The title is first passed through SplitTitleText, so any line
                        // breaks it adds appear in this box.
                        sw.WriteLine("L");
                        sw.WriteLine("A");
                        sw.WriteLine("0.75X");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        string strProjectNameSplitText = StandardFunctions.SplitTitleText(strProjectNameText);
                        sw.WriteLine("{\\H0.0720;\\FARIAL;" + strProjectNameSplitText + "}");
                        sw.WriteLine("");

                        sw.WriteLine("MTEXT");
                        // Prints the date in a narrow box near the right edge of the title block,
                        // using the same height code as the heading.
                        sw.WriteLine("15.6795,0.67");
                        sw.WriteLine("W");
                        sw.WriteLine("0.5");

                        // "/" in a custom .NET format is the current culture's date separator, so
                        // Create_Wiring_Diagram sets the invariant "/".
                        string strCadDate = System.DateTime.Now.ToString("MM/dd/yyyy");
                        sw.WriteLine("{\\H0.0650;\\FARIAL;" + strCadDate + "}");
                        sw.WriteLine("");

                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        // Sets the current layer back to WIRING and turns off Lay_VPLine, so the
                        // viewport border does not appear on the plotted PDF.
                        sw.WriteLine("WIRING");
                        sw.WriteLine("-LAYER");
                        sw.WriteLine("OFF");
                        sw.WriteLine("Lay_VPLine");
                        sw.WriteLine("");

                        //Plotting each drawings as pdf
                        sw.WriteLine("-PLOT");
                        // Each line answers one prompt of the command-line -PLOT, in order:
                        // Layout1, the DWG To PDF.pc3 device, the 17 × 11 sheet, orientation, the
                        // extents area, fit and centre options, and the monochrome.ctb style
                        // table. Inserting or removing a line shifts every later answer.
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
                        // The output file goes to the PDF folder set earlier in this pass, with
                        // the same name as the DWG; the two "y" lines that follow confirm the
                        // remaining prompts.
                        sw.WriteLine(@"""" + Declarations.strSave_path_pdf + @"\" + strProjectNameDwg + ".pdf" + @"""");
                        sw.WriteLine("y");
                        sw.WriteLine("y");


                        //Save Dwg and Exit
                        sw.WriteLine("SAVE");
                        // Saves to the CAD folder set earlier in this pass, using the DWG title as
                        // the file name.
                        sw.WriteLine(@"""" + Declarations.strSave_path_cad + @"\" + strProjectNameDwg + ".dwg" + @"""");
                        // A SAVE over an existing file asks for confirmation, so "Y" is written
                        // only then; otherwise the Y would be read as the next command. The check
                        // runs when the script is written, not when it runs.
                        if (System.IO.File.Exists(Declarations.strSave_path_cad + @"\" + strProjectNameDwg + ".dwg"))
                        {
                            sw.WriteLine("Y");
                            sw.WriteLine("Quit");
                        }
                        else
                        {
                            sw.WriteLine("Quit");
                        }
                        // Closing flushes the buffered text to disk; each script is complete and
                        // closed before the next pass opens a new one.
                        sw.Close();
                    }
                }
                #endregion
            }
            else
            {
                //--------------------------------------------------------------
                //For exterior controlled no of zones
                #region
                List<string> OMLO = new List<string>();// --> for creating Dwg, opacity file and all

                // These flags record which of the three cases built OMLO, and OsName is the prefix
                // of the OS block file names inserted later.
                bool BoolOSOM = false;
                bool BoolOSLO = false;
                bool BoolOSOMLO = false;
                string OsName = "";

                // The combined case applies only when both lists are non-empty and their first
                // entries are greater than zero. Short-circuiting keeps an empty list from being
                // indexed.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    //***********************************OSOM + OSLO*****************************
                    for (int m = 0; m <= Declarations.strOM.Count - 1; m++)
                    {
                        for (int n = 0; n <= Declarations.strLO.Count - 1; n++)
                        {
                            // Forms every OM/LO pair by string concatenation. For example, strOM
                            // {"1","2"} and strLO {"3"} give "13" and "23". Later, Substring(0,1)
                            // reads the OM value and Substring(1) reads the LO value, so this
                            // split works only for single-character OM entries.
                            OMLO.Add(Declarations.strOM[m] + Declarations.strLO[n]); 
                        }
                    }

                    BoolOSOMLO = true;
                    OsName = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    //***********************************OSOM************************************
                    OMLO = Declarations.strOM;
                    // OMLO now refers to the strOM list itself rather than the list created above;
                    // this is the OSOM-only case.
                    BoolOSOM = true;
                    OsName = "OSOM";
                }
                else
                {
                    //***********************************OSLO************************************
                    OMLO = Declarations.strLO;
                    // Taken whenever neither earlier test holds, including when strLO is empty, in
                    // which case OMLO has no entries and no exterior scripts are written.
                    BoolOSLO = true;
                    OsName = "OSLO";
                }


                //********************With and Without DS****************************************
                //FOR NXRM
                for (int i = 0; i <= Declarations.strDS.Count - 1; i++)
                {
                    // One script is written for each DS, OMLO and switch-type combination. For
                    // example, two of each gives eight scripts.
                    for (int j = 0; j <= OMLO.Count - 1; j++)
                    {
                        for (int k = 0; k <= Declarations.SwitchType.Count - 1; k++)
                        {
                            //***********************Get Save Folder Location*******************
                            string strTitleCad = "";
                            string strProjectNameDwg = "";

                            if (BoolOSOMLO)
                            {
                                // In the combined case, both halves of the pair are passed as the
                                // OM and LO arguments. The first flag is false and the NXSMP
                                // argument is 0 throughout this branch.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0,Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));

                                //*************************Project Name*******************************
                                strTitleCad = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                strProjectNameDwg = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else if (BoolOSOM)
                            {
                                // In the OSOM case, the entry is passed as the OM argument with 0
                                // for LO.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]),0, Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]),0, Convert.ToInt16(Declarations.SwitchType[k]));

                                //*************************Project Name*******************************
                                strTitleCad = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]),0, Convert.ToInt16(Declarations.SwitchType[k]));
                                strProjectNameDwg = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]),0, Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else
                            {
                                // In the OSLO case, the entry is passed as the LO argument with 0
                                // for OM.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]),0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]),0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));

                                //*************************Project Name*******************************
                                strTitleCad = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]),0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                strProjectNameDwg = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]),0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                            }                                                                

                            //**********************Script to Draw and Save*********************
                            StreamWriter sw = new StreamWriter(SaveDir + @"\" + strProjectNameDwg + ".scr");

                            sw.WriteLine("ATTREQ");
                            sw.WriteLine(0);
                            sw.WriteLine("CTAB");
                            sw.WriteLine("MODEL");
                            sw.WriteLine("Insert");
                            // Unlike the NXSMP branch, the base file name is always used unchanged
                            // here.
                            sw.WriteLine(@"""" + RootDir + @"BaseFiles\" + Declarations.strRoomController1 + "-" + System.Convert.ToString(Declarations.intNoOfController) + @"C\" + BaseFileDet + ".dwg" + @"""");
                            sw.WriteLine("0,0");
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                            //------------------------------------
                            //swtich
                            if (Declarations.SwitchType[k] != "0")
                            {
                                //Line two
                                double[] PtPortSP = new double[3];
                                string swLine = "";
                                double dblSwitchYDist = 0;

                                // With no DS and an OMLO entry of "0", the switch row starts at
                                // PtPortSP1 with the plain SwitchLine block. Every other pairing
                                // uses PtPortSP2, the SwitchLine-DS block and dblSwitchYDist_Ds.
                                // Only the x and y of PtPortSP are written.
                                if (Declarations.strDS[i] == "0" && OMLO[j] == "0")
                                {
                                    PtPortSP[0] = Declarations.PtPortSP1[0];
                                    PtPortSP[1] = Declarations.PtPortSP1[1];
                                    PtPortSP[2] = 0;

                                    swLine = "SwitchLine";
                                    dblSwitchYDist = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    PtPortSP[0] = Declarations.PtPortSP2[0];
                                    PtPortSP[1] = Declarations.PtPortSP2[1];
                                    PtPortSP[2] = 0;

                                    swLine = "SwitchLine-DS";
                                    dblSwitchYDist = Declarations.dblSwitchYDist_Ds;
                                }

                                sw.WriteLine("Insert");
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"Switches\" + swLine + ".dwg" + @"""");
                                sw.WriteLine(PtPortSP[0].ToString() + "," + PtPortSP[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);

                                // Builds the same rightward row as in the NXSMP branch, starting
                                // from whichever origin and vertical offset were chosen above.
                                for (int m = 0; m <= Convert.ToInt16(Declarations.SwitchType[k]) - 1; m++)
                                {
                                    sw.WriteLine("Insert");
                                    sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg" + @"""");
                                    sw.WriteLine((PtPortSP[0] + m * Declarations.dblSwitchGap).ToString() + "," + (PtPortSP[1]- dblSwitchYDist).ToString());
                                    sw.WriteLine(1);
                                    sw.WriteLine(1);
                                    sw.WriteLine(0);
                                }
                            }

                            // Picks at most one OS/DS block, inserted at PtPortSP1. For example,
                            // OSOM with entry "2" and no DS inserts "OSOM-2.dwg", and the combined
                            // pair "23" with a DS inserts "OSOM-OL-23-DS.dwg". When both DS and
                            // OMLO are "0", nothing is inserted here.
                            if (Declarations.strDS[i] == "0" && OMLO[j] != "0")
                            {
                                //For without DS with OSOM or OSLO
                                sw.WriteLine("Insert");
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + OsName + "-" + OMLO[j] + ".dwg" + @"""");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[i] != "0" && OMLO[j] == "0")
                            {
                                //DS With Only OSLO
                                sw.WriteLine("Insert");
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"DS" + ".dwg" + @"""");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            } 
                            else if (Declarations.strDS[i] != "0" && OMLO[j] != "0")
                            {
                                //For With DS

                                //DS With OSOM or OSLO                                    
                                sw.WriteLine("Insert");                                    
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + OsName + "-" + OMLO[j] + "-DS" + ".dwg" + @"""");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }

                            //For NXBTC
                            if (Declarations.boolNXBTC)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine(@"""" + Declarations.strBlocksFilePath + @"NXBTC" + ".dwg" + @"""");
                                // With two controllers, the NXBTC block is shifted 5 drawing units
                                // left of PtPortFX1; the double is converted to text implicitly by
                                // the string concatenation.
                                if (Declarations.intNoOfController == 2)
                                {
                                    sw.WriteLine((Declarations.PtPortFX1[0]-5) + "," + Declarations.PtPortFX1[1].ToString());
                                }
                                else
                                {
                                    sw.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                                }                                    
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }

                            //Zoom As Required 
                            sw.WriteLine("CTAB");
                            sw.WriteLine("Layout1");
                            sw.WriteLine("MSPACE");

                            //***********************Adjust The Zoom After Each Iteration
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("E");
                            // The combined case always uses 1× and a 1:1 annotation scale.
                            // Otherwise, 1.1× with SR-S1 applies when DS, OMLO and switch type are
                            // all non-zero, or when OMLO is exactly "3". For example, DS "1", OMLO
                            // "2" and SwitchType "0" fall through to 1.2× with SR-S3.
                            if (BoolOSOMLO)
                            {
                                sw.WriteLine("ZOOM");
                                sw.WriteLine("S");
                                sw.WriteLine("1xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("1:1");
                            }
                            else if ((Declarations.strDS[i] != "0" && OMLO[j] != "0" && Declarations.SwitchType[k] != "0")
                                || OMLO[j] == "3")//Added for 3ft OS
                            {
                                sw.WriteLine("ZOOM");
                                sw.WriteLine("S");
                                sw.WriteLine("1.1xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("SR-S1");
                            }
                            else
                            {
                                sw.WriteLine("ZOOM");
                                sw.WriteLine("S");
                                sw.WriteLine("1.2xp");
                                sw.WriteLine("CANNOSCALE");
                                sw.WriteLine("SR-S3");
                            }
                            sw.WriteLine("PSPACE");
                            //*************************************************

                            sw.WriteLine("-LAYER");
                            sw.WriteLine("ON");
                            sw.WriteLine("Detail");
                            // The blank line ends the -LAYER prompt, as in the NXSMP branch.
                            sw.WriteLine("");

                            sw.WriteLine("-LAYER");
                            sw.WriteLine("ON");
                            sw.WriteLine("Lay_TitleBlock_Text");
                            sw.WriteLine("");
                            sw.WriteLine("SETVAR");
                            sw.WriteLine("CLAYER");
                            sw.WriteLine("Lay_TitleBlock_Text");
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("E");
                            sw.WriteLine("SETVAR");
                            sw.WriteLine("OSNAPCOORD");
                            // Typed MTEXT corners override running object snaps, so the
                            // title-block text is placed exactly as in the NXSMP branch.
                            sw.WriteLine("1");

                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1.12");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + @":}");
                            sw.WriteLine("");

                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1");
                            sw.WriteLine("L");
                            sw.WriteLine("A");
                            sw.WriteLine("0.75X");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            // The title text (strTitleCad), not the DWG file name, is split and
                            // written into the title block.
                            string strProjectNameSplitText = StandardFunctions.SplitTitleText(strTitleCad);
                            sw.WriteLine("{\\H0.0720;\\FARIAL;" + strProjectNameSplitText + "}");
                            sw.WriteLine("");

                            sw.WriteLine("MTEXT");
                            sw.WriteLine("15.6795,0.67");
                            sw.WriteLine("W");
                            sw.WriteLine("0.5");

                            // The date is taken again for each script, so scripts written on
                            // either side of midnight can carry different dates.
                            string strCadDate = System.DateTime.Now.ToString("MM/dd/yyyy");
                            sw.WriteLine("{\\H0.0650;\\FARIAL;" + strCadDate + "}");
                            sw.WriteLine("");

                            sw.WriteLine("SETVAR");
                            sw.WriteLine("CLAYER");
                            sw.WriteLine("WIRING");
                            sw.WriteLine("-LAYER");
                            sw.WriteLine("OFF");
                            // Turns off the viewport border layer before plotting, as in the other
                            // branch.
                            sw.WriteLine("Lay_VPLine");
                            sw.WriteLine("");

                            //Plotting each drawings as pdf
                            sw.WriteLine("-PLOT");
                            sw.WriteLine("y");
                            sw.WriteLine("Layout1");
                            sw.WriteLine("DWG To PDF.pc3");
                            // The -PLOT answers must stay line-for-line the same as in the NXSMP
                            // branch; they are positional replies to the command's prompts.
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
                            // The PDF goes to the folder set for this DS, OMLO and switch
                            // combination.
                            sw.WriteLine(@"""" + Declarations.strSave_path_pdf + @"\" + strProjectNameDwg + ".pdf" + @"""");
                            sw.WriteLine("y");
                            sw.WriteLine("y");

                            sw.WriteLine("SAVE");
                            sw.WriteLine(@"""" + Declarations.strSave_path_cad + @"\" + strProjectNameDwg + ".dwg" + @"""");
                            // As before, the overwrite confirmation is added only if the DWG
                            // already exists when the script is written.
                            if (System.IO.File.Exists(Declarations.strSave_path_cad + @"\" + strProjectNameDwg + ".dwg"))
                            {
                                sw.WriteLine("Y");
                                sw.WriteLine("Quit");
                            }
                            else
                            {
                                sw.WriteLine("Quit");
                            }
                            // Closes this script before the next combination opens its own file;
                            // Create_Drawings_From_Script runs only after every loop has finished.
                            sw.Close();
                        }                               
                    }
                }
                #endregion
            }

            //Call the creation of drawings
            StandardFunctions.Create_Drawings_From_Script(SaveDir);
        }
    }
}
