/*
 * Writes one CAD command script (.scr) per combination of drawing options, then passes the folder
 * of scripts to StandardFunctions.Create_Drawings_From_Script. All input comes from static fields
 * on Declarations. When strNxsmp has entries, the combinations are NXSMP count × switch count;
 * otherwise they are DS value × room value (from strOM and/or strLO) × switch count. For each
 * combination, StandardFunctions supplies target folders, stored back into
 * Declarations.strSave_path_cad and strSave_path_pdf, and two titles. The script inserts a base
 * drawing and blocks at points taken from Declarations, fills the title block, plots a PDF, saves
 * a DWG and quits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Folders and titles for every combination are computed before that combination's script
        /// is opened, because the script text embeds them. The final call happens only after every
        /// writer in both branches has been closed, so each script is complete on disk when it is
        /// handed on.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_NXRC_UL924_NXRM_H_1C()
        {
            // BaseFilePath holds the same value as Declarations.strBlocksFilePath; base drawings
            // are addressed through this local, and blocks through the Declarations field
            // directly.
            string BaseFilePath = Declarations.strBlocksFilePath;
            string Basefilename = StandardFunctions.GetBaseFileDet();
            String strScriptFileDir = "Scripts";
            // DeleteFilesFromFolder runs on the Scripts folder before CreateDirectory, which does
            // nothing if the folder already exists. Because the whole folder is handed on at the
            // end, any file left in it would be passed on along with this run's scripts.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strScriptFileDir);
            System.IO.Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strScriptFileDir);
            string strScriptFileSavePath = Declarations.strSaveFilePath + "\\" + strScriptFileDir;
            // A non-empty strNxsmp selects the NXSMP branch, and strOM, strLO and strDS are then
            // ignored. An empty strNxsmp selects the DS/room branch below.
            if (Declarations.strNxsmp.Count > 0)
            {
                // One script is written per pair of NXSMP count and switch count. For example,
                // strNxsmp {"1","2"} with SwitchType {"0","3"} gives four scripts. Every entry
                // must parse with Convert.ToInt16, or a FormatException stops the run partway
                // through.
                for (int NXSMPNo = 0; NXSMPNo <= Declarations.strNxsmp.Count - 1; NXSMPNo++)
                {
                    for (int SWNo = 0; SWNo <= Declarations.SwitchType.Count - 1; SWNo++)
                    {
                        // The first boolean argument is true for this NXSMP branch and false in
                        // the DS/room branch. The second selects the CAD folder (true) or the PDF
                        // folder (false). The unused DS, OM and LO slots are passed as 0.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[NXSMPNo]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[NXSMPNo]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                        // Two titles are requested: stroldTitle, with first argument false, is
                        // printed in the title block; strNewTitle, with first argument true, names
                        // the .scr, .pdf and .dwg files.
                        string stroldTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[NXSMPNo]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                        var strNewTitle = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[NXSMPNo]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));

                        // The writer overwrites any file with the same name. If two combinations
                        // yield the same strNewTitle, only the later script survives.
                        StreamWriter outputFile = new StreamWriter(strScriptFileSavePath + "\\" + strNewTitle + ".scr");
                        // Setting ATTREQ to 0 stops Insert from prompting for attribute values, so
                        // the script's fixed sequence of answers stays aligned with the prompts.
                        outputFile.WriteLine("ATTREQ");
                        outputFile.WriteLine(0);
                        outputFile.WriteLine("CTAB");
                        outputFile.WriteLine("MODEL");
                        // Each Insert here and below is answered with the block path, the
                        // insertion point, X scale 1, Y scale 1 and rotation 0. That is why "1, 1,
                        // 0" follows every point.
                        outputFile.WriteLine("Insert");
                        // The base drawing is read from a folder named after the room controller
                        // and the controller count, for example "…-2C". When the NXSMP count is
                        // "0", "_NXSMP_" in the base file name is swapped for "_DS_" to pick a
                        // different base drawing.
                        if (Declarations.strNxsmp[NXSMPNo] != "0")
                            outputFile.WriteLine("\"" + BaseFilePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + Basefilename + ".dwg" + "\"");
                        else
                            outputFile.WriteLine("\"" + BaseFilePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + Basefilename.Replace("_NXSMP_", "_DS_") + ".dwg" + "\"");


                        outputFile.WriteLine("0,0");
                        outputFile.WriteLine(1);
                        outputFile.WriteLine(1);
                        outputFile.WriteLine(0);

                        // A switch count of "0" skips the switch line and all switch blocks. The
                        // comparison is on the string, so only the exact text "0" counts as none.
                        if (Declarations.SwitchType[SWNo] != "0")
                        {
                            outputFile.WriteLine("Insert");
                            outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg" + "\"");

                            outputFile.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            outputFile.WriteLine(1);
                            outputFile.WriteLine(1);
                            outputFile.WriteLine(0);
                            // Switches run rightward from PtPortSP1 and sit dblSwitchYDist below
                            // it. For SwitchType "3" with gap g, the X positions are x, x+g and
                            // x+2g.
                            for (int SwitchNo = 0; SwitchNo <= Convert.ToInt16(Declarations.SwitchType[SWNo]) - 1; SwitchNo++)
                            {
                                outputFile.WriteLine("Insert");
                                // The "-2C" switch block and the dblSwitchGap_2C spacing are used
                                // only when there are two controllers and exactly four switches.
                                // Every other case uses the plain block and dblSwitchGap.
                                if (Declarations.intNoOfController == 2 && Declarations.SwitchType[SWNo] == "4")
                                {
                                    outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + "-2C.dwg" + "\"");
                                    outputFile.WriteLine((Declarations.PtPortSP1[0] + SwitchNo * Declarations.dblSwitchGap_2C).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                else
                                {
                                    outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg" + "\"");
                                    outputFile.WriteLine((Declarations.PtPortSP1[0] + SwitchNo * Declarations.dblSwitchGap).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(0);
                            }
                        }
                        if (Declarations.strNxsmp[NXSMPNo] != "0")
                        {
                            // NXSMP blocks are placed leftward from PtPortFX1: block No sits at X
                            // = PtPortFX1[0] − dblNXSMPXDist_NXRM − No × dblNXSMPGAP. With two
                            // blocks, the second is one gap further left than the first.
                            for (int No = 0; No <= Convert.ToInt16(Declarations.strNxsmp[NXSMPNo]) - 1; No++)
                            {
                                outputFile.WriteLine("Insert");
                                outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + "-M.dwg" + "\"");
                                outputFile.WriteLine((Declarations.PtPortFX1[0] - Declarations.dblNXSMPXDist_NXRM - No * Declarations.dblNXSMPGAP).ToString() + "," + (Declarations.PtPortFX1[1] - Declarations.dblNXSMPYDist_NXRM).ToString());
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(0);
                            }
                        }
                        // The NXBTC block is independent of the loop variables. When boolNXBTC is
                        // set, it is inserted at PtPortSP2 in every script of this branch.
                        if (Declarations.boolNXBTC)
                        {
                            outputFile.WriteLine("Insert");
                            outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC-NXRM.dwg" + "\"");
                            outputFile.WriteLine(Declarations.PtPortSP2[0].ToString() + "," + Declarations.PtPortSP2[1].ToString());
                            outputFile.WriteLine(1);
                            outputFile.WriteLine(1);
                            outputFile.WriteLine(0);

                        }
                        // The script switches to Layout1 and enters the viewport with MSPACE. Zoom
                        // extents is followed by a ZOOM Scale relative to paper space ("xp").
                        // CANNOSCALE is then set, so the view scale and annotation scale change
                        // together.
                        outputFile.WriteLine("CTAB");
                        outputFile.WriteLine("Layout1");
                        outputFile.WriteLine("MSPACE");
                        outputFile.WriteLine("ZOOM");
                        outputFile.WriteLine("E");

                        outputFile.WriteLine("ZOOM");
                        outputFile.WriteLine("S");
                        // With two controllers the view is scaled 1.05xp with annotation scale
                        // SR-S0; any other controller count uses 1.2xp with SR-S3.
                        if (Declarations.intNoOfController == 2)
                        {
                            outputFile.WriteLine("1.05xp");
                            outputFile.WriteLine("CANNOSCALE");
                            outputFile.WriteLine("SR-S0");
                        }
                        else
                        {
                            outputFile.WriteLine("1.2xp");
                            outputFile.WriteLine("CANNOSCALE");
                            outputFile.WriteLine("SR-S3");
                        }
                        outputFile.WriteLine("PSPACE");
                        // Each -LAYER command ends on the empty line that follows it. Without that
                        // blank answer, the next script line would be read as another LAYER
                        // option.
                        outputFile.WriteLine("-LAYER");
                        outputFile.WriteLine("ON");
                        outputFile.WriteLine("Detail");
                        outputFile.WriteLine("");
                        outputFile.WriteLine("-LAYER");
                        outputFile.WriteLine("ON");
                        outputFile.WriteLine("Lay_TitleBlock_Text");
                        outputFile.WriteLine("");
                        // Title-block text goes on Lay_TitleBlock_Text. OSNAPCOORD 1 makes typed
                        // coordinates override running object snaps, so the MTEXT corners below
                        // land exactly at the given points.
                        outputFile.WriteLine("SETVAR");
                        outputFile.WriteLine("CLAYER");
                        outputFile.WriteLine("Lay_TitleBlock_Text");
                        outputFile.WriteLine("ZOOM");
                        outputFile.WriteLine("E");
                        outputFile.WriteLine("SETVAR");
                        outputFile.WriteLine("OSNAPCOORD");
                        outputFile.WriteLine("1");

                        // MTEXT takes a first corner, W sets the width to 2.5, and the text itself
                        // follows; the empty line ends the text. In the string, \L underlines, \H
                        // sets the height and \F selects the font.
                        outputFile.WriteLine("MTEXT");
                        outputFile.WriteLine("13.55,1.12");
                        outputFile.WriteLine("W");
                        outputFile.WriteLine("2.5");
                        outputFile.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        outputFile.WriteLine("");

                        // This MTEXT adds the L/A/0.75X options, which set line spacing to "at
                        // least" 0.75 times single, before the same width option. The title text
                        // comes from SplitTitleText on stroldTitle, not on strNewTitle.
                        outputFile.WriteLine("MTEXT");
                        outputFile.WriteLine("13.55,1");
                        outputFile.WriteLine("L");
                        outputFile.WriteLine("A");
                        outputFile.WriteLine("0.75X");
                        outputFile.WriteLine("W");
                        outputFile.WriteLine("2.5");
                        var title = StandardFunctions.SplitTitleText(stroldTitle);

                        outputFile.WriteLine("{" + @"\H0.0720;\FARIAL;" + title + "}");
                        outputFile.WriteLine("");

                        outputFile.WriteLine("MTEXT");
                        outputFile.WriteLine("15.6795,0.67");
                        outputFile.WriteLine("W");
                        outputFile.WriteLine("0.5");
                        // In a custom format "/" is replaced by the current culture's date
                        // separator, which Create_Wiring_Diagram sets to the invariant "/".
                        string strDate = DateTime.Now.ToString("MM/dd/yyyy");
                        outputFile.WriteLine("{" + @"\H0.0650;\FARIAL;" + strDate + "}");

                        outputFile.WriteLine("");
                        // After the text, CLAYER returns to WIRING, and Lay_VPLine is turned off
                        // before plotting so that layer's content does not appear in the PDF.
                        outputFile.WriteLine("SETVAR");
                        outputFile.WriteLine("CLAYER");
                        outputFile.WriteLine("WIRING");
                        outputFile.WriteLine("-LAYER");
                        outputFile.WriteLine("OFF");
                        outputFile.WriteLine("Lay_VPLine");
                        outputFile.WriteLine("");

                        // The detailed -PLOT dialogue expects its answers in a fixed order:
                        // device, paper size, orientation, area, scale, centring, plot style table
                        // and so on. Inserting or dropping any line shifts every later answer onto
                        // the wrong prompt. The PDF path comes from strSave_path_pdf set for this
                        // combination.
                        outputFile.WriteLine("-PLOT");
                        outputFile.WriteLine("y");
                        outputFile.WriteLine("Layout1");
                        outputFile.WriteLine("DWG To PDF.pc3");
                        outputFile.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                        outputFile.WriteLine("m");
                        outputFile.WriteLine("l");
                        outputFile.WriteLine("n");
                        outputFile.WriteLine("e");
                        outputFile.WriteLine("f");
                        outputFile.WriteLine("C");
                        outputFile.WriteLine("y");
                        outputFile.WriteLine("monochrome.ctb");
                        outputFile.WriteLine("n");
                        outputFile.WriteLine("n");
                        outputFile.WriteLine("y");
                        outputFile.WriteLine("n");
                        outputFile.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strNewTitle + ".pdf" + "\"");
                        outputFile.WriteLine("y");
                        outputFile.WriteLine("y");
                        outputFile.WriteLine("SAVE");
                        outputFile.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strNewTitle + ".dwg" + "\"");
                        // If the DWG already exists when the script is written, SAVE is expected
                        // to ask whether to replace it, so "Y" is added before Quit. The check
                        // happens now, not when the script runs, so a file created in between
                        // leaves the prompt unanswered.
                        if (File.Exists(Declarations.strSave_path_cad + "\\" + strNewTitle + ".dwg"))
                        {
                            outputFile.WriteLine("Y");
                            outputFile.WriteLine("Quit");
                        }
                        else
                            outputFile.WriteLine("Quit");

                        outputFile.Close();
                    }
                }
            }
            else
            {
                // Without NXSMP entries, a list of room values is built. If the first OM and the
                // first LO entries are both positive, it holds every OM+LO text pair. For example,
                // OM {"1","2"} and LO {"1"} give {"11","21"}. Otherwise it is the OM list if the
                // first OM is positive, else the LO list.
                List<string> OMLO = new List<string>();
                bool boolonlyOM = false;
                bool boolonlyLO = false;
                bool boolomlo = false;
                string strFilename = "";
                // Only element [0] of strOM and strLO is tested. Later entries may be "0" and are
                // still combined, so strOM {"1"} with strLO {"2","0"} gives {"12","10"}.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int OMNo = 0; OMNo <= Declarations.strOM.Count - 1; OMNo++)
                    {
                        for (int LONo = 0; LONo <= Declarations.strLO.Count - 1; LONo++)
                        {
                            OMLO.Add(Declarations.strOM[OMNo] + Declarations.strLO[LONo]);
                        }
                    }
                    boolomlo = true;
                    // strFilename becomes the prefix of the room block name inserted later, for
                    // example "OSOM-OL-21.dwg" or "OSOM-2.dwg".
                    strFilename = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OMLO refers to the same list as Declarations.strOM (and to strLO below),
                    // not a copy. It is only read in this method.
                    OMLO = Declarations.strOM;
                    boolonlyOM = true;
                    strFilename = "OSOM";
                }
                else
                {
                    // The LO list is used whenever the first two tests fail, even if strLO is
                    // empty. In that case OMLO has no entries and this branch writes no scripts.
                    OMLO = Declarations.strLO;
                    boolonlyLO = true;
                    strFilename = "OSLO";
                }
                // One script is written per DS value × room value × switch count, so 2 DS, 2 rooms
                // and 3 switch counts give 12 scripts.
                for (int DSNo = 0; DSNo <= Declarations.strDS.Count - 1; DSNo++)
                {
                    for (int RooNo = 0; RooNo <= OMLO.Count - 1; RooNo++)
                    {
                        for (int SWNo = 0; SWNo <= Declarations.SwitchType.Count - 1; SWNo++)
                        {
                            string stroldTitle = "", strNewTitle = "";
                            if (boolomlo)
                            {
                                // A combined value is split back apart: the first character is
                                // passed as the OM count and the remainder as the LO count. For
                                // "21", OM is 2 and LO is 1. This only recovers the values when
                                // the OM entry is a single character.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo].Substring(0, 1)), Convert.ToInt16(OMLO[RooNo].Substring(1)), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo].Substring(0, 1)), Convert.ToInt16(OMLO[RooNo].Substring(1)), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                stroldTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo].Substring(0, 1)), Convert.ToInt16(OMLO[RooNo].Substring(1)), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                strNewTitle = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo].Substring(0, 1)), Convert.ToInt16(OMLO[RooNo].Substring(1)), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                            }
                            else if (boolonlyOM)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo]), 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo]), 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                stroldTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo]), 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                strNewTitle = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), Convert.ToInt16(OMLO[RooNo]), 0, Convert.ToInt16(Declarations.SwitchType[SWNo]));
                            }
                            else
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[DSNo]), 0, Convert.ToInt16(OMLO[RooNo]), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), 0, Convert.ToInt16(OMLO[RooNo]), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                stroldTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), 0, Convert.ToInt16(OMLO[RooNo]), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                                strNewTitle = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[DSNo]), 0, Convert.ToInt16(OMLO[RooNo]), Convert.ToInt16(Declarations.SwitchType[SWNo]));
                            }


                            // This script has the same structure as in the NXSMP branch, but the
                            // base drawing path never has "_NXSMP_" replaced here.
                            StreamWriter outputFile = new StreamWriter(strScriptFileSavePath + "\\" + strNewTitle + ".scr");
                            outputFile.WriteLine("ATTREQ");
                            outputFile.WriteLine(0);
                            outputFile.WriteLine("CTAB");
                            outputFile.WriteLine("MODEL");
                            outputFile.WriteLine("Insert");
                            outputFile.WriteLine("\"" + BaseFilePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + Basefilename + ".dwg" + "\"");

                            outputFile.WriteLine("0,0");
                            outputFile.WriteLine(1);
                            outputFile.WriteLine(1);
                            outputFile.WriteLine(0);

                            if (Declarations.SwitchType[SWNo] != "0")
                            {
                                // Only the first two elements of dblPoints are written into the
                                // script; element 2 is set to 0 and never read.
                                double[] dblPoints = new double[3];
                                string strfname = "";
                                double dblSwitchYDist = 0;
                                // With no DS and no room block, switches start at PtPortSP1 using
                                // the plain SwitchLine and dblSwitchYDist. Any DS or room block
                                // moves them to PtPortSP2 with SwitchLine-DS and
                                // dblSwitchYDist_Ds.
                                if (Declarations.strDS[DSNo] == "0" && OMLO[RooNo] == "0")
                                {
                                    dblPoints[0] = Declarations.PtPortSP1[0];
                                    dblPoints[1] = Declarations.PtPortSP1[1];
                                    dblPoints[2] = 0;
                                    strfname = "SwitchLine";
                                    dblSwitchYDist = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    dblPoints[0] = Declarations.PtPortSP2[0];
                                    dblPoints[1] = Declarations.PtPortSP2[1];
                                    dblPoints[2] = 0;
                                    strfname = "SwitchLine-DS";
                                    dblSwitchYDist = Declarations.dblSwitchYDist_Ds;
                                }
                                outputFile.WriteLine("Insert");
                                outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + strfname + ".dwg" + "\"");

                                outputFile.WriteLine(dblPoints[0].ToString() + "," + dblPoints[1].ToString());
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(0);
                                // Spacing follows the same rule as the NXSMP branch, but measured
                                // from dblPoints. For example, 4 switches with two controllers use
                                // the "-2C" block at x, x+g2, x+2·g2 and x+3·g2, where g2 is
                                // dblSwitchGap_2C.
                                for (int SwitchNo = 0; SwitchNo <= Convert.ToInt16(Declarations.SwitchType[SWNo]) - 1; SwitchNo++)
                                {
                                    outputFile.WriteLine("Insert");
                                    if (Declarations.intNoOfController == 2 && Declarations.SwitchType[SWNo] == "4")
                                    {
                                        outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + "-2C.dwg" + "\"");
                                        outputFile.WriteLine((dblPoints[0] + SwitchNo * Declarations.dblSwitchGap_2C).ToString() + "," + (dblPoints[1] - dblSwitchYDist).ToString());
                                    }
                                    else
                                    {
                                        outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg" + "\"");
                                        outputFile.WriteLine((dblPoints[0] + SwitchNo * Declarations.dblSwitchGap).ToString() + "," + (dblPoints[1] - dblSwitchYDist).ToString());
                                    }
                                    outputFile.WriteLine(1);
                                    outputFile.WriteLine(1);
                                    outputFile.WriteLine(0);
                                }
                            }

                            // Exactly one block or none is added at PtPortSP1, chosen by which of
                            // DS and room are the text "0". Room only gives strFilename-room.dwg;
                            // DS only gives DS.dwg; both give strFilename-room-DS.dwg. When both
                            // are "0", no block is inserted.
                            if (Declarations.strDS[DSNo] == "0" && OMLO[RooNo] != "0")
                            {
                                outputFile.WriteLine("Insert");

                                outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + strFilename + "-" + OMLO[RooNo] + ".dwg" + "\"");

                                outputFile.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(0);
                            }
                            else if (Declarations.strDS[DSNo] != "0" && OMLO[RooNo] == "0")
                            {
                                outputFile.WriteLine("Insert");

                                outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg" + "\"");

                                outputFile.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(0);
                            }
                            else if (Declarations.strDS[DSNo] != "0" && OMLO[RooNo] != "0")
                            {
                                outputFile.WriteLine("Insert");
                                outputFile.WriteLine("\"" + Declarations.strBlocksFilePath + strFilename + "-" + OMLO[RooNo] + "-DS.dwg" + "\"");
                                outputFile.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(1);
                                outputFile.WriteLine(0);
                            }
                            outputFile.WriteLine("CTAB");
                            outputFile.WriteLine("Layout1");
                            outputFile.WriteLine("MSPACE");
                            outputFile.WriteLine("ZOOM");
                            outputFile.WriteLine("E");
                            // For combined OM+LO rooms, the ZOOM Scale and CANNOSCALE steps are
                            // skipped, leaving the view at zoom extents and the annotation scale
                            // unchanged.
                            if (!boolomlo)
                            {
                                outputFile.WriteLine("ZOOM");
                                outputFile.WriteLine("S");
                                // With two controllers, LO-only rooms use 1xp and scale 1:1, while
                                // OM-only rooms use 1.05xp and SR-S0.
                                if (Declarations.intNoOfController == 2)
                                {
                                    if (boolonlyLO)
                                    {
                                        outputFile.WriteLine("1xp");
                                        outputFile.WriteLine("CANNOSCALE");
                                        outputFile.WriteLine("1:1");
                                    }
                                    else
                                    {
                                        outputFile.WriteLine("1.05xp");
                                        outputFile.WriteLine("CANNOSCALE");
                                        outputFile.WriteLine("SR-S0");
                                    }
                                }
                                else
                                {
                                    // With any other controller count, the combination of a DS,
                                    // room value "3" and at least one switch uses 1.1xp and SR-S1.
                                    // Every other combination uses 1.15xp and SR-S2.
                                    if (Declarations.strDS[DSNo] != "0" && OMLO[RooNo] == "3" && Declarations.SwitchType[SWNo] != "0")
                                    {
                                        outputFile.WriteLine("1.1xp");
                                        outputFile.WriteLine("CANNOSCALE");
                                        outputFile.WriteLine("SR-S1");
                                    }
                                    else
                                    {
                                        outputFile.WriteLine("1.15xp");
                                        outputFile.WriteLine("CANNOSCALE");
                                        outputFile.WriteLine("SR-S2");
                                    }
                                }
                            }
                            outputFile.WriteLine("PSPACE");
                            outputFile.WriteLine("-LAYER");
                            outputFile.WriteLine("ON");
                            outputFile.WriteLine("Detail");
                            outputFile.WriteLine("");
                            outputFile.WriteLine("-LAYER");
                            outputFile.WriteLine("ON");
                            outputFile.WriteLine("Lay_TitleBlock_Text");
                            outputFile.WriteLine("");
                            outputFile.WriteLine("SETVAR");
                            outputFile.WriteLine("CLAYER");
                            outputFile.WriteLine("Lay_TitleBlock_Text");
                            outputFile.WriteLine("ZOOM");
                            outputFile.WriteLine("E");
                            outputFile.WriteLine("SETVAR");
                            outputFile.WriteLine("OSNAPCOORD");
                            outputFile.WriteLine("1");
                            outputFile.WriteLine("MTEXT");
                            outputFile.WriteLine("13.55,1.12");
                            outputFile.WriteLine("W");
                            outputFile.WriteLine("2.5");
                            outputFile.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            outputFile.WriteLine("");

                            outputFile.WriteLine("MTEXT");
                            outputFile.WriteLine("13.55,1");
                            outputFile.WriteLine("L");
                            outputFile.WriteLine("A");
                            outputFile.WriteLine("0.75X");
                            outputFile.WriteLine("W");
                            outputFile.WriteLine("2.5");
                            var title = StandardFunctions.SplitTitleText(stroldTitle);

                            outputFile.WriteLine("{" + @"\H0.0720;\FARIAL;" + title + "}");
                            outputFile.WriteLine("");

                            outputFile.WriteLine("MTEXT");
                            outputFile.WriteLine("15.6795,0.67");
                            outputFile.WriteLine("W");
                            outputFile.WriteLine("0.5");
                            // strDate is formatted with the same pattern as in the NXSMP branch,
                            // so the comment there on the date separator applies here too.
                            string strDate = DateTime.Now.ToString("MM/dd/yyyy");
                            outputFile.WriteLine("{" + @"\H0.0650;\FARIAL;" + strDate + "}");

                            outputFile.WriteLine("");
                            outputFile.WriteLine("SETVAR");
                            outputFile.WriteLine("CLAYER");
                            outputFile.WriteLine("WIRING");
                            outputFile.WriteLine("-LAYER");
                            outputFile.WriteLine("OFF");
                            outputFile.WriteLine("Lay_VPLine");
                            outputFile.WriteLine("");

                            outputFile.WriteLine("-PLOT");
                            outputFile.WriteLine("y");
                            outputFile.WriteLine("Layout1");
                            outputFile.WriteLine("DWG To PDF.pc3");
                            outputFile.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            outputFile.WriteLine("m");
                            outputFile.WriteLine("l");
                            outputFile.WriteLine("n");
                            outputFile.WriteLine("e");
                            outputFile.WriteLine("f");
                            outputFile.WriteLine("C");
                            outputFile.WriteLine("y");
                            outputFile.WriteLine("monochrome.ctb");
                            outputFile.WriteLine("n");
                            outputFile.WriteLine("n");
                            outputFile.WriteLine("y");
                            outputFile.WriteLine("n");
                            outputFile.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strNewTitle + ".pdf" + "\"");
                            outputFile.WriteLine("y");
                            outputFile.WriteLine("y");
                            outputFile.WriteLine("SAVE");
                            outputFile.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strNewTitle + ".dwg" + "\"");
                            // As in the NXSMP branch, the replace answer "Y" is written only if
                            // the DWG already exists when the script is generated.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + strNewTitle + ".dwg"))
                            {
                                outputFile.WriteLine("Y");
                                outputFile.WriteLine("Quit");
                            }
                            else
                                outputFile.WriteLine("Quit");

                            outputFile.Close();
                        }
                    }
                }
            }
            // Runs once, after both branches, on the whole Scripts folder. If no combination
            // produced a script, the folder passed on is empty.
            StandardFunctions.Create_Drawings_From_Script(strScriptFileSavePath);

        }
    }
}
