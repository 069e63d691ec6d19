/*
 * Writes one CAD command script (.scr) for each drawing variant, then passes the folder of scripts
 * to StandardFunctions.Create_Drawings_From_Script. The variants are combinations of device
 * counts. When strNxsmp has entries, each NXSMP count is paired with each switch count. Otherwise
 * each DS count is combined with each OM/LO entry and each switch count. Each script inserts a
 * base drawing and device blocks in model space, sets the layout scale, writes the title block
 * text, plots a PDF and saves a DWG. Save folders and titles come from StandardFunctions for each
 * combination, and Declarations.strSave_path_cad and strSave_path_pdf are overwritten on every
 * pass.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the Declarations lists of numeric
        /// strings (strNxsmp, SwitchType, strOM, strLO, strDS), where "0" means none of that device
        /// is drawn. An entry that is not a number makes Convert.ToInt16 throw a FormatException,
        /// and the run stops before Create_Drawings_From_Script is reached.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_NXRC_UL924_1C()
        {
            // Base drawings are read from the BaseFiles folder under the same blocks folder that
            // the device blocks use.
            string strmainwiringpath = Declarations.strBlocksFilePath;
            // The base file name is fetched once and reused for every script, so all variants
            // start from the same base drawing name.
            string strbasefilename = StandardFunctions.GetBaseFileDet();
            string strscriptspath = "Scripts";

            // Empties the Scripts folder under the save path, then makes sure it exists.
            // CreateDirectory does nothing when the folder is already there. This way the folder
            // handed to Create_Drawings_From_Script at the end holds only the scripts written in
            // this run.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strscriptspath);

            System.IO.Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strscriptspath);

            string strScriptsPath = Declarations.strSaveFilePath + "\\" + strscriptspath;

            // A non-empty strNxsmp selects the NXSMP layout, and the OM, LO and DS lists are then
            // ignored. Otherwise the else branch builds OM/LO/DS variants. This branch writes
            // strNxsmp.Count × SwitchType.Count scripts, for example 2 × 3 = 6.
            if (Declarations.strNxsmp.Count > 0)
            {
                for (int i = 0; i <= Declarations.strNxsmp.Count - 1; i++)
                {
                    for (int k = 0; k <= (Declarations.SwitchType.Count - 1); k++)
                    {
                        // The first bool is true in this branch and false in the OM/LO/DS branch.
                        // The second is true for the DWG folder and false for the PDF folder.
                        // After the loops end, the shared fields hold only the last combination's
                        // folders.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, System.Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, System.Convert.ToInt16(Declarations.SwitchType[k]));

                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, System.Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, System.Convert.ToInt16(Declarations.SwitchType[k]));

                        // GetDrgTitle with false as its first argument gives the title text for
                        // the title block. With true it gives the base name used for the .scr,
                        // .pdf and .dwg files, so all three outputs of one combination share that
                        // name.
                        string strdrgtitle = StandardFunctions.GetDrgTitle(false, true, System.Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, System.Convert.ToInt16(Declarations.SwitchType[k]));

                        string strscriptfilename = StandardFunctions.GetDrgTitle(true, true, System.Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, System.Convert.ToInt16(Declarations.SwitchType[k]));
                        // A StreamWriter created on a path replaces any file already there. If two
                        // combinations return the same name, only the later script survives.
                        StreamWriter objStreamWriter = new StreamWriter(strScriptsPath + "\\" + strscriptfilename + ".scr");
                        // ATTREQ 0 stops Insert from prompting for block attributes, so every
                        // Insert below is answered by exactly four lines: insertion point, X
                        // scale, Y scale and rotation. CTAB MODEL makes model space current for
                        // the inserts.
                        objStreamWriter.WriteLine("ATTREQ");
                        objStreamWriter.WriteLine("0");
                        objStreamWriter.WriteLine("CTAB");
                        objStreamWriter.WriteLine("MODEL");
                        objStreamWriter.WriteLine("Insert");
                        // The base drawing is chosen by room controller and controller count. For
                        // example, intNoOfController 2 reads from a folder named
                        // strRoomController1 followed by "-2C". It is inserted at the origin,
                        // unscaled and unrotated.
                        objStreamWriter.WriteLine("\"" + strmainwiringpath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + System.Convert.ToString(Declarations.intNoOfController) + "C\\" + strbasefilename + ".dwg\"");
                        objStreamWriter.WriteLine("0,0");
                        objStreamWriter.WriteLine("1");
                        objStreamWriter.WriteLine("1");
                        objStreamWriter.WriteLine("0");
                        // With SwitchType "0", neither the switch line nor any switches are drawn.
                        if (Declarations.SwitchType[k] != "0")
                        {
                            objStreamWriter.WriteLine("Insert");
                            objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg\"");
                            // The switch line goes at PtPortSP1, and the switches are placed below
                            // it.
                            objStreamWriter.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("0");

                            // Each switch sits dblSwitchGap to the right of the previous one and
                            // dblSwitchYDist below the switch line. Example: SwitchType "3",
                            // PtPortSP1 (2,5), gap 1.5 and Y distance 0.5 give (2,4.5), (3.5,4.5)
                            // and (5,4.5).
                            for (int p = 0; p <= System.Convert.ToInt16(Declarations.SwitchType[k]) - 1; p++)
                            {
                                objStreamWriter.WriteLine("Insert");

                                // Only two controllers with four switches use the "-2C" variant of
                                // the switch block and the dblSwitchGap_2C spacing. Every other
                                // combination uses the plain block and dblSwitchGap.
                                if (Declarations.intNoOfController == 2 && Declarations.SwitchType[k] == "4")
                                {
                                    objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg\"");
                                    objStreamWriter.WriteLine((Declarations.PtPortSP1[0] + (p * Declarations.dblSwitchGap_2C)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                else
                                {
                                    objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                    objStreamWriter.WriteLine((Declarations.PtPortSP1[0] + (p * Declarations.dblSwitchGap)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");
                            }
                        }
                        // NXSMP blocks are drawn only for a non-zero count.
                        if (Declarations.strNxsmp[i] != "0")
                        {
                            // Holds the start point of the NXSMP row, which can be either SP1 or
                            // SP2. Only X and Y are written to the script.
                            double[] PtPortNXSMP = new double[3];
                            double dblNXSMPYDist;
                            string strNXSMPLink;

                            // Without switches, the NXSMP link takes the switch line's place at
                            // PtPortSP1 and uses the "-WOS" block and Y distance. With switches,
                            // it is placed at PtPortSP2 with the regular block and Y distance.
                            if (Declarations.SwitchType[k] == "0")
                            {
                                PtPortNXSMP[0] = Declarations.PtPortSP1[0];
                                PtPortNXSMP[1] = Declarations.PtPortSP1[1];
                                PtPortNXSMP[2] = 0;
                                dblNXSMPYDist = Declarations.dblNXSMPYDist_WOS;
                                strNXSMPLink = "NXSMPLink-WOS";
                            }
                            else
                            {
                                PtPortNXSMP[0] = Declarations.PtPortSP2[0];
                                PtPortNXSMP[1] = Declarations.PtPortSP2[1];
                                PtPortNXSMP[2] = 0;
                                dblNXSMPYDist = Declarations.dblNXSMPYDist;
                                strNXSMPLink = "NXSMPLink";
                            }
                            objStreamWriter.WriteLine("Insert");
                            objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + strNXSMPLink + ".dwg\"");
                            objStreamWriter.WriteLine(PtPortNXSMP[0].ToString() + "," + PtPortNXSMP[1].ToString());
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("0");

                            // Places strNxsmp[i] NXSMP blocks in a row starting from the link
                            // point, dblNXSMPGAP apart and the chosen Y distance below it. A count
                            // of "2" puts them at X0 and X0 + dblNXSMPGAP.
                            for (int p = 0; p <= System.Convert.ToInt32(Declarations.strNxsmp[i]) - 1; p++)
                            {
                                objStreamWriter.WriteLine("Insert");
                                objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                                objStreamWriter.WriteLine((PtPortNXSMP[0] + (p * Declarations.dblNXSMPGAP)).ToString() + "," + (PtPortNXSMP[1] - dblNXSMPYDist).ToString());
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");
                            }
                        }

                        // When boolNXBTC is set, the NXBTC block is added at PtPortFX1 whatever
                        // the switch and NXSMP counts are.
                        if (Declarations.boolNXBTC)
                        {
                            objStreamWriter.WriteLine("Insert");
                            objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                            objStreamWriter.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("0");
                        }

                        // Switches to Layout1, enters its viewport with MSPACE, zooms to extents,
                        // then starts ZOOM Scale. The next line written is the answer to the scale
                        // prompt, so ZOOM S and the scale choice below must stay together.
                        objStreamWriter.WriteLine("CTAB");
                        objStreamWriter.WriteLine("Layout1");
                        objStreamWriter.WriteLine("MSPACE");
                        objStreamWriter.WriteLine("ZOOM");
                        objStreamWriter.WriteLine("E");
                        objStreamWriter.WriteLine("ZOOM");
                        objStreamWriter.WriteLine("S");
                        // With two controllers, the scale is 1.2xp with annotation scale SR-S3
                        // only when there are neither NXSMP blocks nor switches; otherwise it is
                        // 1.05xp with SR-S0. One controller always gets 1.2xp with SR-S3.
                        // CANNOSCALE sets the current annotation scale by name.
                        if (Declarations.intNoOfController == 2)
                        {
                            if (Declarations.strNxsmp[i] == "0" && Declarations.SwitchType[k] == "0")
                            {
                                objStreamWriter.WriteLine("1.2xp");
                                objStreamWriter.WriteLine("CANNOSCALE");
                                objStreamWriter.WriteLine("SR-S3");
                            }
                            else
                            {
                                objStreamWriter.WriteLine("1.05xp");
                                objStreamWriter.WriteLine("CANNOSCALE");
                                objStreamWriter.WriteLine("SR-S0");
                            }
                        }
                        else
                        {
                            objStreamWriter.WriteLine("1.2xp");
                            objStreamWriter.WriteLine("CANNOSCALE");
                            objStreamWriter.WriteLine("SR-S3");
                        }
                        // Returns to paper space for the title block text.
                        objStreamWriter.WriteLine("PSPACE");
                        // The Detail layer is turned on only when NXSMP blocks are drawn. The
                        // blank line ends the -LAYER prompt loop.
                        if (Declarations.strNxsmp[i] != "0")
                        {
                            objStreamWriter.WriteLine("-LAYER");
                            objStreamWriter.WriteLine("ON");
                            objStreamWriter.WriteLine("Detail");
                            objStreamWriter.WriteLine("");
                        }
                        objStreamWriter.WriteLine("-LAYER");
                        objStreamWriter.WriteLine("ON");
                        objStreamWriter.WriteLine("Lay_TitleBlock_Text");
                        objStreamWriter.WriteLine("");
                        // Makes the title block text layer current so the three MTEXT objects land
                        // on it. OSNAPCOORD 1 lets typed coordinates override running object
                        // snaps, so the text corners go exactly where written.
                        objStreamWriter.WriteLine("SETVAR");
                        objStreamWriter.WriteLine("CLAYER");
                        objStreamWriter.WriteLine("Lay_TitleBlock_Text");
                        objStreamWriter.WriteLine("ZOOM");
                        objStreamWriter.WriteLine("E");
                        objStreamWriter.WriteLine("SETVAR");
                        objStreamWriter.WriteLine("OSNAPCOORD");
                        objStreamWriter.WriteLine("1");
                        // Each MTEXT takes a first corner, W followed by a width, the formatted
                        // text, and a blank line to finish. This first line is underlined (\L),
                        // 0.065 high and in Arial, and names strRoomController1 and
                        // strEmergencyRC.
                        objStreamWriter.WriteLine("MTEXT");
                        objStreamWriter.WriteLine("13.55,1.12");
                        objStreamWriter.WriteLine("W");
                        objStreamWriter.WriteLine("2.5");
                        objStreamWriter.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        objStreamWriter.WriteLine("");
                        objStreamWriter.WriteLine("MTEXT");
                        objStreamWriter.WriteLine("13.55,1");
                        // L, A and 0.75X set the line spacing to at least 0.75 times the default
                        // before the width and text are given.
                        objStreamWriter.WriteLine("L");
                        objStreamWriter.WriteLine("A");
                        objStreamWriter.WriteLine("0.75X");
                        objStreamWriter.WriteLine("W");
                        objStreamWriter.WriteLine("2.5");
                        // The title from GetDrgTitle goes through SplitTitleText before it is
                        // wrapped in height and font codes.
                        string drgTitle = StandardFunctions.SplitTitleText(strdrgtitle);
                        objStreamWriter.WriteLine("{\\H0.0720;\\FARIAL;" + drgTitle + "}");
                        objStreamWriter.WriteLine("");
                        objStreamWriter.WriteLine("MTEXT");
                        // The date goes in a narrower box, 0.5 wide, at its own position.
                        objStreamWriter.WriteLine("15.6795,0.67");
                        objStreamWriter.WriteLine("W");
                        objStreamWriter.WriteLine("0.5");
                        // In a .NET custom format, "/" is replaced by the current culture's date
                        // separator, which Create_Wiring_Diagram sets to the invariant "/".
                        string strTodayDate = DateTime.Now.ToString("MM/dd/yyyy");
                        objStreamWriter.WriteLine("{\\H0.0650;\\FARIAL;" + strTodayDate + "}");
                        objStreamWriter.WriteLine("");
                        // Returns to the WIRING layer and turns off Lay_VPLine before plotting, so
                        // objects on that layer are left out of the PDF.
                        objStreamWriter.WriteLine("SETVAR");
                        objStreamWriter.WriteLine("CLAYER");
                        objStreamWriter.WriteLine("WIRING");
                        objStreamWriter.WriteLine("-LAYER");
                        objStreamWriter.WriteLine("OFF");
                        objStreamWriter.WriteLine("Lay_VPLine");
                        objStreamWriter.WriteLine("");
                        // The lines after -PLOT answer its detailed-configuration prompts in
                        // order: layout, device, paper size, then the single-letter and plot-style
                        // answers, then the quoted PDF path. Adding or removing a line shifts
                        // every later answer, including the file name.
                        objStreamWriter.WriteLine("-PLOT");
                        objStreamWriter.WriteLine("y");
                        objStreamWriter.WriteLine("Layout1");
                        objStreamWriter.WriteLine("DWG To PDF.pc3");
                        objStreamWriter.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                        objStreamWriter.WriteLine("m");
                        objStreamWriter.WriteLine("l");
                        objStreamWriter.WriteLine("n");
                        objStreamWriter.WriteLine("e");
                        objStreamWriter.WriteLine("f");
                        objStreamWriter.WriteLine("C");
                        objStreamWriter.WriteLine("y");
                        objStreamWriter.WriteLine("monochrome.ctb");
                        objStreamWriter.WriteLine("n");
                        objStreamWriter.WriteLine("n");
                        objStreamWriter.WriteLine("y");
                        objStreamWriter.WriteLine("n");
                        // The PDF lands in the folder GetSaveFolderLocation gave for this
                        // combination, under the script's base name.
                        objStreamWriter.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strscriptfilename + ".pdf\"");
                        objStreamWriter.WriteLine("y");
                        objStreamWriter.WriteLine("y");
                        // SAVE asks whether to replace the file only when the target already
                        // exists, so Y is written only in that case. An unneeded Y would be read
                        // as the next command. The check runs when the script is written, not when
                        // it is run. Quit ends the session after the save.
                        objStreamWriter.WriteLine("SAVE");
                        objStreamWriter.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strscriptfilename + ".dwg\"");
                        if (System.IO.File.Exists(Declarations.strSave_path_cad + "\\" + (strscriptfilename + ".dwg")) == true)
                        {
                            objStreamWriter.WriteLine("Y");
                            objStreamWriter.WriteLine("Quit");
                        }
                        else
                        {
                            objStreamWriter.WriteLine("Quit");
                        }
                        // Close flushes the script to disk so it is complete before
                        // Create_Drawings_From_Script runs.
                        objStreamWriter.Close();
                    }
                }
            }
            else
            {
                // OMLO lists the OM/LO variants to draw. Exactly one of the three flags is set
                // below. That flag decides how each entry is split into counts and which scale is
                // used, and strOtherDevicesPath becomes the device block name prefix.
                List<string> OMLO = new List<string>();
                bool isOnlyOms = false, isOnlyLos = false, isBothOmsAndLos = false;
                string strOtherDevicesPath = "";
                // Both lists count only when their first entries are above zero. In that case
                // every OM entry is paired with every LO entry by string concatenation: OM
                // {"1","4"} and LO {"2","3"} give "12", "13", "42" and "43". Later code takes the
                // first character as the OM part and the rest as the LO part, so each OM entry
                // must be one character long.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && System.Convert.ToInt16(Declarations.strOM[0]) > 0 && System.Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int i = 0; i <= Declarations.strOM.Count - 1; i++)
                    {
                        for (int j = 0; j <= Declarations.strLO.Count - 1; j++)
                        {
                            OMLO.Add(Declarations.strOM[i] + Declarations.strLO[j]);
                        }
                    }
                    isBothOmsAndLos = true;
                    strOtherDevicesPath = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && System.Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OMLO now refers to the same list object as strOM (List is a reference type),
                    // not a copy. The loops below only read it.
                    OMLO = Declarations.strOM;
                    isOnlyOms = true;
                    strOtherDevicesPath = "OSOM";
                }
                else
                {
                    // An empty strLO makes the OMLO loop below run zero times, so no scripts are
                    // written in this branch.
                    OMLO = Declarations.strLO;
                    isOnlyLos = true;
                    strOtherDevicesPath = "OSLO";
                }

                // This branch writes strDS.Count × OMLO.Count × SwitchType.Count scripts. For
                // example, 2 DS values, 4 OM/LO pairs and 3 switch counts give 24.
                for (int j = 0; j <= Declarations.strDS.Count - 1; j++)
                {
                    for (int i = 0; i <= OMLO.Count - 1; i++)
                    {
                        for (int k = 0; k <= (Declarations.SwitchType.Count - 1); k++)
                        {
                            string strdrgtitle = "", strscriptfilename = "";
                            // How the OM/LO entry is passed depends on the mode. A paired entry
                            // like "42" is split into 4 as the fifth argument and 2 as the sixth.
                            // An OM-only entry goes in the fifth argument with 0 in the sixth, and
                            // an LO-only entry goes in the sixth with 0 in the fifth. The NXSMP
                            // argument is always 0 here.
                            if (isBothOmsAndLos)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i].Substring(0, 1)), System.Convert.ToInt16(OMLO[i].Substring(1)), System.Convert.ToInt16(Declarations.SwitchType[k]));

                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i].Substring(0, 1)), System.Convert.ToInt16(OMLO[i].Substring(1)), System.Convert.ToInt16(Declarations.SwitchType[k]));

                                strdrgtitle = StandardFunctions.GetDrgTitle(false, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i].Substring(0, 1)), System.Convert.ToInt16(OMLO[i].Substring(1)), System.Convert.ToInt16(Declarations.SwitchType[k]));

                                strscriptfilename = StandardFunctions.GetDrgTitle(true, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i].Substring(0, 1)), System.Convert.ToInt16(OMLO[i].Substring(1)), System.Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else if (isOnlyOms)
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i]), 0, System.Convert.ToInt16(Declarations.SwitchType[k]));

                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i]), 0, System.Convert.ToInt16(Declarations.SwitchType[k]));

                                strdrgtitle = StandardFunctions.GetDrgTitle(false, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i]), 0, System.Convert.ToInt16(Declarations.SwitchType[k]));

                                strscriptfilename = StandardFunctions.GetDrgTitle(true, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), System.Convert.ToInt16(OMLO[i]), 0, System.Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, System.Convert.ToInt16(Declarations.strDS[j]), 0, System.Convert.ToInt16(OMLO[i]), System.Convert.ToInt16(Declarations.SwitchType[k]));

                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), 0, System.Convert.ToInt16(OMLO[i]), System.Convert.ToInt16(Declarations.SwitchType[k]));

                                strdrgtitle = StandardFunctions.GetDrgTitle(false, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), 0, System.Convert.ToInt16(OMLO[i]), System.Convert.ToInt16(Declarations.SwitchType[k]));

                                strscriptfilename = StandardFunctions.GetDrgTitle(true, false, 0, System.Convert.ToInt16(Declarations.strDS[j]), 0, System.Convert.ToInt16(OMLO[i]), System.Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            StreamWriter objStreamWriter = new StreamWriter(strScriptsPath + "\\" + strscriptfilename + ".scr");
                            objStreamWriter.WriteLine("ATTREQ");
                            objStreamWriter.WriteLine("0");
                            objStreamWriter.WriteLine("CTAB");
                            objStreamWriter.WriteLine("MODEL");
                            objStreamWriter.WriteLine("Insert");
                            // Same base-drawing insert as in the NXSMP branch.
                            objStreamWriter.WriteLine("\"" + strmainwiringpath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + System.Convert.ToString(Declarations.intNoOfController) + "C\\" + strbasefilename + ".dwg\"");
                            objStreamWriter.WriteLine("0,0");
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("0");
                            if (Declarations.SwitchType[k] != "0")
                            {
                                // When both DS and the OM/LO entry are "0", the plain switch line
                                // goes at PtPortSP1 with dblSwitchYDist. If either device is
                                // present, the "-DS" switch line at PtPortSP2 with
                                // dblSwitchYDist_Ds is used instead. Each switch is then offset p
                                // × gap along X, as in the NXSMP branch.
                                double[] PtPort = new double[3];
                                string strSwitchLink = "";
                                double dblSwitchYDist = 0;
                                if (Declarations.strDS[j] == "0" && OMLO[i] == "0")
                                {
                                    PtPort[0] = Declarations.PtPortSP1[0];
                                    PtPort[1] = Declarations.PtPortSP1[1];
                                    PtPort[2] = 0;
                                    strSwitchLink = "SwitchLine";
                                    dblSwitchYDist = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    PtPort[0] = Declarations.PtPortSP2[0];
                                    PtPort[1] = Declarations.PtPortSP2[1];
                                    PtPort[2] = 0;
                                    strSwitchLink = "SwitchLine-DS";
                                    dblSwitchYDist = Declarations.dblSwitchYDist_Ds;
                                }
                                objStreamWriter.WriteLine("Insert");
                                objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + strSwitchLink + ".dwg\"");
                                objStreamWriter.WriteLine(PtPort[0].ToString() + "," + PtPort[1].ToString());
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");

                                for (int p = 0; p <= System.Convert.ToInt16(Declarations.SwitchType[k]) - 1; p++)
                                {
                                    objStreamWriter.WriteLine("Insert");

                                    // Same two-controller, four-switch exception as in the NXSMP
                                    // branch.
                                    if (Declarations.intNoOfController == 2 && Declarations.SwitchType[k] == "4")
                                    {
                                        objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg\"");
                                        objStreamWriter.WriteLine((PtPort[0] + (p * Declarations.dblSwitchGap_2C)).ToString() + "," + (PtPort[1] - dblSwitchYDist).ToString());
                                    }
                                    else
                                    {
                                        objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                        objStreamWriter.WriteLine((PtPort[0] + (p * Declarations.dblSwitchGap)).ToString() + "," + (PtPort[1] - dblSwitchYDist).ToString());
                                    }
                                    objStreamWriter.WriteLine("1");
                                    objStreamWriter.WriteLine("1");
                                    objStreamWriter.WriteLine("0");
                                }
                            }
                            // One combined device block is inserted at PtPortSP1. Its name is
                            // built from strOtherDevicesPath and the OMLO entry, plus a "-DS"
                            // suffix when DS is non-zero. OM/LO "12" with DS gives
                            // "OSOM-OL-12-DS.dwg", OM "3" without DS gives "OSOM-3.dwg", and DS
                            // alone gives "DS.dwg". When both are "0", nothing is inserted.
                            if (Declarations.strDS[j] == "0" && OMLO[i] != "0")
                            {
                                objStreamWriter.WriteLine("Insert");
                                objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + strOtherDevicesPath + "-" + OMLO[i] + ".dwg\"");
                                objStreamWriter.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");
                            }
                            else if (Declarations.strDS[j] != "0" && OMLO[i] == "0")
                            {
                                objStreamWriter.WriteLine("Insert");
                                objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");
                                objStreamWriter.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");
                            }
                            else if (Declarations.strDS[j] != "0" && OMLO[i] != "0")
                            {
                                objStreamWriter.WriteLine("Insert");
                                objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + strOtherDevicesPath + "-" + OMLO[i] + "-DS.dwg\"");
                                objStreamWriter.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");
                            }
                            // As in the NXSMP branch, NXBTC is added at PtPortFX1 whenever
                            // boolNXBTC is set.
                            if (Declarations.boolNXBTC)
                            {
                                objStreamWriter.WriteLine("Insert");
                                objStreamWriter.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                                objStreamWriter.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("1");
                                objStreamWriter.WriteLine("0");
                            }

                            objStreamWriter.WriteLine("CTAB");
                            objStreamWriter.WriteLine("Layout1");
                            objStreamWriter.WriteLine("MSPACE");
                            objStreamWriter.WriteLine("ZOOM");
                            objStreamWriter.WriteLine("E");
                            objStreamWriter.WriteLine("ZOOM");
                            objStreamWriter.WriteLine("S");
                            // With two controllers, no DS, OM/LO or switches gives 1.2xp and
                            // SR-S3. Otherwise, paired OM/LO and LO-only variants get 1xp with
                            // scale 1:1, and OM-only variants get 1.05xp with SR-S0. With one
                            // controller, only paired variants change scale, using the sum
                            // described below.
                            if (Declarations.intNoOfController == 2)
                            {
                                if (Declarations.strDS[j] == "0" && OMLO[i] == "0" && Declarations.SwitchType[k] == "0")
                                {
                                    objStreamWriter.WriteLine("1.2xp");
                                    objStreamWriter.WriteLine("CANNOSCALE");
                                    objStreamWriter.WriteLine("SR-S3");
                                }
                                else
                                {
                                    if (isBothOmsAndLos)
                                    {
                                        objStreamWriter.WriteLine("1xp");
                                        objStreamWriter.WriteLine("CANNOSCALE");
                                        objStreamWriter.WriteLine("1:1");
                                    }
                                    else if (isOnlyLos)
                                    {
                                        objStreamWriter.WriteLine("1xp");
                                        objStreamWriter.WriteLine("CANNOSCALE");
                                        objStreamWriter.WriteLine("1:1");
                                    }
                                    else
                                    {
                                        objStreamWriter.WriteLine("1.05xp");
                                        objStreamWriter.WriteLine("CANNOSCALE");
                                        objStreamWriter.WriteLine("SR-S0");
                                    }
                                }
                            }
                            else
                            {
                                // The sum uses the current combination. Example: OM {"1","4"}
                                // with LO {"2"} gives "12" 1.15xp with SR-S2 and "42" 1.05xp with
                                // SR-S0.
                                if (isBothOmsAndLos && (System.Convert.ToInt16(OMLO[i].Substring(0, 1)) + System.Convert.ToInt16(OMLO[i].Substring(1))) < 5)
                                {
                                    objStreamWriter.WriteLine("1.15xp");
                                    objStreamWriter.WriteLine("CANNOSCALE");
                                    objStreamWriter.WriteLine("SR-S2");
                                }
                                else if (isBothOmsAndLos)
                                {
                                    objStreamWriter.WriteLine("1.05xp");
                                    objStreamWriter.WriteLine("CANNOSCALE");
                                    objStreamWriter.WriteLine("SR-S0");
                                }
                                else
                                {
                                    // Covers OM-only and LO-only variants with one controller.
                                    objStreamWriter.WriteLine("1.2xp");
                                    objStreamWriter.WriteLine("CANNOSCALE");
                                    objStreamWriter.WriteLine("SR-S3");
                                }
                            }

                            // Unlike the NXSMP branch, the Detail layer is not turned on here. The
                            // remaining title block, plot and save steps match that branch line
                            // for line.
                            objStreamWriter.WriteLine("PSPACE");
                            objStreamWriter.WriteLine("-LAYER");
                            objStreamWriter.WriteLine("ON");
                            objStreamWriter.WriteLine("Lay_TitleBlock_Text");
                            objStreamWriter.WriteLine("");
                            objStreamWriter.WriteLine("SETVAR");
                            objStreamWriter.WriteLine("CLAYER");
                            objStreamWriter.WriteLine("Lay_TitleBlock_Text");
                            objStreamWriter.WriteLine("ZOOM");
                            objStreamWriter.WriteLine("E");
                            objStreamWriter.WriteLine("SETVAR");
                            objStreamWriter.WriteLine("OSNAPCOORD");
                            objStreamWriter.WriteLine("1");
                            objStreamWriter.WriteLine("MTEXT");
                            objStreamWriter.WriteLine("13.55,1.12");
                            objStreamWriter.WriteLine("W");
                            objStreamWriter.WriteLine("2.5");
                            objStreamWriter.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            objStreamWriter.WriteLine("");
                            objStreamWriter.WriteLine("MTEXT");
                            objStreamWriter.WriteLine("13.55,1");
                            objStreamWriter.WriteLine("L");
                            objStreamWriter.WriteLine("A");
                            objStreamWriter.WriteLine("0.75X");
                            objStreamWriter.WriteLine("W");
                            objStreamWriter.WriteLine("2.5");
                            string drgTitle = StandardFunctions.SplitTitleText(strdrgtitle);
                            objStreamWriter.WriteLine("{\\H0.0720;\\FARIAL;" + drgTitle + "}");
                            objStreamWriter.WriteLine("");
                            objStreamWriter.WriteLine("MTEXT");
                            objStreamWriter.WriteLine("15.6795,0.67");
                            objStreamWriter.WriteLine("W");
                            objStreamWriter.WriteLine("0.5");
                            // Uses the same date format as the NXSMP branch.
                            string strTodayDate = DateTime.Now.ToString("MM/dd/yyyy");
                            objStreamWriter.WriteLine("{\\H0.0650;\\FARIAL;" + strTodayDate + "}");
                            objStreamWriter.WriteLine("");
                            objStreamWriter.WriteLine("SETVAR");
                            objStreamWriter.WriteLine("CLAYER");
                            objStreamWriter.WriteLine("WIRING");
                            objStreamWriter.WriteLine("-LAYER");
                            objStreamWriter.WriteLine("OFF");
                            objStreamWriter.WriteLine("Lay_VPLine");
                            objStreamWriter.WriteLine("");

                            objStreamWriter.WriteLine("-PLOT");
                            objStreamWriter.WriteLine("y");
                            objStreamWriter.WriteLine("Layout1");
                            objStreamWriter.WriteLine("DWG To PDF.pc3");
                            objStreamWriter.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            objStreamWriter.WriteLine("m");
                            objStreamWriter.WriteLine("l");
                            objStreamWriter.WriteLine("n");
                            objStreamWriter.WriteLine("e");
                            objStreamWriter.WriteLine("f");
                            objStreamWriter.WriteLine("C");
                            objStreamWriter.WriteLine("y");
                            objStreamWriter.WriteLine("monochrome.ctb");
                            objStreamWriter.WriteLine("n");
                            objStreamWriter.WriteLine("n");
                            objStreamWriter.WriteLine("y");
                            objStreamWriter.WriteLine("n");
                            objStreamWriter.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strscriptfilename + ".pdf\"");
                            objStreamWriter.WriteLine("y");
                            objStreamWriter.WriteLine("y");
                            objStreamWriter.WriteLine("SAVE");
                            objStreamWriter.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strscriptfilename + ".dwg\"");

                            // Same replace answer as in the NXSMP branch: Y is written only if the
                            // DWG already exists when the script is written.
                            if (System.IO.File.Exists(Declarations.strSave_path_cad + "\\" + (strscriptfilename + ".dwg")) == true)
                            {
                                objStreamWriter.WriteLine("Y");
                                objStreamWriter.WriteLine("Quit");
                            }
                            else
                            {
                                objStreamWriter.WriteLine("Quit");
                            }
                            objStreamWriter.Close();
                        }
                    }
                }
            }

            // Runs once, after every script has been written and closed, with the scripts folder
            // path as its only input.
            StandardFunctions.Create_Drawings_From_Script(strScriptsPath);
        }
    }
}
