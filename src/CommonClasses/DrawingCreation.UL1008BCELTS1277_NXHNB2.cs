/*
 * Writes one CAD command script (.scr) per drawing variant into an emptied Scripts folder under
 * Declarations.strSaveFilePath, then passes that folder to
 * StandardFunctions.Create_Drawings_From_Script. If Declarations.strNxsmp has entries, a script is
 * made for each strNxsmp and SwitchType pair; otherwise the strOM and strLO lists are merged into
 * OMLO and a script is made for each strDS, OMLO and SwitchType combination. Each script inserts
 * the controller base drawing, then switch, NXSMP, OM/LO/DS and NXBTC blocks as selected, writes
 * the title block text, plots a PDF, saves a DWG and quits. Each iteration overwrites the shared
 * Declarations.strSave_path_cad and strSave_path_pdf before the script text that embeds them is
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Every entry of strNxsmp, SwitchType, strDS, strOM and strLO that reaches Convert.ToInt16
        /// must be an integer string in the Int16 range, or a FormatException or OverflowException
        /// ends the run partway. Whether strNxsmp is empty alone decides which of the two
        /// generation branches runs.
        /// </summary>
        public void Create_Drg_Script_NXFRCX_2RD_1RD_UL1008BCELTS1277_NXHNB2_1C()
        {
            // This prefix is joined directly to "BaseFiles\\", "Switches\\", "NXSMP\\" and block
            // names, so it must already end with a path separator.
            string strBlocksFilePath = Declarations.strBlocksFilePath;
            // Holds a name without extension; ".dwg" is appended when the base drawing is
            // inserted.
            string strBaseFile = StandardFunctions.GetBaseFileDet();
            string strScriptFolder = "Scripts";

            // Emptying the folder first means that when it is handed to
            // Create_Drawings_From_Script at the end, it holds only the scripts written by this
            // call.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strScriptFolder);
            // CreateDirectory does nothing if the folder already exists and creates it otherwise,
            // so every StreamWriter below has a folder to write into.
            Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strScriptFolder);
            string strScriptLocation = Declarations.strSaveFilePath + "\\" + strScriptFolder;
            
            //*********************NORMAL
            if (Declarations.strNxsmp.Count > 0)
            {
                // Each strNxsmp entry is one NXSMP count; "0" still produces a drawing, just
                // without NXSMP blocks. For example, strNxsmp {"0","2"} with SwitchType {"0","4"}
                // gives four scripts.
                for (int i = 0; i <= Declarations.strNxsmp.Count - 1; i++)
                {
                    // SwitchType entries are switch counts as strings; "0" means no switch line
                    // and no switch blocks.
                    for (int j = 0; j <= Declarations.SwitchType.Count - 1; j++)
                    {
                        //*************save path
                        Declarations.strSave_path_cad= StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // The second argument picks the CAD folder (true) or the PDF folder
                        // (false). The first argument is true only in this NXSMP branch, and the
                        // arguments after it are the NXSMP, DS, OM, LO and switch counts. The
                        // stored paths are read back further down by the PLOT and SAVE answers of
                        // this same iteration.
                        Declarations.strSave_path_pdf= StandardFunctions.GetSaveFolderLocation(true, false,  Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // With false as the first argument, GetDrgTitle returns the title text
                        // passed to SplitTitleText; with true, it returns the file name shared by
                        // the .scr, .pdf and .dwg outputs. Two combinations that return the same
                        // file name write to the same .scr path, and the later one replaces the
                        // earlier.
                        string strDrgTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        //***********Finalname
                        string strDrgFileName = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        // This StreamWriter constructor creates the file or overwrites an existing
                        // one, and it is closed at the end of the iteration.
                        StreamWriter sw = new StreamWriter(strScriptLocation + "\\" + strDrgFileName + ".scr");
                        // ATTREQ 0 turns off attribute prompts during INSERT, so each insert below
                        // takes exactly the fixed answers written after it.
                        sw.WriteLine("ATTREQ");
                        sw.WriteLine(0);
                        // Setting CTAB to MODEL makes model space current, so every insert that
                        // follows lands in model space and not on the layout.
                        sw.WriteLine("CTAB");
                        sw.WriteLine("MODEL");
                        // Each INSERT is answered with the quoted block path, the insertion point
                        // "x,y", X scale 1, Y scale 1 and rotation 0; all inserts in both branches
                        // follow this sequence.
                        sw.WriteLine("Insert");
                        // Path example: with intNoOfController 2, the base drawing is read from
                        // BaseFiles\<strRoomController1>-2C\<strBaseFile>.dwg. The quotes keep
                        // paths with spaces as one answer.
                        sw.WriteLine("\"" + strBlocksFilePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseFile + ".dwg\"");
                        sw.WriteLine("0,0");
                        sw.WriteLine(1);
                        sw.WriteLine(1);
                        sw.WriteLine(0);

                        if (Declarations.SwitchType[j] != "0")
                        {
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg\"");
                            // The switch line sits at PtPortSP1, and the switch blocks are laid
                            // out in a row below it.
                            sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // The loop places SwitchType[j] blocks with x stepping by the gap and
                            // y fixed. For example, PtPortSP1 (10,5), gap 1.5, dblSwitchYDist 2
                            // and SwitchType "3" give 10,3, then 11.5,3, then 13,3.
                            for (int k = 0; k <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; k++)
                            {
                                sw.WriteLine("Insert");
                                // Only the combination of two controllers and exactly "4" switches
                                // uses the -2C block and dblSwitchGap_2C; every other case uses
                                // the plain block and dblSwitchGap.
                                if (Declarations.intNoOfController==2 && Declarations.SwitchType[j]=="4")
                                {
                                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg\"");
                                    sw.WriteLine((Declarations.PtPortSP1[0] + (k * Declarations.dblSwitchGap_2C)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                else
                                {
                                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                    sw.WriteLine((Declarations.PtPortSP1[0] + (k * Declarations.dblSwitchGap)).ToString() + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist).ToString());
                                }
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }
                        // NXSMP blocks are drawn only for a nonzero count; the string comparison
                        // is against "0" exactly.
                        if (Declarations.strNxsmp[i] != "0")
                        {
                            double[] dblNXSMPGen = new double[3];
                            double dblNXSMPYDist;
                            string strNXSMPLink;

                            // Without switches, the NXSMP link takes the PtPortSP1 anchor, where
                            // the switch line would otherwise be, and uses the -WOS block and
                            // dblNXSMPYDist_WOS. With switches, it moves to PtPortSP2 and uses
                            // dblNXSMPYDist.
                            if (Declarations.SwitchType[j] == "0")
                            {
                                dblNXSMPGen[0] = Declarations.PtPortSP1[0];
                                dblNXSMPGen[1] = Declarations.PtPortSP1[1];
                                dblNXSMPGen[2] = 0;
                                dblNXSMPYDist = Declarations.dblNXSMPYDist_WOS;
                                strNXSMPLink = "NXSMPLink-WOS";
                            }
                            else
                            {
                                dblNXSMPGen[0] = Declarations.PtPortSP2[0];
                                dblNXSMPGen[1] = Declarations.PtPortSP2[1];
                                dblNXSMPGen[2] = 0;
                                dblNXSMPYDist = Declarations.dblNXSMPYDist;
                                strNXSMPLink = "NXSMPLink";
                            }
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + strNXSMPLink + ".dwg\"");
                            sw.WriteLine(dblNXSMPGen[0].ToString() + "," + dblNXSMPGen[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                            // This loop places one NXSMP block per count. For example, anchor
                            // (20,5), dblNXSMPGAP 1, y distance 3 and strNxsmp "2" give 20,2 and
                            // then 21,2.
                            for (int l = 0; l <= Convert.ToInt16(Declarations.strNxsmp[i]) - 1; l++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                                sw.WriteLine((dblNXSMPGen[0] + (l * Declarations.dblNXSMPGAP)).ToString() + "," + (dblNXSMPGen[1] - dblNXSMPYDist).ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }
                        // The NXBTC block does not depend on the loop values, so when boolNXBTC is
                        // set it appears at PtPortFX1 in every script.
                        if (Declarations.boolNXBTC)
                        {
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                            sw.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                        }
                        // These lines switch to Layout1 and enter its viewport with MSPACE. ZOOM E
                        // then ZOOM S set the view scale relative to paper space ("xp"), and
                        // CANNOSCALE sets the annotation scale: 1.05xp and SR-S0 for two
                        // controllers, otherwise 1.1xp and SR-S1.
                        sw.WriteLine("CTAB");
                        sw.WriteLine("Layout1");
                        sw.WriteLine("MSPACE");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("S");
                        if (Declarations.intNoOfController==2)
                        {
                            sw.WriteLine("1.05xp");
                            sw.WriteLine("CANNOSCALE");
                            sw.WriteLine("SR-S0");
                        }
                        else
                        {
                            sw.WriteLine("1.1xp");
                            sw.WriteLine("CANNOSCALE");
                            sw.WriteLine("SR-S1");
                        }
                        // Back in paper space, the layer changes and text below apply to the
                        // layout sheet rather than the viewport contents.
                        sw.WriteLine("PSPACE");
                        // The Detail layer is turned on only for drawings that contain NXSMP
                        // blocks; the empty line ends the -LAYER command.
                        if (Declarations.strNxsmp[i] != "0")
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
                        // Making Lay_TitleBlock_Text the current layer puts the three MTEXT
                        // objects below on that layer.
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        sw.WriteLine("Lay_TitleBlock_Text");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        // OSNAPCOORD 1 lets typed coordinates take priority over running object
                        // snaps, so the fixed MTEXT corners are not pulled onto nearby geometry.
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("OSNAPCOORD");
                        sw.WriteLine("1");
                        // Each MTEXT is given its first corner, then the W option with a width,
                        // then the formatted content; the empty line ends the text. In the
                        // content, \L underlines, \H sets the height and \F sets the font.
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1.12");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                        sw.WriteLine("");
                        // The title MTEXT also sets line spacing (L) to "at least" (A) with a
                        // 0.75X factor before the width, so the lines SplitTitleText produces sit
                        // closer together.
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1");
                        sw.WriteLine("L");
                        sw.WriteLine("A");
                        sw.WriteLine("0.75X");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        string finalDrawing = StandardFunctions.SplitTitleText(strDrgTitle);
                        sw.WriteLine("{\\H0.0720;\\FARIAL;" + finalDrawing + "}");
                        sw.WriteLine("");
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("15.6795,0.67");
                        sw.WriteLine("W");
                        sw.WriteLine("0.5");
                        // The date comes from the local clock. In a .NET custom format, "/" is
                        // replaced by the current culture's date separator.
                        string strDate = DateTime.Now.ToString("MM/dd/yyyy");
                        sw.WriteLine("{\\H0.0650;\\FARIAL;" + strDate + "}");
                        sw.WriteLine("");
                        // WIRING is made the current layer again, and Lay_VPLine is off while the
                        // plot below runs.
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        sw.WriteLine("WIRING");
                        sw.WriteLine("-LAYER");
                        sw.WriteLine("OFF");
                        sw.WriteLine("Lay_VPLine");
                        sw.WriteLine("");
                        // Each following line answers the next -PLOT prompt in order: layout,
                        // device, paper size, orientation, area, scale, offset and plot style
                        // table among them. Adding or removing one line shifts every later answer.
                        // The quoted path is the PDF written into strSave_path_pdf.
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
                        sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgFileName + ".pdf\"");
                        sw.WriteLine("y");
                        sw.WriteLine("y");
                        // The extra "Y" answers the overwrite confirmation that SAVE asks for when
                        // the target DWG already exists. The File.Exists check runs when the
                        // script is written, not when it is executed.
                        sw.WriteLine("SAVE");
                        sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg\"");
                        if (File.Exists(Declarations.strSave_path_cad +  "\\" + strDrgFileName + ".dwg"))
                        {
                            sw.WriteLine("Y");
                            sw.WriteLine("Quit");
                        }
                        else
                        {
                            sw.WriteLine("Quit");
                        }
                        // Closing flushes the script to disk and releases the file before the
                        // folder is processed at the end of the method.
                        sw.Close();
                    }
                }
            }
            else
            {
                // OMLO holds the entries looped over in this branch: combined OM+LO strings, or
                // the strOM or strLO entries themselves.
                List<string> OMLO = new List<string>();
                bool booOM_alone = false;
                bool booOL_alone = false;
                bool booOM_OL = false;
                string str_OSOM_OSOL_text = "";

                // Only the first entry of each list is tested against zero. In the combined case
                // each pair is concatenated: strOM {"1","2"} and strLO {"3"} give "13" and "23".
                // The first character is later read back as the OM value and the rest as the LO
                // value, so the pairing holds while every strOM entry is one character long.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    //*******************OM-OL
                    for (int m = 0; m <= Declarations.strOM.Count - 1; m++)
                    {
                        for (int n = 0; n <= Declarations.strLO.Count - 1; n++)
                        {
                            OMLO.Add(Declarations.strOM[m] + Declarations.strLO[n]);
                        }
                    }
                    booOM_OL = true;
                    // This text becomes the prefix of the OM/LO block file name, as in
                    // OSOM-OL-13.dwg.
                    str_OSOM_OSOL_text = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    //*******************OM
                    OMLO = Declarations.strOM;
                    // OMLO now refers to the same list object as Declarations.strOM, so
                    // anything added to it would also change strOM.
                    booOM_alone = true;
                    // When strLO is empty or its first entry is not positive, only the OM entries
                    // are used; the block prefix becomes OSOM.
                    str_OSOM_OSOL_text = "OSOM";
                }
                else
                {
                    //*******************OL
                    OMLO = Declarations.strLO;
                    // This branch is also reached when strLO is empty, and then OMLO is empty and
                    // no scripts are written.
                    booOL_alone = true;
                    str_OSOM_OSOL_text = "OSLO";
                }

                // One script per DS value, OM/LO entry and switch count. An empty strDS, OMLO
                // or SwitchType produces no scripts, and the emptied folder is still passed on at
                // the end.
                for (int k = 0; k <= Declarations.strDS.Count - 1; k++)
                {
                    // In the OM-OL case every entry is at least two characters long, so OMLO[l] is
                    // never "0" and the DS-related switch line is always chosen below.
                    for (int l = 0; l <= OMLO.Count - 1; l++)
                    {
                        for (int m = 0; m <= Declarations.SwitchType.Count - 1; m++)
                        {

                        // Both names are assigned in each of the three branches that follow,
                        // before the script is opened.
                        string strDrgTitle = "";
                        string strDrgFileName = "";

                        //*************save path
                        if (booOM_OL == true)
                        {
                            // OM-OL split: "13" passes OM 1 and LO 3 alongside the DS and switch
                            // counts; the first argument is false, unlike the NXSMP branch.
                            Declarations.strSave_path_cad= StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0, 1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[m]));
                            Declarations.strSave_path_pdf= StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[k]),Convert.ToInt16(OMLO[l].Substring(0, 1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[m]));
                            strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0, 1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[m]));
                            strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l].Substring(0, 1)), Convert.ToInt16(OMLO[l].Substring(1)), Convert.ToInt16(Declarations.SwitchType[m]));
                            }
                            else if (booOM_alone == true)
                            {
                                // OM alone: the entry fills the OM position and LO is passed as 0.
                                Declarations.strSave_path_cad= StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[m]));
                                Declarations.strSave_path_pdf= StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[k]),Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[m]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[m]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[k]), Convert.ToInt16(OMLO[l]), 0, Convert.ToInt16(Declarations.SwitchType[m]));
                            }
                            else
                            {
                                // LO alone: OM is passed as 0 and the entry fills the LO position.
                                Declarations.strSave_path_cad= StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[m]));
                                Declarations.strSave_path_pdf= StandardFunctions.GetSaveFolderLocation(false, false,  0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[m]));
                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[m]));
                                strDrgFileName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[k]), 0, Convert.ToInt16(OMLO[l]), Convert.ToInt16(Declarations.SwitchType[m]));
                            }

                            // As in the NXSMP branch, the file name decides the .scr path, and a
                            // repeated name overwrites the earlier script.
                            StreamWriter sw = new StreamWriter(strScriptLocation + "\\" + strDrgFileName + ".scr");
                            sw.WriteLine("ATTREQ");
                            sw.WriteLine(0);
                            sw.WriteLine("CTAB");
                            sw.WriteLine("MODEL");
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + strBlocksFilePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBaseFile + ".dwg\"");
                            sw.WriteLine("0,0");
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // Switch blocks are drawn only for a switch count other than "0".
                            if (Declarations.SwitchType[m] != "0")
                            {
                                double[] dblGen = new double[3];
                                string strFileName;
                                double dblYDistance = 0;

                                // Only when both DS and the OM/LO entry are "0" do switches hang
                                // from the plain SwitchLine at PtPortSP1 with dblSwitchYDist. Any
                                // DS or OM/LO content moves them to SwitchLine-DS at PtPortSP2
                                // with dblSwitchYDist_Ds.
                                if (Declarations.strDS[k] == "0" && OMLO[l] == "0")
                                {
                                    dblGen[0] = Declarations.PtPortSP1[0];
                                    dblGen[1] = Declarations.PtPortSP1[1];
                                    dblGen[2] = 0;
                                    strFileName = "SwitchLine";
                                    dblYDistance = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    dblGen[0] = Declarations.PtPortSP2[0];
                                    dblGen[1] = Declarations.PtPortSP2[1];
                                    dblGen[2] = 0;
                                    strFileName = "SwitchLine-DS";
                                    dblYDistance = Declarations.dblSwitchYDist_Ds;
                                }
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + strFileName + ".dwg\"");
                                sw.WriteLine(dblGen[0].ToString() + "," + dblGen[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);

                                // Layout works as in the NXSMP branch but starts from the anchor
                                // chosen above. For example, anchor (12,6), dblSwitchGap 2, y
                                // distance 1 and two switches give 12,5 and 14,5.
                                for (int n = 0; n <= Convert.ToInt16(Declarations.SwitchType[m]) - 1; n++)
                                {
                                    sw.WriteLine("Insert");
                                    if (Declarations.intNoOfController==2 && Declarations.SwitchType[m]=="4")
                                    {
                                        sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg\"");
                                        sw.WriteLine((dblGen[0] + (n * Declarations.dblSwitchGap_2C)).ToString() + "," + (dblGen[1] - dblYDistance).ToString());
                                    }
                                    else
                                    {
                                        sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                        sw.WriteLine((dblGen[0] + (n * Declarations.dblSwitchGap)).ToString() + "," + (dblGen[1] - dblYDistance).ToString());
                                    }
                                    sw.WriteLine(1);
                                    sw.WriteLine(1);
                                    sw.WriteLine(0);
                                }
                            }
                            // The three cases below are exclusive, and when both values are "0"
                            // nothing is inserted. Examples: OSOM with entry "2" and DS "0"
                            // inserts OSOM-2.dwg, DS "1" with it inserts OSOM-2-DS.dwg, and DS "1"
                            // with entry "0" inserts DS.dwg, each at PtPortSP1.
                            if (Declarations.strDS[k] == "0" && OMLO[l] != "0")
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "" + str_OSOM_OSOL_text + "-" + OMLO[l] + ".dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[k] != "0" && OMLO[l] == "0")
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[k] != "0" && OMLO[l] != "0")
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "" + str_OSOM_OSOL_text + "-" + OMLO[l] + "-DS.dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            // The NXBTC block is placed at PtPortFX1 whenever boolNXBTC is set,
                            // independent of the DS, OM/LO and switch values.
                            if (Declarations.boolNXBTC)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                                sw.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            sw.WriteLine("CTAB");
                            sw.WriteLine("Layout1");
                            sw.WriteLine("MSPACE");
                            sw.WriteLine("ZOOM");
                            sw.WriteLine("E");

                            // For OM-OL drawings only ZOOM E is applied, leaving the viewport
                            // scale and annotation scale unchanged. Otherwise two controllers take
                            // priority (1.05xp, SR-S0); an all-zero drawing uses 1.2xp and SR-S3,
                            // and every other drawing uses 1.1xp and SR-S1.
                            if (booOM_OL == false)
                            {
                                sw.WriteLine("ZOOM");
                                sw.WriteLine("S");
                                if (Declarations.intNoOfController==2)
                                {
                                    sw.WriteLine("1.05xp");
                                    sw.WriteLine("CANNOSCALE");
                                    sw.WriteLine("SR-S0");
                                }
                                else if (Declarations.strDS[k] == "0" && OMLO[l] == "0" && Declarations.SwitchType[m] == "0")
                                {
                                    sw.WriteLine("1.2xp");
                                    sw.WriteLine("CANNOSCALE");
                                    sw.WriteLine("SR-S3");
                                }
                                else
                                {
                                    sw.WriteLine("1.1xp");
                                    sw.WriteLine("CANNOSCALE");
                                    sw.WriteLine("SR-S1");
                                }
                            }
                            // Unlike the NXSMP branch, this branch never turns on the Detail
                            // layer; the title block layer and text steps match the other branch.
                            sw.WriteLine("PSPACE");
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
                            sw.WriteLine("1");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1.12");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
                            sw.WriteLine("");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1");
                            sw.WriteLine("L");
                            sw.WriteLine("A");
                            sw.WriteLine("0.75X");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            string finaldrawing = StandardFunctions.SplitTitleText(strDrgTitle);
                            sw.WriteLine("{\\H0.0720;\\FARIAL;" + finaldrawing + "}");
                            sw.WriteLine("");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("15.6795,0.67");
                            sw.WriteLine("W");
                            sw.WriteLine("0.5");
                            string strDate = DateTime.Now.ToString("MM/dd/yyyy");
                            sw.WriteLine("{\\H0.0650;\\FARIAL;" + strDate + "}");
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
                            sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgFileName + ".pdf\"");
                            sw.WriteLine("y");
                            sw.WriteLine("y");
                            sw.WriteLine("SAVE");
                            sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg\"");
                            // As above, whether the overwrite answer "Y" is written depends on
                            // whether the DWG existed when this script was generated.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgFileName + ".dwg"))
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

            // This call runs after all loops have finished, once every writer is closed, and it
            // runs even when no script was written.
            StandardFunctions.Create_Drawings_From_Script(strScriptLocation);
        }
    }
}
