/*
 * Writes AutoCAD script files (.scr), one for each combination of selected options, and then
 * passes the script folder to StandardFunctions.Create_Drawings_From_Script. Each script inserts
 * wiring blocks onto a base drawing, fills in the title block, plots a PDF and saves a DWG. The
 * constructor copies every option into static Declarations fields and works out the controller
 * count. Create_Wiring_Diagram then sets the port coordinates in Declarations and, based on the
 * emergency controller and bridge values, calls at most one script builder. All state passes
 * through Declarations rather than instance fields, so the constructor must run before
 * Create_Wiring_Diagram, and a later instance overwrites the options of an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace AlleLix.CommonClasses
{
    public partial class DrawingCreation
    {
        /// <summary>
        /// Stores each option in the static Declarations fields and keeps nothing on the instance.
        /// "NONE" is the exact string the later checks compare against to mean that an optional
        /// controller, bridge or switch type is absent. The list parameters default to null. The
        /// script builder below reads strNxsmp.Count and SwitchType, and also strDS, strOM and
        /// strLO when strNxsmp is empty, so a caller must supply those lists for that path.
        /// </summary>
        public DrawingCreation(string _strRoomController1, string _strRoomController2 = "NONE", string _strEmergencyRC = "NONE", string _strBridge = "NONE",
                                 bool _boolNXBTC = false, bool _boolNXSMPSensor = false, bool _boolOccupancySensor = false, string _strNXSMPType = "",  
                                 List<string> _strNxsmp = null, List<string> _strDS = null, List<string> _strOM = null, List<string> _strLo = null,
                                 string _StrSwitchSeries = "NONE", string _StrSwitchType = "NONE", List<string> _SwitchType = null,
                                 string _strSaveFilePath = "")
        {
            Declarations.strRoomController1 = _strRoomController1;
            Declarations.strRoomController2 = _strRoomController2;
            Declarations.strEmergencyRC = _strEmergencyRC;
            Declarations.strBridge = _strBridge;
            Declarations.boolNXBTC = _boolNXBTC;
            Declarations.boolNXSMPSensor = _boolNXSMPSensor;
            Declarations.boolOccupancySensor = _boolOccupancySensor;
            Declarations.strNXSMPType = _strNXSMPType;
            Declarations.strNxsmp = _strNxsmp;
            Declarations.strDS = _strDS;
            Declarations.strOM = _strOM;
            Declarations.strLO = _strLo;
            Declarations.strSwitchType = _StrSwitchType;
            Declarations.SwitchType = _SwitchType;
            Declarations.strSaveFilePath = _strSaveFilePath;

            // The controller count is 1 unless a second room controller is named; any value other
            // than "NONE", including an empty string, counts as a second controller. The count
            // sets the base-file folder suffix ("-1C" or "-2C"), the NXBTC offset and the viewport
            // scale.
            Declarations.intNoOfController = 1;
            if (Declarations.strRoomController2 != "NONE")
            {
                Declarations.intNoOfController = 2;
            }
        }

        /// <summary>
        /// Sets the thread culture, places the fixed port points, then runs at most one script
        /// builder, chosen by the emergency controller and bridge options. The culture change stays
        /// on the calling thread after this method returns.
        /// </summary>
        public void Create_Wiring_Diagram()
        {
            // The CAD prompts read a dot as the decimal separator, a comma between coordinates and
            // "/" in dates, so numbers and dates are written the same on every machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            /* Calculating all distinct poistions required for the drawing */
            Declarations.PtPortSP1[0] = 2.604E-01;
            Declarations.PtPortSP1[1] = -5.741E-01;
            Declarations.PtPortSP1[2] = 0;

            // All four ports lie on one horizontal line at y = -0.5741, each 0.1502 units left of
            // the one before: 0.2604 - 0.1102 = 0.1502 from SP1 to SP2, and the same step again to
            // FX1 at -0.04 and to FX2 at -0.1902.
            Declarations.PtPortSP2[0] = 1.102E-01;
            Declarations.PtPortSP2[1] = -5.741E-01;
            Declarations.PtPortSP2[2] = 0;

            Declarations.PtPortFX1[0] = -4E-02;
            Declarations.PtPortFX1[1] = -5.741E-01;
            Declarations.PtPortFX1[2] = 0;

            Declarations.PtPortFX2[0] = -1.902E-01;
            Declarations.PtPortFX2[1] = -5.741E-01;
            Declarations.PtPortFX2[2] = 0;

            Declarations.PtNXSMPNXRM[0] = -7E-01;
            Declarations.PtNXSMPNXRM[1] = -2E+00;
            Declarations.PtNXSMPNXRM[2] = 0;
            /* Calculated all distinct poistions required for the drawing */

            /* Choosing the correct script according to the NX options selected */
            if (Declarations.strEmergencyRC != "NONE" && Declarations.strBridge != "NONE")
            {
                // When both an emergency controller and a bridge are set, the pair selects one of
                // six builders. An emergency value other than the three tested, or a bridge other
                // than NXHNB2 or NXRM-H, matches no branch, and no script is written.
                if (Declarations.strEmergencyRC == "NXRC-UL924")
                {
                    if (Declarations.strBridge == "NXHNB2")
                    {
                        Create_Drg_Script_NXFRCX_2RD_1RD_NXRC_UL924_NXHNB2_1C();
                    }
                    else if (Declarations.strBridge == "NXRM-H")
                    {
                        Create_Drg_Script_NXFRCX_2RD_1RD_NXRC_UL924_NXRM_H_1C();
                    }
                }
                else if (Declarations.strEmergencyRC == "UL1008BCELTS1277")
                {
                    if (Declarations.strBridge == "NXHNB2")
                    {
                        Create_Drg_Script_NXFRCX_2RD_1RD_UL1008BCELTS1277_NXHNB2_1C();
                    }
                    else if (Declarations.strBridge == "NXRM-H")
                    {
                        Create_Drg_Script_NXFRCX_2RD_1RD_UL1008BCELTS1277_NXRM_H_1C();
                    }
                }
                else if (Declarations.strEmergencyRC == "ALCR1277")
                {
                    if (Declarations.strBridge == "NXHNB2")
                    {
                        Create_Drg_Script_NXFRCX_2RD_1RD_ALCR1277_NXHNB2_1C();
                    }
                    else if (Declarations.strBridge == "NXRM-H")
                    {
                        Create_Drg_Script_NXFRCX_2RD_1RD_ALCR1277_NXRM_H_1C();
                    }
                }
            }
            else if (Declarations.strEmergencyRC != "NONE" && Declarations.strBridge == "NONE")
            {
                // An emergency controller with no bridge selects one of three builders; any other
                // emergency value runs nothing.
                if (Declarations.strEmergencyRC == "NXRC-UL924")
                {
                    Create_Drg_Script_NXFRCX_2RD_1RD_NXRC_UL924_1C();
                }
                else if (Declarations.strEmergencyRC == "UL1008BCELTS1277")
                {
                    Create_Drg_Script_NXFRCX_2RD_1RD_UL1008BCELTS1277_1C();
                }
                else if (Declarations.strEmergencyRC == "ALCR1277")
                {
                    Create_Drg_Script_NXFRCX_2RD_1RD_ALCR1277_1C();
                }
            }
            else if (Declarations.strEmergencyRC == "NONE" && Declarations.strBridge != "NONE")
            {
                // A bridge with no emergency controller selects one of two builders; any other
                // bridge value runs nothing.
                if (Declarations.strBridge == "NXHNB2")
                {
                    Create_Drg_Script_NXFRCX_2RD_1RD_NXHNB2_1C();
                }
                else if (Declarations.strBridge == "NXRM-H")
                {
                    Create_Drg_Script_NXFRCX_2RD_1RD_NXRM_H_1C();
                }
            }
            else
            {
                // With neither option set, the builder defined below runs.
                Create_Drg_Script_NXFRCX_2RD_1RD_1C();
            }
            /* Choosen the correct script according to the NX options selected */
        }

        /* This is the main Script code to create the drawing when 
         no other NX system option is checked other than the controller */
        void Create_Drg_Script_NXFRCX_2RD_1RD_1C()
        {
            // Builds the scripts for the case with no emergency controller and no bridge. If
            // strNxsmp has entries, it writes one script per NXSMP count and switch count.
            // Otherwise it writes one script per DS value, OM/LO entry and switch count. Each
            // script inserts blocks, writes the title block, plots and saves. All the scripts are
            // run together at the end.
            string storePath = Declarations.strBlocksFilePath;
            string strBasefileName = StandardFunctions.GetBaseFileDet();
            string strPath = "Scripts";
            // The Scripts folder under the save path is passed to DeleteFilesFromFolder and then
            // created. Directory.CreateDirectory does nothing if the folder already exists.
            StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + strPath);
            Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + strPath);

            string strScriptFile = Declarations.strSaveFilePath + "\\" + strPath;

            // A non-empty NXSMP list takes precedence, and the DS, OM and LO lists are then
            // ignored entirely.
            if (Declarations.strNxsmp.Count > 0)
            {
                // The condition !(i > Count - 1) is the same as i < Count. The nested loops form
                // the cross product: for example, NXSMP ["0","2"] with switches ["0","3"] gives
                // four scripts.
                for (int i = 0; !(i > Declarations.strNxsmp.Count - 1); i++)
                {
                    for (int j = 0; !(j > Declarations.SwitchType.Count - 1); j++)
                    {
                        // Each entry is parsed with Convert.ToInt16, so list entries must be whole
                        // numbers. The count arguments go in the order NXSMP, DS, OM, LO, switch,
                        // with unused ones passed as 0. The first flag is true on this path and
                        // false on the DS/OM/LO path. The second flag is true for the CAD folder
                        // and false for the PDF folder.
                        Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[i]),
                                0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[i]),
                                0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));

                        // GetDrgTitle returns the title-block text when its first flag is false
                        // and the file name when it is true. That name is shared by the .scr, .pdf
                        // and .dwg files.
                        string strDrgTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[i]),
                                0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
                        string strDrgName = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[i]),
                                0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));

                        // This StreamWriter constructor creates the script file or overwrites an
                        // existing file of the same name.
                        StreamWriter sw = new StreamWriter(strScriptFile + "\\" + strDrgName + ".scr");
                        // ATTREQ 0 stops INSERT from prompting for attribute values. Each Insert
                        // therefore takes exactly the four answers that follow it: insertion
                        // point, X scale, Y scale and rotation.
                        sw.WriteLine("ATTREQ");
                        sw.WriteLine(0);

                        // Blocks go into model space. The base drawing is inserted at the origin,
                        // so every port point is measured from it. Its folder is named after the
                        // first controller plus the controller count and "C".
                        sw.WriteLine("CTAB");
                        sw.WriteLine("MODEL");
                        sw.WriteLine("Insert");
                        sw.WriteLine("\"" + storePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBasefileName + ".dwg\"");
                        sw.WriteLine("0,0");
                        sw.WriteLine(1);
                        sw.WriteLine(1);
                        sw.WriteLine(0);

                        // A switch count of "0" means no switch line and no switches. The switch
                        // line sits at port SP1. Switch k is placed k * dblSwitchGap to the right
                        // of the line and dblSwitchYDist below it, so a count of 3 places switches
                        // at k = 0, 1 and 2.
                        if (Declarations.SwitchType[j] != "0")
                        {
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg\"");
                            sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            double[] PtSecSP = new double[3];

                            for (int k = 0; !(k > Convert.ToInt16(Declarations.SwitchType[j]) - 1); k++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                PtSecSP[0] = Declarations.PtPortSP1[0] + (k * Declarations.dblSwitchGap);
                                PtSecSP[1] = Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist;
                                sw.WriteLine(PtSecSP[0].ToString() + "," + PtSecSP[1].ToString());

                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }

                        if (Declarations.strNxsmp[i] != "0")
                        {
                            double[] PtNXSMP = new double[3];
                            double dblNXSMPYDist = 0;
                            string strBase_file_name = "";

                            // Without switches, the NXSMP link takes port SP1 and uses the -WOS
                            // link file with its own vertical drop. With switches, SP1 already
                            // holds the switch line, so the link moves to SP2 and uses
                            // dblNXSMPYDist.
                            if (Declarations.SwitchType[j] == "0")
                            {
                                PtNXSMP[0] = Declarations.PtPortSP1[0];
                                PtNXSMP[1] = Declarations.PtPortSP1[1];
                                PtNXSMP[2] = 0;
                                dblNXSMPYDist = Declarations.dblNXSMPYDist_WOS;
                                strBase_file_name = "NXSMPLink-WOS";
                            }
                            else
                            {
                                PtNXSMP[0] = Declarations.PtPortSP2[0];
                                PtNXSMP[1] = Declarations.PtPortSP2[1];
                                PtNXSMP[2] = 0;
                                dblNXSMPYDist = Declarations.dblNXSMPYDist;
                                strBase_file_name = "NXSMPLink";
                            }

                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + strBase_file_name + ".dwg\"");
                            sw.WriteLine(PtNXSMP[0].ToString() + "," + PtNXSMP[1].ToString());
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // NXSMP device k is placed k * dblNXSMPGAP to the right of the link
                            // point and the chosen drop below it. Every device uses the block file
                            // named by the NXSMP type.
                            for (int k = 0; !(k > Convert.ToInt16(Declarations.strNxsmp[i]) - 1); k++)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                                sw.WriteLine((PtNXSMP[0] + (k * Declarations.dblNXSMPGAP)).ToString() + "," + (PtNXSMP[1] - dblNXSMPYDist).ToString());
                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                        }

                        // The NXBTC block goes at port FX2. With two controllers it is shifted 5.0
                        // units left, for example x = -0.1902 - 5.0 = -5.1902.
                        if (Declarations.boolNXBTC)
                        {
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                            //Port configuration
                            if (Declarations.intNoOfController == 1)
                            {
                                sw.WriteLine(Declarations.PtPortFX2[0].ToString() + "," + Declarations.PtPortFX2[1].ToString());
                            }
                            else
                            {
                                sw.WriteLine((Declarations.PtPortFX2[0] - 5.0).ToString() + "," + Declarations.PtPortFX2[1].ToString());
                            }
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);
                        }

                        // Switching to Layout1 with MSPACE works inside the layout viewport. ZOOM
                        // E fits the model, ZOOM S with an "xp" factor scales the view relative to
                        // paper space, and CANNOSCALE sets the annotation scale by name. One
                        // controller uses 1.2xp and two use 1.1xp.
                        sw.WriteLine("CTAB");
                        sw.WriteLine("Layout1");
                        sw.WriteLine("MSPACE");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        sw.WriteLine("ZOOM");
                        sw.WriteLine("S");
                        if (Declarations.intNoOfController == 1)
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
                        sw.WriteLine("PSPACE");

                        // The Detail layer is turned on only when the drawing has NXSMP devices.
                        // The empty line ends the -LAYER command.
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

                        // Title-block text goes on Lay_TitleBlock_Text. OSNAPCOORD 1 makes typed
                        // coordinates take precedence over object snaps, so the MTEXT corners land
                        // exactly on the given paper-space points.
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        sw.WriteLine("Lay_TitleBlock_Text");

                        sw.WriteLine("ZOOM");
                        sw.WriteLine("E");
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("OSNAPCOORD");
                        sw.WriteLine("1");

                        // Each MTEXT takes a first corner, then W and a width in place of a second
                        // corner. The inline codes set underline (\L), height (\H) and font (\F),
                        // and the empty line ends the command.
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1.12");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        sw.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + ":}");
                        sw.WriteLine("");

                        // The title text uses "at least" line spacing of 0.75 times normal (L, A,
                        // 0.75X). Its content is the drawing title after passing through
                        // SplitTitleText.
                        sw.WriteLine("MTEXT");
                        sw.WriteLine("13.55,1");
                        sw.WriteLine("L");
                        sw.WriteLine("A");
                        sw.WriteLine("0.75X");
                        sw.WriteLine("W");
                        sw.WriteLine("2.5");
                        string strEngSplit = StandardFunctions.SplitTitleText(strDrgTitle);
                        sw.WriteLine("{\\H0.0720;\\FARIAL;" + strEngSplit + "}");
                        sw.WriteLine("");

                        sw.WriteLine("MTEXT");
                        sw.WriteLine("15.6795,0.67");
                        sw.WriteLine("W");
                        sw.WriteLine("0.5");
                        // In this format "/" is the culture's date separator, which
                        // Create_Wiring_Diagram sets to the invariant "/".
                        String strdt = DateTime.Now.ToString("MM/dd/yyyy");
                        sw.WriteLine("{\\H0.0650;\\FARIAL;" + strdt + "}");
                        sw.WriteLine("");

                        // Drawing returns to the WIRING layer, and Lay_VPLine is turned off before
                        // plotting so its objects do not appear in the PDF.
                        sw.WriteLine("SETVAR");
                        sw.WriteLine("CLAYER");
                        sw.WriteLine("WIRING");
                        sw.WriteLine("-LAYER");
                        sw.WriteLine("OFF");
                        sw.WriteLine("Lay_VPLine");
                        sw.WriteLine("");
                        // The -PLOT answers follow the command's detailed-configuration prompts in
                        // order: layout, PDF device, 17 x 11 sheet, orientation, extents, fit,
                        // centered, monochrome.ctb and so on, ending with the output path. Adding
                        // or removing one answer shifts every answer after it.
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
                        sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgName + ".pdf\"");
                        sw.WriteLine("y");
                        sw.WriteLine("y");
                        // SAVE asks before replacing an existing file, so "Y" is written only when
                        // the DWG already exists. That check happens when the script is written,
                        // not when it is played.
                        sw.WriteLine("SAVE");
                        sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg\"");
                        if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg"))
                        {
                            sw.WriteLine("Y");
                            sw.WriteLine("Quit");
                        }
                        else
                        {
                            sw.WriteLine("Quit");
                        }
                        // Closing flushes the script to disk, which must happen before the scripts
                        // are run at the end of the method.
                        sw.Close();
                    }
                }
            }
            else
            {
                // With no NXSMP entries, OM and LO are merged into one list, OMLO. If both lists
                // are non-empty and their first entries are above 0, OMLO holds every OM+LO string
                // pair; for example, OM ["1","2"] with LO ["3"] gives "13" and "23". Otherwise it
                // holds OM alone if OM's first entry is above 0, and LO alone if not.
                List<string> OMLO = new List<string>();
                bool boolOnlyOM = false;
                bool boolOMLO = false;
                string strOMLOBaseFile = "";

                // The Count checks come first, so index 0 is read only from a non-empty list. Only
                // the first entry of each list is compared with 0.
                if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
                {
                    for (int j = 0; !(j > Declarations.strOM.Count - 1); j++)
                    {
                        for (int k = 0; !(k > Declarations.strLO.Count - 1); k++)
                        {
                            OMLO.Add(Declarations.strOM[j] + Declarations.strLO[k]);
                        }
                    }
                    boolOMLO = true;
                    strOMLOBaseFile = "OSOM-OL";
                }
                else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
                {
                    // OMLO then refers to the same list object as strOM rather than a copy; the
                    // loops below only read it.
                    OMLO = Declarations.strOM;
                    boolOnlyOM = true;
                    strOMLOBaseFile = "OSOM";
                }
                else
                {
                    // This fallback is taken even when LO is empty or its entries are zero. An
                    // empty LO leaves OMLO empty, so the loops below write no scripts.
                    OMLO = Declarations.strLO;
                    strOMLOBaseFile = "OSLO";
                }

                // Three nested loops write one script per DS value, OMLO entry and switch count.
                for (int i = 0; !(i > Declarations.strDS.Count - 1); i++)
                {
                    for (int j = 0; !(j > OMLO.Count - 1); j++)
                    {
                        for (int k = 0; !(k > Declarations.SwitchType.Count - 1); k++)
                        {
                            string strDrgTitle = "";
                            string strDrgName = "";
                            if (boolOMLO)
                            {
                                // A combined entry is split back into its OM part (the first
                                // character) and its LO part (the rest). For example, "13" gives
                                // OM 1 and LO 3, so the split holds only for single-digit OM
                                // values.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0,
                                Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)),
                                Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j].Substring(0, 1)),
                                Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));

                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]),
                                    Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]),
                                    Convert.ToInt16(OMLO[j].Substring(0, 1)), Convert.ToInt16(OMLO[j].Substring(1)), Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else if (boolOnlyOM)
                            {
                                // OM only: the entry goes in the OM argument and LO is passed as
                                // 0.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0,
                                Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));

                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]),
                                    Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]),
                                    Convert.ToInt16(OMLO[j]), 0, Convert.ToInt16(Declarations.SwitchType[k]));
                            }
                            else
                            {
                                // LO only: OM is passed as 0 and the entry goes in the LO
                                // argument.
                                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0,
                                Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0,
                                Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));

                                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]),
                                    0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                                strDrgName = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]),
                                    0, Convert.ToInt16(OMLO[j]), Convert.ToInt16(Declarations.SwitchType[k]));
                            }


                            StreamWriter sw = new StreamWriter(strScriptFile + "\\" + strDrgName + ".scr");
                            sw.WriteLine("ATTREQ");
                            sw.WriteLine(0);

                            sw.WriteLine("CTAB");
                            sw.WriteLine("MODEL");
                            sw.WriteLine("Insert");
                            sw.WriteLine("\"" + storePath + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBasefileName + ".dwg\"");
                            sw.WriteLine("0,0");
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                            sw.WriteLine(0);

                            // With no DS and no OM/LO device, the switch line uses port SP1, as on
                            // the NXSMP path. Otherwise SP1 holds the DS or OM/LO block inserted
                            // below, so the switch line moves to SP2 and uses the -DS line file
                            // and the dblSwitchYDist_Ds drop.
                            if (Declarations.SwitchType[k] != "0")
                            {
                                double[] PtSecSP = new double[3];
                                string strFileName = "";
                                double dblYGap = 0;

                                if (Declarations.strDS[i] == "0" && OMLO[j] == "0")
                                {
                                    PtSecSP[0] = Declarations.PtPortSP1[0];
                                    PtSecSP[1] = Declarations.PtPortSP1[1];
                                    PtSecSP[2] = 0;
                                    strFileName = "SwitchLine";
                                    dblYGap = Declarations.dblSwitchYDist;
                                }
                                else
                                {
                                    PtSecSP[0] = Declarations.PtPortSP2[0];
                                    PtSecSP[1] = Declarations.PtPortSP2[1];
                                    PtSecSP[2] = 0;
                                    strFileName = "SwitchLine-DS";
                                    dblYGap = Declarations.dblSwitchYDist_Ds;
                                }

                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + strFileName + ".dwg\"");
                                sw.WriteLine(PtSecSP[0].ToString() + "," + PtSecSP[1].ToString());

                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);

                                for (int k1 = 0; !(k1 > Convert.ToInt16(Declarations.SwitchType[k]) - 1); k1++)
                                {
                                    sw.WriteLine("Insert");
                                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                                    sw.WriteLine((PtSecSP[0] + (k1 * Declarations.dblSwitchGap)).ToString() + "," + (PtSecSP[1] - dblYGap).ToString());
                                    sw.WriteLine(1);
                                    sw.WriteLine(1);
                                    sw.WriteLine(0);
                                }
                            }

                            // The DS or OM/LO block goes at SP1 and is chosen by which values are
                            // non-zero. OM/LO alone gives the base name plus the entry, for
                            // example "OSOM-OL-13.dwg". DS alone gives DS.dwg, and both together
                            // add "-DS" to the OM/LO name. When both are "0", no block is
                            // inserted.
                            if (Declarations.strDS[i] == "0" && OMLO[j] != "0")
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strOMLOBaseFile + "-" + OMLO[j] + ".dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());

                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[i] != "0" && OMLO[j] == "0")
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());

                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }
                            else if (Declarations.strDS[i] != "0" && OMLO[j] != "0")
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strOMLOBaseFile + "-" + OMLO[j] + "-DS.dwg\"");
                                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());

                                sw.WriteLine(1);
                                sw.WriteLine(1);
                                sw.WriteLine(0);
                            }

                            // NXBTC placement matches the NXSMP path: port FX2, moved 5.0 units
                            // left when there are two controllers.
                            if (Declarations.boolNXBTC)
                            {
                                sw.WriteLine("Insert");
                                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
                                //Port configuration
                                if (Declarations.intNoOfController == 1)
                                {
                                    sw.WriteLine(Declarations.PtPortFX2[0].ToString() + "," + Declarations.PtPortFX2[1].ToString());
                                }
                                else
                                {
                                    sw.WriteLine((Declarations.PtPortFX2[0] - 5.0).ToString() + "," + Declarations.PtPortFX2[1].ToString());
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
                            // Combined OM/LO drawings use smaller viewport scales than the other
                            // cases. With two controllers they always get 1.05xp and SR-S0.
                            if (Declarations.intNoOfController == 1)
                            {
                                if (boolOMLO)
                                {
                                    // The scale choice uses the current OM and LO pair. For
                                    // example 2 + 2 = 4 gives SR-S2, and 3 + 2 = 5 gives SR-S0.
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
                            else
                            {
                                if (boolOMLO)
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
                            }
                            // Unlike the NXSMP path, this path never turns on the Detail layer.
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
                            sw.WriteLine("{\\L\\H0.0650;\\FARIAL;STANDALONE " + Declarations.strRoomController1 + ":}");
                            sw.WriteLine("");
                            sw.WriteLine("MTEXT");
                            sw.WriteLine("13.55,1");
                            sw.WriteLine("L");
                            sw.WriteLine("A");
                            sw.WriteLine("0.75X");
                            sw.WriteLine("W");
                            sw.WriteLine("2.5");
                            string strEngSplit = StandardFunctions.SplitTitleText(strDrgTitle);
                            sw.WriteLine("{\\H0.0720;\\FARIAL;" + strEngSplit + "}");
                            sw.WriteLine("");

                            sw.WriteLine("MTEXT");
                            sw.WriteLine("15.6795,0.67");
                            sw.WriteLine("W");
                            sw.WriteLine("0.5");
                            String strdt = DateTime.Now.ToString("MM/dd/yyyy");
                            sw.WriteLine("{\\H0.0650;\\FARIAL;" + strdt + "}");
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
                            sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgName + ".pdf\"");
                            sw.WriteLine("y");
                            sw.WriteLine("y");
                            sw.WriteLine("SAVE");
                            sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg\"");
                            // As on the NXSMP path, "Y" answers the replace prompt only when the
                            // DWG already existed at the time the script was written.
                            if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgName + ".dwg"))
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
            // Runs once, after every script from either branch has been written and closed. It is
            // given the Scripts folder rather than individual files.
            StandardFunctions.Create_Drawings_From_Script(strScriptFile);
        }
    }
}
