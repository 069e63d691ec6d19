/*
 * Writes one CAD command script (.scr) per drawing variant into a Scripts folder under
 * Declarations.strSaveFilePath, then passes that folder to
 * StandardFunctions.Create_Drawings_From_Script. Each script inserts a base drawing and block
 * drawings at points taken from Declarations, writes the title block text on Layout1, plots the
 * layout to PDF and saves a DWG. When strNxsmp has entries, there is one script per NXSMP count
 * and switch type; otherwise there is one per DS value, OM/LO combination and switch type. The
 * shared Declarations.strSave_path_cad and strSave_path_pdf are set at the start of each iteration
 * and read back by that iteration's PLOT and SAVE lines.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Reads every input from the static Declarations state, so the lists strNxsmp, SwitchType,
        /// strOM, strLO and strDS and the insertion points must be filled before the call. Every
        /// list entry is parsed with Convert.ToInt16, so a non-numeric entry raises a
        /// FormatException partway through, after some scripts may already be written.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_UL1008BCELTS1277_NXRM_H_1C()
        {
            //Initialization
            string Actual_Path = Declarations.strBlocksFilePath;
            // The base drawing name is read once and reused for every script. The NXSMP branch may
            // replace "_NXSMP_" in it with "_DS_" or add an "_0S" suffix, depending on the
            // variant.
            string basefdet = StandardFunctions.GetBaseFileDet();
            string strFolderName = "Scripts";
            // Clears the Scripts folder before new scripts are written into it. CreateDirectory
            // does not fail when the folder already exists, so the next line works on both a first
            // run and a later one.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + @"\" + strFolderName);
            System.IO.Directory.CreateDirectory(Declarations.strSaveFilePath + @"\" + strFolderName); //Folder name
            string path = Declarations.strSaveFilePath + @"\" + strFolderName;
            
            // The presence of NXSMP counts selects the whole layout family. An empty strNxsmp
            // falls through to the DS and OM/LO family in the else branch.
            if (Declarations.strNxsmp.Count > 0)
            {
                for (int i = 0; i <= Declarations.strNxsmp.Count-1; i++)
                {
                    // Inner loop over switch types. With 2 NXSMP counts and 3 switch types, 6
                    // scripts are written.
                    for (int j = 0; j <= Declarations.SwitchType.Count - 1; j++)
                    {
                        // In these calls the first flag is true for the NXSMP family and the
                        // second picks the CAD folder (true) or the PDF folder (false). The two
                        // results are kept in shared Declarations fields until this iteration's
                        // PLOT and SAVE lines read them.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[i]),0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // Same arguments as the folder calls. A first flag of false returns the
                        // title text shown in the title block, and true returns the file name used
                        // for the .scr, .pdf and .dwg outputs.
                        string strDrgTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        string strDrgFileName = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));

                        // The StreamWriter(string) constructor overwrites an existing file. If two
                        // variants produce the same file name, only the last script survives.
                        StreamWriter Script_File = new StreamWriter(path + "\\" + strDrgFileName + ".scr");
                        //Open Script File
                        Script_File.WriteLine("ATTREQ");
                        // ATTREQ 0 suppresses attribute prompts during Insert. A script feeds each
                        // line as the answer to the next prompt, so an extra prompt would shift
                        // every later answer.
                        Script_File.WriteLine("0");
                        Script_File.WriteLine("CTAB");
                        Script_File.WriteLine("MODEL");
                        Script_File.WriteLine("Insert");

                        // Picks the base drawing. An NXSMP count of "0" uses the "_DS_" form of
                        // the name. One controller with switch type "0" uses the "_0S" file. Every
                        // other case uses the plain name. Actual_Path is concatenated directly, so
                        // it must end with a backslash.
                        if (Declarations.strNxsmp[i] == "0")
                        {
                            Script_File.WriteLine("\"" + Actual_Path + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + basefdet.Replace("_NXSMP_", "_DS_") + ".dwg" + "\"");
                        }
                        else
                        {
                            if (Declarations.intNoOfController == 1 && Declarations.SwitchType[j] == "0")
                            {
                                Script_File.WriteLine("\"" + Actual_Path + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + basefdet + "_0S.dwg" + "\"");
                            }
                            else
                            {
                                Script_File.WriteLine("\"" + Actual_Path + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + basefdet + ".dwg" + "\"");
                            }
                            
                        }
                        // Answers the insertion point, X scale, Y scale and rotation prompts.
                        // Every Insert in this method uses the same four answers after the block
                        // path.
                        Script_File.WriteLine("0,0");
                        Script_File.WriteLine("1");
                        Script_File.WriteLine("1");
                        Script_File.WriteLine("0");

                        // A switch type of "0" means no switches, so neither the switch line nor
                        // any switch block is inserted.
                        if (Declarations.SwitchType[j] != "0")
                        {
                            Script_File.WriteLine("Insert");
                            Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg" + "\"");
                            Script_File.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("0");
                            // Inserts as many switch blocks as the numeric switch type. For type
                            // "3", k runs 0, 1 and 2, giving X offsets of 0, one gap and two gaps
                            // from PtPortSP1[0], all at the same Y of PtPortSP1[1] -
                            // dblSwitchYDist.
                            for (int k = 0; k<= Convert.ToInt16(Declarations.SwitchType[j]) - 1;k++)
                            {
                                Script_File.WriteLine("Insert");
                                // Only two controllers combined with exactly four switches use the
                                // "-2C" block and its own spacing, dblSwitchGap_2C. All other
                                // combinations use dblSwitchGap.
                                if (Declarations.intNoOfController == 2 && Declarations.SwitchType[j] == "4")
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg" + "\"");
                                    Script_File.WriteLine((Declarations.PtPortSP1[0] + k * Declarations.dblSwitchGap_2C) + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                                }
                                else
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg" + "\"");
                                    Script_File.WriteLine((Declarations.PtPortSP1[0] + k * Declarations.dblSwitchGap) + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                                }
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                            }
                        }

                        // dblD shifts the NXSMP row vertically and is subtracted from its Y. One
                        // controller with no switches gives -0.75, raising the row by 0.75. One
                        // controller with switches gives 0.75, lowering it. Two controllers give
                        // 0.
                        double dblD = 0;
                        if (Declarations.intNoOfController==1 && Declarations.SwitchType[j]=="0" && Declarations.strNxsmp[i] != "0")
                        {
                            dblD = -0.75;
                        }
                        else if (Declarations.intNoOfController==1)
                        {
                            dblD = 0.75;
                        }
                        if (Declarations.strNxsmp[i] != "0")                                              //Insert NXSMP switches
                        {
                            // One NXSMP block is inserted per unit of the count. With one
                            // controller the row runs rightward from PtPortFX1[0] +
                            // dblNXSMPXDist_NXRM in steps of dblNXSMPGAP.
                            for (int l=0;l <= Convert.ToInt16(Declarations.strNxsmp[i])-1;l++)
                            {
                                Script_File.WriteLine("Insert");
                                if (Declarations.intNoOfController==1)
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg" + "\"");
                                    Script_File.WriteLine((Declarations.PtPortFX1[0]+Declarations.dblNXSMPXDist_NXRM+ l * Declarations.dblNXSMPGAP) + "," + (Declarations.PtPortFX1[1] - Declarations.dblNXSMPYDist_NXRM-dblD));
                                }
                                else
                                {
                                    // With two controllers the mirrored "-M" block is used and the
                                    // row runs leftward. X is PtPortFX1[0] - dblNXSMPXDist_NXRM -
                                    // l * dblNXSMPGAP.
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + "-M.dwg" + "\"");
                                    Script_File.WriteLine((Declarations.PtPortFX1[0] - Declarations.dblNXSMPXDist_NXRM - l * Declarations.dblNXSMPGAP) + "," + (Declarations.PtPortFX1[1] - Declarations.dblNXSMPYDist_NXRM - dblD));
                                }
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                            }
                            
                        }


                        // Placement of the NXBTC block depends on the layout. With one controller
                        // it sits at PtPortFX1 when no NXSMP blocks are drawn and at PtPortFX2
                        // otherwise. With two controllers the NXRM variant is placed at PtPortSP2.
                        if (Declarations.boolNXBTC)
                        {
                            Script_File.WriteLine("Insert");
                            if (Declarations.intNoOfController == 1)
                            {
                                if (Declarations.strNxsmp[i] == "0")
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg" + "\"");
                                    Script_File.WriteLine(Declarations.PtPortFX1[0] + "," + Declarations.PtPortFX1[1]);
                                }
                                else
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg" + "\"");
                                    Script_File.WriteLine((Declarations.PtPortFX2[0]) + "," + Declarations.PtPortFX2[1]);
                                }
                                
                            }
                            else
                            {
                                Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC-NXRM.dwg" + "\"");
                                Script_File.WriteLine(Declarations.PtPortSP2[0] + "," + Declarations.PtPortSP2[1]);
                            }
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("0");

                        }
                        
                        // Switches to Layout1 and enters the viewport with MSPACE. The -LAYER
                        // command repeats its option prompt until it gets an empty line, which is
                        // why an empty line follows each layer name.
                        Script_File.WriteLine("CTAB");
                        Script_File.WriteLine("Layout1");
                        Script_File.WriteLine("MSPACE");
                        Script_File.WriteLine("-LAYER");
                        Script_File.WriteLine("ON");
                        Script_File.WriteLine("Detail");
                        Script_File.WriteLine("");
                        // ZOOM E fits the model to the viewport. ZOOM S then applies a scale
                        // relative to paper space ("xp"): 1.05 for two controllers and 1.1 for
                        // one. CANNOSCALE is set to the matching annotation scale name.
                        Script_File.WriteLine("ZOOM");
                        Script_File.WriteLine("E");
                        Script_File.WriteLine("ZOOM");
                        Script_File.WriteLine("S");
                        if (Declarations.intNoOfController == 2)
                        {
                            Script_File.WriteLine("1.05xp");
                            Script_File.WriteLine("CANNOSCALE");
                            Script_File.WriteLine("SR-S0");
                        }
                        else
                        {
                            Script_File.WriteLine("1.1xp");
                            Script_File.WriteLine("CANNOSCALE");
                            Script_File.WriteLine("SR-S1");
                        }
                        // Back in paper space, the title block text layer is turned on and made
                        // current, so the MTEXT objects written next land on that layer.
                        Script_File.WriteLine("PSPACE");
                        Script_File.WriteLine("-LAYER");
                        Script_File.WriteLine("ON");
                        Script_File.WriteLine("Lay_TitleBlock_Text");
                        Script_File.WriteLine("");
                        Script_File.WriteLine("SETVAR");
                        Script_File.WriteLine("CLAYER");
                        Script_File.WriteLine("Lay_TitleBlock_Text");
                        Script_File.WriteLine("ZOOM");
                        Script_File.WriteLine("E");
                        // OSNAPCOORD 1 makes typed coordinates take priority over running object
                        // snaps, so the MTEXT corners below are placed exactly at the given
                        // points.
                        Script_File.WriteLine("SETVAR");
                        Script_File.WriteLine("OSNAPCOORD");
                        Script_File.WriteLine("1");
                        // Header text, 2.5 units wide at 13.55,1.12. The \L code underlines it, \H
                        // sets height 0.065 and \F selects Arial. The text combines the room
                        // controller and the emergency controller names from Declarations.
                        Script_File.WriteLine("MTEXT");
                        Script_File.WriteLine("13.55,1.12");
                        Script_File.WriteLine("W");
                        Script_File.WriteLine("2.5");
                        Script_File.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        Script_File.WriteLine("");
                        // Title text block under the header. The L and A answers set line spacing
                        // to at least 0.75 times, and W sets a width of 2.5. The empty line after
                        // the content ends MTEXT input.
                        Script_File.WriteLine("MTEXT");
                        Script_File.WriteLine("13.55,1");
                        Script_File.WriteLine("L");
                        Script_File.WriteLine("A");
                        Script_File.WriteLine("0.75X");
                        Script_File.WriteLine("W");
                        Script_File.WriteLine("2.5");
                        // The drawing title is passed through SplitTitleText before being placed
                        // in the MTEXT braces.
                        string strTitleSplitted = StandardFunctions.SplitTitleText(strDrgTitle);
                        Script_File.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");
                        Script_File.WriteLine("");
                        Script_File.WriteLine("MTEXT");
                        Script_File.WriteLine("15.6795,0.67");
                        Script_File.WriteLine("W");
                        Script_File.WriteLine("0.5");
                        // In a .NET custom format "/" is the current culture's date separator, so
                        // Create_Wiring_Diagram sets the invariant "/".
                        string strtdate = DateTime.Now.ToString("MM/dd/yyyy");
                        Script_File.WriteLine("{\\H0.0650;\\FARIAL;" + strtdate + "}");
                        Script_File.WriteLine("");
                        // WIRING is made current for any later drawing, and Lay_VPLine is turned
                        // off before plotting.
                        Script_File.WriteLine("SETVAR");
                        Script_File.WriteLine("CLAYER");
                        Script_File.WriteLine("WIRING");
                        Script_File.WriteLine("-LAYER");
                        Script_File.WriteLine("OFF");
                        Script_File.WriteLine("Lay_VPLine");
                        Script_File.WriteLine("");
                        // Answers the -PLOT prompts one line each, in prompt order: detailed
                        // configuration, layout, the DWG To PDF device, ANSI B full bleed paper,
                        // then options including landscape, extents, fit, centered and
                        // monochrome.ctb. Adding or dropping a line shifts every later answer.
                        Script_File.WriteLine("-PLOT");
                        Script_File.WriteLine("y");
                        Script_File.WriteLine("Layout1");
                        Script_File.WriteLine("DWG To PDF.pc3");
                        Script_File.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                        Script_File.WriteLine("m");
                        Script_File.WriteLine("l");
                        Script_File.WriteLine("n");
                        Script_File.WriteLine("e");
                        Script_File.WriteLine("f");
                        Script_File.WriteLine("C");
                        Script_File.WriteLine("y");
                        Script_File.WriteLine("monochrome.ctb");
                        Script_File.WriteLine("n");
                        Script_File.WriteLine("n");
                        Script_File.WriteLine("y");
                        Script_File.WriteLine("n");
                        // The PDF goes to the folder stored in strSave_path_pdf for this
                        // iteration, under the same file name as the script.
                        Script_File.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgFileName + ".pdf" + "\"");
                        Script_File.WriteLine("y");
                        Script_File.WriteLine("y");
                        Script_File.WriteLine("SAVE");
                        Script_File.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg" + "\"");
                        // An extra "Y" answers the overwrite prompt only when the DWG already
                        // exists. The check runs when the script is written, not when it is
                        // executed.
                        if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg"))
                        {
                            Script_File.WriteLine("Y");
                            Script_File.WriteLine("Quit");
                        }
                        else
                        {
                            Script_File.WriteLine("Quit");
                        }
                        // Closing flushes the buffered script to disk so the full text is present
                        // when Create_Drawings_From_Script runs.
                        Script_File.Close();
                    }
                    
                }
            }
            else
            {
                // OMLO holds the occupancy values iterated below. Exactly one of the three flags
                // is set to record whether they are OM/LO pairs, OM values alone or LO values
                // alone. strOSType becomes the prefix of the occupancy block name.
                List<string> OMLO = new List<string>();
                bool bolOSOM = false;
                bool bolOSLO = false;
                bool bolOSOMLO = false;
                string strOSType="";
                // Only the first entries of strOM and strLO are tested for being above zero. If
                // both lists have a positive first entry, every OM is paired with every LO.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int i=0;i <= Declarations.strOM.Count - 1; i++)
                    {
                        for (int j = 0; j <= Declarations.strLO.Count - 1; j++)
                        {
                            // Pairs are stored as concatenated strings. For strOM ["1","2"] and
                            // strLO ["3"], OMLO becomes ["13","23"].
                            OMLO.Add(Declarations.strOM[i] + Declarations.strLO[j]);
                        }
                    }
                    bolOSOMLO = true;
                    strOSType = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // This assigns the same list object as Declarations.strOM, not a copy, so
                    // OMLO must not be changed here.
                    OMLO = Declarations.strOM;
                    bolOSOM = true;
                    strOSType = "OSOM";
                }
                else
                {
                    // Like the OM case, this uses the strLO list object itself. It is also the
                    // fallback when strOM is empty or starts with "0", and an empty strLO yields
                    // no scripts from this branch.
                    OMLO = Declarations.strLO;
                    bolOSLO = true;
                    strOSType = "OSLO";
                }

                
                
                // Loop order is DS, then OM/LO, then switch type, so 2 DS values, 2 OMLO entries
                // and 3 switch types produce 12 scripts.
                for (int k=0;k<=Declarations.strDS.Count-1;k++)
                {
                    for (int l=0;l<=OMLO.Count-1;l++)
                    {
                        for (int j = 0; j <= Declarations.SwitchType.Count - 1; j++)
                        {
                            string strDrgTitle = "";
                            string strDrgFileName = "";
                            if (bolOSOMLO)
                            {
                                // A pair string is split back into its parts. The first character
                                // is the OM count and the rest is the LO count, so "23" gives OM 2
                                // and LO 3. This depends on each OM value being one character.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0,1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0,1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0,1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0, 1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                            }
                            else if (bolOSOM)
                            {
                                // For OM-only variants the OM value goes in the fifth argument and
                                // 0 in the sixth. The LO-only case below swaps these slots.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                            }
                            else
                            {
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[j]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[j]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[j]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[j]));
                            }

                            StreamWriter Script_File = new StreamWriter(path + "\\" + strDrgFileName + ".scr");
                            //Open Script File
                            Script_File.WriteLine("ATTREQ");
                            Script_File.WriteLine("0");
                            Script_File.WriteLine("CTAB");
                            Script_File.WriteLine("MODEL");
                            Script_File.WriteLine("Insert");
                            // This family always uses the plain base drawing name, with none of
                            // the NXSMP-branch name variants.
                            Script_File.WriteLine("\"" + Actual_Path + @"BaseFiles\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + basefdet + ".dwg" + "\"");
                            Script_File.WriteLine("0,0");
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("0");

                            if (Declarations.SwitchType[j] != "0")
                            {
                                double[] dblPt=new double[3];
                                string strSwitch = "";
                                double dblswitchydist = 0;
                                // With no DS and no OM/LO, the plain switch line is drawn at
                                // PtPortSP1 using dblSwitchYDist. Any DS or OM/LO uses
                                // "SwitchLine-DS" at PtPortSP2 with dblSwitchYDist_Ds. Only
                                // dblPt[0] and dblPt[1] are written to the script.
                                if (Declarations.strDS[k] == "0" && OMLO[l]=="0")
                                {
                                    dblPt[0] = Declarations.PtPortSP1[0];
                                    dblPt[1] = Declarations.PtPortSP1[1];
                                    dblPt[2] = 0;
                                    strSwitch = "SwitchLine";
                                    dblswitchydist = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    dblPt[0] = Declarations.PtPortSP2[0];
                                    dblPt[1] = Declarations.PtPortSP2[1];
                                    dblPt[2] = 0;
                                    strSwitch = "SwitchLine-DS";
                                    dblswitchydist = Declarations.dblSwitchYDist_Ds;
                                }
                                Script_File.WriteLine("Insert");
                                Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + strSwitch + ".dwg" + "\"");
                                Script_File.WriteLine(dblPt[0] + "," + dblPt[1]);
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                                
                                // Same switch row as in the NXSMP branch, but measured from dblPt
                                // and dblswitchydist. For type "2", X offsets are 0 and one gap
                                // from dblPt[0].
                                for (int i = 0; i <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; i++)
                                {
                                    Script_File.WriteLine("Insert");
                                    if (Declarations.intNoOfController == 2 && Declarations.SwitchType[j] == "4")
                                    {
                                        Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg" + "\"");
                                        Script_File.WriteLine((dblPt[0] + i * Declarations.dblSwitchGap_2C) + "," + (dblPt[1] - dblswitchydist));
                                    }
                                    else
                                    {
                                        Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg" + "\"");
                                        Script_File.WriteLine((dblPt[0] + i * Declarations.dblSwitchGap) + "," + (dblPt[1] - dblswitchydist));
                                    }
                                    Script_File.WriteLine("1");
                                    Script_File.WriteLine("1");
                                    Script_File.WriteLine("0");
                                }
                            }

                            // Picks the occupancy or DS block, always inserted at PtPortSP1. The
                            // name is built from the prefix and value, e.g. "OSOM-2.dwg", and
                            // "-DS" is appended when a DS value is present. When both values are
                            // "0", no block is inserted.
                            if (Declarations.strDS[k]=="0" && OMLO[l] != "0")
                            {
                                Script_File.WriteLine("Insert");
                                Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + strOSType + "-" + OMLO[l] + ".dwg" + "\"");
                                Script_File.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                            }
                            else if (Declarations.strDS[k]!="0" && OMLO[l] == "0")
                            {
                                // DS without any OM/LO inserts the standalone DS block.
                                Script_File.WriteLine("Insert");
                                Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg" + "\"");
                                Script_File.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                            }
                            else if (Declarations.strDS[k] != "0" && OMLO[l] != "0")
                            {
                                Script_File.WriteLine("Insert");
                                Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + strOSType + "-" + OMLO[l] + "-DS.dwg" + "\"");
                                Script_File.WriteLine(Declarations.PtPortSP1[0] + "," + Declarations.PtPortSP1[1]);
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                            }

                            // NXBTC in this family sits at PtPortFX1 for one controller. For two
                            // controllers the NXRM variant is used, with X taken from PtPortFX1
                            // and Y from PtPortSP2.
                            if (Declarations.boolNXBTC)
                            {
                                Script_File.WriteLine("Insert");
                                if (Declarations.intNoOfController == 1)
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg" + "\"");
                                    Script_File.WriteLine(Declarations.PtPortFX1[0] + "," + Declarations.PtPortFX1[1]);
                                }
                                else
                                {
                                    Script_File.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC-NXRM.dwg" + "\"");
                                    
                                    // X is moved 4.4 units left of PtPortFX1[0]. For example, a
                                    // port X of 10 gives 5.6.
                                    Script_File.WriteLine((Declarations.PtPortFX1[0] - 4.4) + "," + Declarations.PtPortSP2[1]);
                                }
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("1");
                                Script_File.WriteLine("0");
                            }

                            Script_File.WriteLine("CTAB");
                            Script_File.WriteLine("Layout1");
                            Script_File.WriteLine("MSPACE");
                            Script_File.WriteLine("ZOOM");
                            Script_File.WriteLine("E");
                            // OM/LO pair drawings skip the scale zoom and annotation scale, so
                            // their viewport stays at zoom extents and CANNOSCALE is left
                            // unchanged.
                            if (!bolOSOMLO)
                            {
                                Script_File.WriteLine("ZOOM");
                                Script_File.WriteLine("S");
                                if (Declarations.intNoOfController == 2)
                                {
                                    Script_File.WriteLine("1.05xp");
                                    Script_File.WriteLine("CANNOSCALE");
                                    Script_File.WriteLine("SR-S0");
                                }
                                else
                                {
                                    Script_File.WriteLine("1.1xp");
                                    Script_File.WriteLine("CANNOSCALE");
                                    Script_File.WriteLine("SR-S1");
                                }
                            }
                            // Unlike the NXSMP branch, the Detail layer is turned on after
                            // returning to paper space rather than inside the viewport.
                            Script_File.WriteLine("PSPACE");
                            Script_File.WriteLine("-LAYER");
                            Script_File.WriteLine("ON");
                            Script_File.WriteLine("Detail");
                            Script_File.WriteLine("");
                            Script_File.WriteLine("-LAYER");
                            Script_File.WriteLine("ON");
                            Script_File.WriteLine("Lay_TitleBlock_Text");
                            Script_File.WriteLine("");
                            Script_File.WriteLine("SETVAR");
                            Script_File.WriteLine("CLAYER");
                            Script_File.WriteLine("Lay_TitleBlock_Text");
                            Script_File.WriteLine("ZOOM");
                            Script_File.WriteLine("E");
                            Script_File.WriteLine("SETVAR");
                            Script_File.WriteLine("OSNAPCOORD");
                            Script_File.WriteLine("1");
                            Script_File.WriteLine("MTEXT");
                            Script_File.WriteLine("13.55,1.12");
                            Script_File.WriteLine("W");
                            Script_File.WriteLine("2.5");
                            Script_File.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            Script_File.WriteLine("");
                            Script_File.WriteLine("MTEXT");
                            Script_File.WriteLine("13.55,1");
                            Script_File.WriteLine("L");
                            Script_File.WriteLine("A");
                            Script_File.WriteLine("0.75X");
                            Script_File.WriteLine("W");
                            Script_File.WriteLine("2.5");
                            // Title, header and date text match the NXSMP branch, including the
                            // same positions, widths, heights and font.
                            string strTitleSplitted = StandardFunctions.SplitTitleText(strDrgTitle);
                            Script_File.WriteLine("{\\H0.0720;\\FARIAL;" + strTitleSplitted + "}");
                            Script_File.WriteLine("");
                            Script_File.WriteLine("MTEXT");
                            Script_File.WriteLine("15.6795,0.67");
                            Script_File.WriteLine("W");
                            Script_File.WriteLine("0.5");
                            // The date is taken at script-writing time, so every script from one
                            // run carries the same day unless the run spans midnight.
                            string strtdate = DateTime.Now.ToString("MM/dd/yyyy");
                            Script_File.WriteLine("{\\H0.0650;\\FARIAL;" + strtdate + "}");
                            Script_File.WriteLine("");
                            Script_File.WriteLine("SETVAR");
                            Script_File.WriteLine("CLAYER");
                            Script_File.WriteLine("WIRING");
                            Script_File.WriteLine("-LAYER");
                            Script_File.WriteLine("OFF");
                            Script_File.WriteLine("Lay_VPLine");
                            Script_File.WriteLine("");
                            Script_File.WriteLine("-PLOT");
                            Script_File.WriteLine("y");
                            Script_File.WriteLine("Layout1");
                            Script_File.WriteLine("DWG To PDF.pc3");
                            Script_File.WriteLine("ANSI full bleed B (17.00 x 11.00 Inches)");
                            Script_File.WriteLine("m");
                            Script_File.WriteLine("l");
                            Script_File.WriteLine("n");
                            Script_File.WriteLine("e");
                            Script_File.WriteLine("f");
                            Script_File.WriteLine("C");
                            Script_File.WriteLine("y");
                            Script_File.WriteLine("monochrome.ctb");
                            Script_File.WriteLine("n");
                            Script_File.WriteLine("n");
                            Script_File.WriteLine("y");
                            Script_File.WriteLine("n");
                            // PDF and DWG paths come from the shared fields set at the top of this
                            // iteration by the branch that matched.
                            Script_File.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgFileName + ".pdf" + "\"");
                            Script_File.WriteLine("y");
                            Script_File.WriteLine("y");
                            Script_File.WriteLine("SAVE");
                            Script_File.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg" + "\"");
                            // As in the NXSMP branch, the overwrite answer depends on whether the
                            // DWG exists at the moment the script is written.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg"))
                            {
                                Script_File.WriteLine("Y");
                                Script_File.WriteLine("Quit");
                            }
                            else
                            {
                                Script_File.WriteLine("Quit");
                            }
                            Script_File.Close();
                        }
                    }

                }
                
            }
            // Runs for both families once every script has been written and closed, with the
            // Scripts folder path as its only input.
            StandardFunctions.Create_Drawings_From_Script(path);
           
        }
    }
}
