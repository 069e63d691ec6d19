/*
 * Writes one AutoCAD script (.scr) per drawing variant into a Scripts folder under
 * Declarations.strSaveFilePath, then passes that folder to
 * StandardFunctions.Create_Drawings_From_Script. When Declarations.strNxsmp has entries, the
 * variants are every pair of NXSMP count and switch type. Otherwise they are every combination of
 * DS entry, OM/LO code and switch type. Each script inserts a base drawing and positioned blocks
 * in model space, writes title and date text on Layout1, plots a PDF and saves a DWG. Per variant
 * it overwrites the shared Declarations.strSave_path_cad and strSave_path_pdf before writing the
 * script that uses them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Takes no parameters and returns nothing: every input comes from Declarations static
        /// fields and StandardFunctions helpers. Its results are the .scr files and whatever
        /// Create_Drawings_From_Script builds from them. A Declarations string that Convert.ToInt16
        /// cannot parse throws FormatException. That stops the batch partway, leaving the scripts
        /// already written in the folder and skipping the final call.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_ALCR1277_NXRM_H_1C()
        {
            // strProjectFilePath holds the same value as Declarations.strBlocksFilePath. Both are
            // joined directly with relative names such as BaseFiles\ and NXBTC.dwg with no
            // separator added, so the stored path has to end with a backslash.
            string strProjectFilePath = Declarations.strBlocksFilePath;
            // Read once and shared by every variant; the NXSMP mode only rewrites a local copy of
            // it, never this value.
            string strBaseFile = StandardFunctions.GetBaseFileDet();// File name base on criteria selected with respect to Quantity Type (LC or LO or OL)
            string strFolderName = "Scripts";

            // Clearing first means the folder handed to Create_Drawings_From_Script at the end
            // holds only this run's scripts. CreateDirectory does nothing when the folder already
            // exists.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strFolderName);
            System.IO.Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strFolderName);
            string strLocation = Declarations.strSaveFilePath + "\\" + strFolderName;


            // An empty NXSMP list selects the second mode, built from the DS and OM/LO lists; the
            // two modes never mix in one run.
            if (Declarations.strNxsmp.Count > 0)
            {
                // One script per pair of NXSMP entry and switch type, so 2 NXSMP entries and 3
                // switch types give 6 scripts. Each script is named by the second title line. If
                // two pairs produce the same line, the later StreamWriter overwrites the earlier
                // file.
                for (int iNXSMP = 0; iNXSMP <= Declarations.strNxsmp.Count - 1; iNXSMP++)
                {
                    for (int iType = 0; iType <= Declarations.SwitchType.Count - 1; iType++)
                    {
                        #region "Get Save Location Specific to with or without switch and with or without NXSMP"
                        // These shared fields are reassigned for every pair and read back when
                        // this pair's PLOT and SAVE answers are written, so each script holds its
                        // own variant's folders. The two calls differ only in the second argument,
                        // true for the CAD path and false for the PDF path. The first argument is
                        // true throughout this mode and false in the other, where the NXSMP slot
                        // is 0.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[iNXSMP]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[iType]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[iNXSMP]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[iType]));
                        #endregion

                        string strTitle;
                        // The first title line becomes title-block text through SplitTitleText.
                        // The second names the .scr, .pdf and .dwg files, so it must be valid as a
                        // file name.
                        strTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[iNXSMP]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[iType])); //Get Title Block 1st Line
                        string strTitle_2 = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[iNXSMP]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[iType]));//Get Title Block 2nd line

                        using (var writer = new StreamWriter(strLocation + "\\" + strTitle_2 + ".scr"))
                        {
                            // PtX only shifts the Y of the NXSMP blocks. With one controller and
                            // NXSMP "2", switch "0" gives -0.75, so Y = PtPortFX1[1] -
                            // dblNXSMPYDist_NXRM + 0.75. A non-zero switch gives 0.75 instead,
                            // placing the blocks 0.75 lower. With two controllers PtX stays 0.
                            // When NXSMP is "0" no NXSMP block is drawn and the value goes unused.
                            double PtX = 0;
                            if (Declarations.intNoOfController == 1 && Declarations.SwitchType[iType] == "0" && Declarations.strNxsmp[iNXSMP] != "0")
                            {
                                PtX = -0.75;
                            }
                            else if (Declarations.intNoOfController == 1)
                            {
                                PtX = 0.75;
                            }


                            // ATTREQ 0 stops INSERT from prompting for attribute values. Each
                            // INSERT below then consumes exactly the lines written after it: block
                            // path, insertion point, X scale, Y scale and rotation. With attribute
                            // prompts on, AutoCAD would read the following lines as attribute
                            // values and every later answer would be misaligned.
                            writer.WriteLine("ATTREQ");
                            writer.WriteLine(0);

                            // All blocks are inserted in model space; the script switches to
                            // Layout1 only after the last insertion.
                            writer.WriteLine("CTAB");
                            writer.WriteLine("MODEL");
                            #region "Insert Base File"
                            writer.WriteLine("Insert");

                            string strBaseFileDet = "";

                            #region "Remove Head End DS"
                            // The base drawing depends on the variant. NXSMP "0" swaps the _NXSMP_
                            // part of the base name for _DS_, so X_NXSMP_Y loads X_DS_Y.dwg. One
                            // controller with switch "0" appends _0S to the unchanged name. Any
                            // other pair uses the name as is. Every case loads from the BaseFiles
                            // subfolder named strRoomController1, a hyphen, the controller count
                            // and C, such as ...-2C.
                            if (Declarations.strNxsmp[iNXSMP] == "0")
                            {
                                strBaseFileDet = strBaseFile.Replace("_NXSMP_", "_DS_");
                                writer.WriteLine("\"" + strProjectFilePath + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseFileDet + ".dwg\"");
                            }
                            else if (Declarations.intNoOfController == 1 && Declarations.SwitchType[iType] == "0")
                            {
                                writer.WriteLine("\"" + strProjectFilePath + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseFile + "_0S.dwg\"");
                            }
                            else
                            {
                                strBaseFileDet = strBaseFile;
                                writer.WriteLine("\"" + strProjectFilePath + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseFileDet + ".dwg\"");
                            }
                            #endregion

                            // The base drawing goes at 0,0 with scale 1, 1 and rotation 0. The
                            // Declarations port points used for later blocks are therefore
                            // absolute model-space coordinates against it.
                            writer.WriteLine("0,0");
                            writer.WriteLine(1);
                            writer.WriteLine(1);
                            writer.WriteLine(0);
                            #endregion
                            #region "Insert Switch Block"
                            // Switch type "0" means no switch line and no switch blocks. Any other
                            // value is also the number of switch blocks drawn.
                            if (Declarations.SwitchType[iType] != "0")
                            {
                                writer.WriteLine("Insert");
                                writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\SwitchLine.dwg""");
                                writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0]) + "," + Convert.ToString(Declarations.PtPortSP1[1]));
                                writer.WriteLine(1);
                                writer.WriteLine(1);
                                writer.WriteLine(0);

                                // Switch blocks form a row to the right of PtPortSP1,
                                // dblSwitchYDist below it. With PtPortSP1 (10, 5), dblSwitchGap
                                // 1.5, dblSwitchYDist 2 and type "3", the blocks land at 10,3,
                                // then 11.5,3, then 13,3. Only two controllers with type "4" use
                                // the -2C drawing and dblSwitchGap_2C.
                                for (int i = 0; i <= Convert.ToInt16(Declarations.SwitchType[iType]) - 1; i++)
                                {
                                    writer.WriteLine("Insert");
                                    if (Declarations.intNoOfController == 2 && Declarations.SwitchType[iType] == "4")//With 2 interface, using 2-Switch Block
                                        {
                                        writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + "-2C.dwg\"");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0] + i * Declarations.dblSwitchGap_2C) + "," + Convert.ToString(Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                                    }
                                    else if (Declarations.intNoOfController == 1)
                                    {
                                        writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg\"");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0] + i * Declarations.dblSwitchGap) + "," + Convert.ToString(Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                                    }
                                    else
                                    {
                                        writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg\"");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0] + i * Declarations.dblSwitchGap) + "," + Convert.ToString(Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                                    }
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);
                                }
                            }
                            #endregion

                            #region "Insert NXSMP NXRM"
                            // Draws one NXSMP block per unit of the count, spaced dblNXSMPGAP
                            // apart and starting dblNXSMPXDist_NXRM from PtPortFX1.
                            if (Declarations.strNxsmp[iNXSMP] != "0")
                            {
                                for (int i = 0; i <= Convert.ToInt16(Declarations.strNxsmp[iNXSMP]) - 1; i++)
                                {
                                    writer.WriteLine("Insert");
                                    // With one controller the row runs to the right of the port.
                                    // Otherwise the mirrored -M drawing is used and both offset
                                    // and gap are subtracted, so the row runs left. Example:
                                    // PtPortFX1[0] 20, offset 1, gap 2, count 2 gives X 21 and 23
                                    // for one controller, and 19 and 17 otherwise.
                                    if (Declarations.intNoOfController == 1)
                                    {
                                        writer.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                                        writer.WriteLine(Declarations.PtPortFX1[0] + Declarations.dblNXSMPXDist_NXRM + (i * Declarations.dblNXSMPGAP) + "," + (Declarations.PtPortFX1[1] - Declarations.dblNXSMPYDist_NXRM - PtX));
                                    }
                                    else
                                    {
                                        writer.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + "-M.dwg\"");///To insert Mirror
                                        writer.WriteLine(Declarations.PtPortFX1[0] - Declarations.dblNXSMPXDist_NXRM - (i * Declarations.dblNXSMPGAP) + "," + (Declarations.PtPortFX1[1] - Declarations.dblNXSMPYDist_NXRM - PtX));
                                    }
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);
                                }
                            }
                            #endregion

                            #region "Insert NXBTC/NXBTC-NXRM"
                            // NXBTC placement depends on the variant. One controller without NXSMP
                            // uses PtPortFX1. One controller with NXSMP moves to PtPortFX2,
                            // leaving PtPortFX1 free. Any other controller count inserts the
                            // NXBTC-NXRM drawing at PtPortSP2. These drawings come from the
                            // project path root, not the Switches or NXSMP subfolders.
                            if (Declarations.boolNXBTC)
                            {
                                writer.WriteLine("Insert");
                                if (Declarations.intNoOfController == 1)
                                {
                                    if (Declarations.strNxsmp[iNXSMP] == "0")
                                    {
                                        writer.WriteLine("\"" + strProjectFilePath + @"NXBTC.dwg""");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortFX1[0]) + "," + Convert.ToString(Declarations.PtPortFX1[1]));
                                    }
                                    else
                                    {
                                        writer.WriteLine("\"" + strProjectFilePath + @"NXBTC.dwg""");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortFX2[0]) + "," + Convert.ToString(Declarations.PtPortFX2[1]));
                                    }
                                }
                                else
                                {
                                    writer.WriteLine("\"" + strProjectFilePath + @"NXBTC-NXRM.dwg""");
                                    writer.WriteLine(Convert.ToString(Declarations.PtPortSP2[0]) + "," + Convert.ToString(Declarations.PtPortSP2[1]));
                                }
                                writer.WriteLine(1);
                                writer.WriteLine(1);
                                writer.WriteLine(0);
                            }
                            #endregion


                            // Switching to Layout1 and then entering MSPACE works inside that
                            // layout's viewport, so the ZOOM calls below frame the model on the
                            // sheet.
                            writer.WriteLine("CTAB");
                            writer.WriteLine("Layout1");


                            writer.WriteLine("MSPACE");
                            // Each -LAYER call ends with an empty line, the Enter that leaves the
                            // layer option loop. Without it, the next script line would be read as
                            // another layer option.
                            writer.WriteLine("-LAYER");
                            writer.WriteLine("ON");
                            writer.WriteLine("Detail");
                            writer.WriteLine("");

                            //extent
                            writer.WriteLine("ZOOM");
                            writer.WriteLine("E");

                            //scale
                            writer.WriteLine("ZOOM");
                            writer.WriteLine("S");
                            // ZOOM E first fits the model. ZOOM S then rescales relative to paper
                            // space: 1.05xp for two controllers, 1.2xp otherwise. CANNOSCALE then
                            // sets the annotation scale by name.
                            writer.WriteLine((Declarations.intNoOfController == 2) ? "1.05xp" : "1.2xp");
                            writer.WriteLine("CANNOSCALE");
                            writer.WriteLine((Declarations.intNoOfController == 2) ? "SR-S0" : "SR-S2");

                            // Title-block text goes in paper space on Lay_TitleBlock_Text, which
                            // is turned on and made current before any MTEXT is written.
                            writer.WriteLine("PSPACE");
                            writer.WriteLine("-LAYER");
                            writer.WriteLine("ON");
                            writer.WriteLine("Lay_TitleBlock_Text");
                            writer.WriteLine("");
                            writer.WriteLine("SETVAR");
                            writer.WriteLine("CLAYER");
                            writer.WriteLine("Lay_TitleBlock_Text");

                            //extent
                            writer.WriteLine("ZOOM");
                            writer.WriteLine("E");

                            // OSNAPCOORD 1 lets typed coordinates override running object snaps.
                            // The MTEXT corners therefore land exactly on the written points
                            // instead of snapping to nearby geometry.
                            writer.WriteLine("SETVAR");
                            writer.WriteLine("OSNAPCOORD");
                            writer.WriteLine("1");
                            // Each MTEXT takes a first corner, then options such as W and a width,
                            // then one line of text ended by the empty line. In the text, the \L,
                            // \H and \F codes set underline, height and font.
                            writer.WriteLine("MTEXT");

                            writer.WriteLine("13.55,1.12");
                            writer.WriteLine("W");
                            writer.WriteLine("2.5");
                            writer.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            writer.WriteLine("");
                            // After the corner, L selects line spacing, A picks the at-least type
                            // and 0.75X is the spacing factor, before W sets the width. The text
                            // is the first title line as reformatted by SplitTitleText.
                            writer.WriteLine("MTEXT");
                            writer.WriteLine("13.55,1");
                            writer.WriteLine("L");
                            writer.WriteLine("A");
                            writer.WriteLine("0.75X");
                            writer.WriteLine("W");
                            writer.WriteLine("2.5");

                            string strTitleSplitted;

                            strTitleSplitted = StandardFunctions.SplitTitleText(strTitle);

                            writer.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");

                            writer.WriteLine("");
                            writer.WriteLine("MTEXT");
                            writer.WriteLine("15.6795,0.67");
                            writer.WriteLine("W");
                            writer.WriteLine("0.5");
                            // In a .NET custom format "/" is replaced by the current culture's
                            // date separator, which Create_Wiring_Diagram sets to the invariant "/".
                            string strCurrentDate = DateTime.Now.ToString("MM/dd/yyyy");
                            writer.WriteLine("{\\H0.0650;\\FARIAL;" + strCurrentDate + "}");
                            writer.WriteLine("");
                            // After the text, WIRING becomes the current layer and Lay_VPLine is
                            // turned off, so the viewport outline is left out of the plot.
                            writer.WriteLine("SETVAR");
                            writer.WriteLine("CLAYER");
                            writer.WriteLine("WIRING");

                            writer.WriteLine("-LAYER");
                            writer.WriteLine("OFF");
                            writer.WriteLine("Lay_VPLine");
                            writer.WriteLine("");

                            // Each following line answers one -PLOT prompt in order: layout,
                            // device, paper size, units, orientation, plot area, scale, offset,
                            // style table and the remaining yes/no prompts, ending with the PDF
                            // path and the save and proceed answers. Adding or removing a line
                            // shifts every later answer.
                            writer.WriteLine("-PLOT");
                            writer.WriteLine("y");
                            writer.WriteLine("Layout1");
                            writer.WriteLine("DWG To PDF.pc3");
                            writer.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            writer.WriteLine("m");
                            writer.WriteLine("l");
                            writer.WriteLine("n");
                            writer.WriteLine("e");
                            writer.WriteLine("f");

                            writer.WriteLine("C");
                            writer.WriteLine("y");
                            writer.WriteLine("monochrome.ctb");
                            writer.WriteLine("n");
                            writer.WriteLine("n");
                            writer.WriteLine("y");
                            writer.WriteLine("n");
                            // The PDF is named by the second title line in this variant's PDF
                            // folder. The quotes stop spaces in the path from acting as Enter in
                            // the script.
                            writer.WriteLine("\"" + Declarations.strSave_path_pdf + @"\" + strTitle_2 + ".pdf\"");
                            writer.WriteLine("y");
                            writer.WriteLine("y");
                            // SAVE asks for replace confirmation only when the DWG already exists,
                            // so the existence check decides whether a Y answer is written before
                            // Quit. The check runs while the script is written, not when AutoCAD
                            // runs it.
                            writer.WriteLine("SAVE");
                            writer.WriteLine("\"" + Declarations.strSave_path_cad + @"\" + strTitle_2 + ".dwg\"");



                            if (System.IO.File.Exists(Declarations.strSave_path_cad + @"\" + strTitle_2 + ".dwg"))
                            {

                                writer.WriteLine("Y");
                                writer.WriteLine("Quit");
                            }
                            else
                            {
                                writer.WriteLine("Quit");
                            }

                            writer.Close();

                        }
                    }
                }


            }
            else
            {
                // Second mode: builds OMLO, the list of codes that vary per script, and
                // strQuantType, the prefix of the controller block name, from whichever of strOM
                // and strLO has a positive first value.
                List<string> OMLO = new List<string>();
                bool boolOM_Type = false, boolLO_Type = false, boolOL_Type = false;
                string strQuantType = "";

                // When both lists have positive first entries, this is the combined OL mode and
                // every OM entry is joined with every LO entry. For example, OM "1","2" and LO
                // "0","3" give "10","13","20","23". Only each list's first entry is tested.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {

                    for (int iOM = 0; iOM <= Declarations.strOM.Count - 1; iOM++)
                    {
                        for (int iLO = 0; iLO <= Declarations.strLO.Count - 1; iLO++)
                        {
                            OMLO.Add(Declarations.strOM[iOM] + Declarations.strLO[iLO]);
                        }
                    }
                    boolOL_Type = true;
                    strQuantType = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OMLO now refers to the Declarations.strOM list itself, not a copy; nothing
                    // below changes it.
                    OMLO = Declarations.strOM;
                    boolOM_Type = true;
                    strQuantType = "OSOM";
                }
                else
                {
                    // Reached whenever OM is not positive, including when strOM's first value is
                    // 0. An empty strLO then yields no scripts at all.
                    OMLO = Declarations.strLO;
                    boolLO_Type = true;
                    strQuantType = "OSLO";
                }

                // Writes one script per DS entry, code and switch type, so 2 DS entries, 4 codes
                // and 2 switch types give 16 scripts. All are named by the second title line, so
                // two combinations that share it overwrite each other.
                for (int iDS = 0; iDS <= Declarations.strDS.Count - 1; iDS++)
                {
                    for (int ilog = 0; ilog <= OMLO.Count - 1; ilog++)
                    {
                        for (int iType = 0; iType <= Declarations.SwitchType.Count - 1; iType++)
                        {
                            string strTitle = "";
                            string strTitle_2 = "";
                            // The three modes put the code in different argument slots. OL splits
                            // it into the OM and LO slots. OM mode fills the OM slot with LO 0,
                            // and LO mode does the reverse. The NXSMP slot is 0 throughout.
                            if (boolOL_Type)
                            {
                                #region "Get Save Location Specific to with or without switch and with or without DS"
                                // In OL mode each OMLO entry is an OM value followed
                                // by an LO value. It is split back here at the first character, so
                                // "23" gives OM 2 and LO 3. This holds only while every OM entry
                                // is one character: "12" with LO "3" gives "123", read as OM 1 and
                                // LO 23.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog].Substring(0, 1)), Convert.ToInt16(OMLO[ilog].Substring(1)), Convert.ToInt16(Declarations.SwitchType[iType]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog].Substring(0, 1)), Convert.ToInt16(OMLO[ilog].Substring(1)), Convert.ToInt16(Declarations.SwitchType[iType]));
                                #endregion

                                strTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog].Substring(0, 1)), Convert.ToInt16(OMLO[ilog].Substring(1)), Convert.ToInt16(Declarations.SwitchType[iType])); //Get Title Block 1st Line
                                strTitle_2 = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog].Substring(0, 1)), Convert.ToInt16(OMLO[ilog].Substring(1)), Convert.ToInt16(Declarations.SwitchType[iType]));//Get Title Block 2nd line
                            }
                            else if (boolOM_Type)
                            {
                                #region "Get Save Location Specific to with or without switch and with or without DS"
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog]), 0, Convert.ToInt16(Declarations.SwitchType[iType]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog]), 0, Convert.ToInt16(Declarations.SwitchType[iType]));
                                #endregion
                                strTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog]), 0, Convert.ToInt16(Declarations.SwitchType[iType])); //Get Title Block 1st Line
                                strTitle_2 = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), Convert.ToInt16(OMLO[ilog]), 0, Convert.ToInt16(Declarations.SwitchType[iType]));//Get Title Block 2nd line
                            }
                            else
                            {
                                #region "Get Save Location Specific to with or without switch and with or without DS"
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[iDS]), 0, Convert.ToInt16(OMLO[ilog]), Convert.ToInt16(Declarations.SwitchType[iType]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), 0, Convert.ToInt16(OMLO[ilog]), Convert.ToInt16(Declarations.SwitchType[iType]));
                                #endregion

                                strTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), 0, Convert.ToInt16(OMLO[ilog]), Convert.ToInt16(Declarations.SwitchType[iType])); //Get Title Block 1st Line
                                strTitle_2 = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[iDS]), 0, Convert.ToInt16(OMLO[ilog]), Convert.ToInt16(Declarations.SwitchType[iType]));//Get Title Block 2nd line
                            }

                            // Unlike the NXSMP mode, the base drawing here is always strBaseFile
                            // unchanged; variants differ only in the inserted blocks.
                            using (var writer = new StreamWriter(strLocation + "\\" + strTitle_2 + ".scr"))
                            {
                                writer.WriteLine("ATTREQ");
                                writer.WriteLine(0);
                                writer.WriteLine("CTAB");
                                writer.WriteLine("MODEL");
                                #region "Insert Base File"
                                writer.WriteLine("Insert");

                                string strBaseFileDet = strBaseFile;

                                writer.WriteLine("\"" + strProjectFilePath + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseFileDet + ".dwg\"");

                                writer.WriteLine("0,0");
                                writer.WriteLine(1);
                                writer.WriteLine(1);
                                writer.WriteLine(0);
                                #endregion

                                #region "Insert Switch Block"
                                // The switch line and row start at PtPortSP1, using SwitchLine and
                                // dblSwitchYDist, only when DS and the code are both "0". Any DS
                                // or controller block moves them to PtPortSP2, the SwitchLine-DS
                                // drawing and dblSwitchYDist_Ds.
                                if (Declarations.SwitchType[iType] != "0")
                                {
                                    writer.WriteLine("Insert");
                                    double[] PtPortSp = new double[3];
                                    string strSwitchLine = "";
                                    double dblSwitchYD = 0;
                                    if (Declarations.strDS[iDS] == "0" && OMLO[ilog] == "0")
                                    {
                                        PtPortSp[0] = Declarations.PtPortSP1[0];
                                        PtPortSp[1] = Declarations.PtPortSP1[1];
                                        PtPortSp[2] = 0;
                                        strSwitchLine = "SwitchLine";
                                        dblSwitchYD = Declarations.dblSwitchYDist;
                                    }
                                    else
                                    {
                                        PtPortSp[0] = Declarations.PtPortSP2[0];
                                        PtPortSp[1] = Declarations.PtPortSP2[1];
                                        PtPortSp[2] = 0;
                                        strSwitchLine = "SwitchLine-DS";
                                        dblSwitchYD = Declarations.dblSwitchYDist_Ds;
                                    }
                                    writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + strSwitchLine + ".dwg\"");
                                    writer.WriteLine(Convert.ToString(PtPortSp[0]) + "," + Convert.ToString(PtPortSp[1]));
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);

                                    // Uses the same row layout as the NXSMP mode, but from the
                                    // start point chosen above. With PtPortSp (4, 6), dblSwitchGap
                                    // 1, dblSwitchYD 1.5 and type "2", the blocks go at 4,4.5 and
                                    // 5,4.5.
                                    for (int i = 0; i <= Convert.ToInt16(Declarations.SwitchType[iType]) - 1; i++)
                                    {
                                        writer.WriteLine("Insert");
                                        if (Declarations.intNoOfController == 2 && Declarations.SwitchType[iType] == "4")//With 2 interface, using 2-Switch Block
                                            {
                                            writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + "-2C.dwg\"");
                                            writer.WriteLine(Convert.ToString(PtPortSp[0] + i * Declarations.dblSwitchGap_2C) + "," + Convert.ToString(PtPortSp[1] - dblSwitchYD));
                                        }
                                        else
                                        {
                                            writer.WriteLine("\"" + Declarations.strBlocksFilePath + @"Switches\" + Declarations.strSwitchType + ".dwg\"");
                                            writer.WriteLine(Convert.ToString(PtPortSp[0] + i * Declarations.dblSwitchGap) + "," + Convert.ToString(PtPortSp[1] - dblSwitchYD));
                                        }
                                        writer.WriteLine(1);
                                        writer.WriteLine(1);
                                        writer.WriteLine(0);
                                    }
                                }
                                #endregion

                                #region "Insert Controller blocks"

                                // Chooses the controller block from DS and code. A code alone
                                // gives names such as OSOM-2.dwg, or OSOM-OL-13.dwg in OL mode. DS
                                // alone gives DS.dwg, and both give the code name with -DS
                                // appended. All three sit at PtPortSP1 under the blocks root. DS
                                // and code both "0" insert no controller block. These are string
                                // comparisons, so "00" does not count as "0".
                                if (Declarations.strDS[iDS] == "0" && OMLO[ilog] != "0") //Both OS and OSM or OSM-LO or OS-LO(If OM not there)
                                {
                                    writer.WriteLine("Insert");
                                    writer.WriteLine("\"" + Declarations.strBlocksFilePath + strQuantType + "-" + OMLO[ilog] + ".dwg\"");
                                    writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0]) + "," + Convert.ToString(Declarations.PtPortSP1[1]));
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);
                                }
                                else if (Declarations.strDS[iDS] != "0" && OMLO[ilog] == "0") //DS
                                {
                                    writer.WriteLine("Insert");

                                    writer.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");

                                    writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0]) + "," + Convert.ToString(Declarations.PtPortSP1[1]));
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);
                                }
                                else if (Declarations.strDS[iDS] != "0" && OMLO[ilog] != "0") // Both OS and OSM with DS or OSM-LO with DS or OS-LO(If OM not there) with DS
                                    {
                                    writer.WriteLine("Insert");

                                    writer.WriteLine("\"" + Declarations.strBlocksFilePath + strQuantType + "-" + OMLO[ilog] + "-DS.dwg\"");
                                    writer.WriteLine(Convert.ToString(Declarations.PtPortSP1[0]) + "," + Convert.ToString(Declarations.PtPortSP1[1]));
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);
                                }

                                #endregion

                                #region "Insert NXBTC/NXBTC-NXRM"
                                // Unlike the NXSMP mode, one controller always places NXBTC at
                                // PtPortFX1 here. Two controllers place NXBTC-NXRM 4.4 left of
                                // PtPortFX1, at PtPortSP2's Y.
                                if (Declarations.boolNXBTC)
                                {
                                    writer.WriteLine("Insert");
                                    if (Declarations.intNoOfController == 1)
                                    {
                                        writer.WriteLine("\"" + strProjectFilePath + @"NXBTC.dwg""");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortFX1[0]) + "," + Convert.ToString(Declarations.PtPortFX1[1]));
                                    }
                                    else
                                    {
                                        writer.WriteLine("\"" + strProjectFilePath + @"NXBTC-NXRM.dwg""");
                                        writer.WriteLine(Convert.ToString(Declarations.PtPortFX1[0] - 4.4) + "," + Convert.ToString(Declarations.PtPortSP2[1]));
                                    }
                                    writer.WriteLine(1);
                                    writer.WriteLine(1);
                                    writer.WriteLine(0);
                                }
                                #endregion

                                writer.WriteLine("CTAB");
                                writer.WriteLine("Layout1");


                                writer.WriteLine("MSPACE");
                                writer.WriteLine("ZOOM");
                                writer.WriteLine("E");

                                // For OL codes the viewport keeps only the extents zoom and
                                // whatever annotation scale the drawing already had. Otherwise one
                                // controller gets SR-S3 here, where the NXSMP mode uses SR-S2.
                                if (!boolOL_Type)     //Not needed for OL Type
                                {
                                    //scale
                                    writer.WriteLine("ZOOM");
                                    writer.WriteLine("S");
                                    writer.WriteLine((Declarations.intNoOfController == 2) ? "1.05xp" : "1.2xp");
                                    writer.WriteLine("CANNOSCALE");
                                    writer.WriteLine((Declarations.intNoOfController == 2) ? "SR-S0" : "SR-S3");
                                }
                                // Here Detail is turned on from paper space after the zooms, while
                                // the NXSMP mode does it inside the viewport before them. In both
                                // modes it is on before plotting.
                                writer.WriteLine("PSPACE");
                                writer.WriteLine("-LAYER");
                                writer.WriteLine("ON");
                                writer.WriteLine("Detail");
                                writer.WriteLine("");

                                writer.WriteLine("-LAYER");
                                writer.WriteLine("ON");
                                writer.WriteLine("Lay_TitleBlock_Text");
                                writer.WriteLine("");
                                writer.WriteLine("SETVAR");
                                writer.WriteLine("CLAYER");
                                writer.WriteLine("Lay_TitleBlock_Text");

                                //extent
                                writer.WriteLine("ZOOM");
                                writer.WriteLine("E");

                                writer.WriteLine("SETVAR");
                                writer.WriteLine("OSNAPCOORD");
                                writer.WriteLine("1");
                                writer.WriteLine("MTEXT");

                                writer.WriteLine("13.55,1.12");
                                writer.WriteLine("W");
                                writer.WriteLine("2.5");
                                writer.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");

                                writer.WriteLine("");
                                writer.WriteLine("MTEXT");
                                writer.WriteLine("13.55,1");
                                writer.WriteLine("L");
                                writer.WriteLine("A");
                                writer.WriteLine("0.75X");
                                writer.WriteLine("W");
                                writer.WriteLine("2.5");

                                string strTitleSplitted;

                                strTitleSplitted = StandardFunctions.SplitTitleText(strTitle);

                                writer.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");

                                writer.WriteLine("");
                                writer.WriteLine("MTEXT");
                                writer.WriteLine("15.6795,0.67");
                                writer.WriteLine("W");
                                writer.WriteLine("0.5");
                                string strCurrentDate = DateTime.Now.ToString("MM/dd/yyyy");
                                writer.WriteLine("{\\H0.0650;\\FARIAL;" + strCurrentDate + "}");
                                writer.WriteLine("");
                                writer.WriteLine("SETVAR");
                                writer.WriteLine("CLAYER");
                                writer.WriteLine("WIRING");

                                writer.WriteLine("-LAYER");
                                writer.WriteLine("OFF");
                                writer.WriteLine("Lay_VPLine");
                                writer.WriteLine("");

                                writer.WriteLine("-PLOT");
                                writer.WriteLine("y");
                                writer.WriteLine("Layout1");
                                writer.WriteLine("DWG To PDF.pc3");
                                writer.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                                writer.WriteLine("m");
                                writer.WriteLine("l");
                                writer.WriteLine("n");
                                writer.WriteLine("e");
                                writer.WriteLine("f");

                                writer.WriteLine("C");
                                writer.WriteLine("y");
                                writer.WriteLine("monochrome.ctb");
                                writer.WriteLine("n");
                                writer.WriteLine("n");
                                writer.WriteLine("y");
                                writer.WriteLine("n");
                                writer.WriteLine("\"" + Declarations.strSave_path_pdf + @"\" + strTitle_2 + ".pdf\"");
                                writer.WriteLine("y");
                                writer.WriteLine("y");
                                writer.WriteLine("SAVE");
                                // The DWG is named by the second title line in this variant's CAD
                                // folder. The existence check below decides, at write time,
                                // whether a Y answer is needed for the replace prompt.
                                writer.WriteLine("\"" + Declarations.strSave_path_cad + @"\" + (strTitle_2) + ".dwg\"");

                                if (System.IO.File.Exists(Declarations.strSave_path_cad + @"\" + (strTitle_2) + ".dwg"))
                                {

                                    writer.WriteLine("Y");
                                    writer.WriteLine("Quit");
                                }
                                else
                                {
                                    writer.WriteLine("Quit");
                                }
                                writer.Close();

                            }
                        }
                    }
                }
            }


            // Runs once after either mode, on the whole Scripts folder, even when empty lists
            // meant no script was written.
            StandardFunctions.Create_Drawings_From_Script(strLocation);
        }


    }
}
