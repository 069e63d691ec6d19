/*
 * Writes one AutoCAD script (.scr) for each drawing variant into a Scripts folder under
 * Declarations.strSaveFilePath, then passes that folder to
 * StandardFunctions.Create_Drawings_From_Script after both branches finish, even when no script
 * was written. The variants come from the shared Declarations lists: if strNxsmp has entries,
 * there is one script per NXSMP count and switch count; otherwise one per DS value, OM/LO entry
 * and switch count. Each script inserts a base drawing and device blocks in model space, scales
 * the Layout1 viewport, writes the title-block text, plots Layout1 to PDF and saves a DWG.
 * Declarations.strSave_path_cad and strSave_path_pdf are reassigned for every variant and read
 * back while that variant's script is written, so after return they hold the last variant's
 * folders.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleLix.CommonClasses
{
  public partial class DrawingCreation
  {
    /// <summary>
    /// BO Emergency Networking - Drawing Creation
    /// </summary>
    public void Create_Drg_Script_NXFRCX_2RD_1RD_NXRC_UL924_NXHNB2_1C()
    {
      // strBase_path is the same root that the block inserts below read directly from
      // strBlocksFilePath, so the BaseFiles folder and the block folders must share one root.
      string strBase_path = Declarations.strBlocksFilePath;
      // Fetched once and reused as the file name of the base drawing inserted first in every
      // script.
      string strBase_File_Det = StandardFunctions.GetBaseFileDet();



      string Folder = "Scripts";
      // Clearing runs before CreateDirectory, and CreateDirectory returns without error when the
      // folder already exists, so every StreamWriter below finds the folder in place.
      StandardFunctions.DeleteFilesFromFolder(Declarations.strSaveFilePath + "\\" + Folder);
      System.IO.Directory.CreateDirectory(Declarations.strSaveFilePath + "\\" + Folder);

      string strSave_path_Scripts = Declarations.strSaveFilePath + "\\" + Folder;

      int i;
      int j;
      string strCommonTitle;

      // Any NXSMP entry selects this branch, and then strDS, strOM and strLO are not read at all.
      // Example: strNxsmp ["0","2"] with SwitchType ["0","4"] writes 2 × 2 = 4 scripts.
      if (Declarations.strNxsmp.Count > 0)
      {
        for (i = 0; i <= Declarations.strNxsmp.Count - 1; i++)
        {
          for (j = 0; j <= Declarations.SwitchType.Count - 1; j++)
          {
            // Convert.ToInt16 throws on text that is not a number in Int16 range. The second
            // argument is true for the folder used for the .dwg and false for the PDF folder. The
            // first argument is true in this branch and false in the DS/OM/LO branch.
            Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(true, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
            Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(true, false, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));

            // With first argument false the result is the title-block text. strDrgTitle1 (first
            // argument true) names the .scr, .pdf and .dwg files.
            string strDrgTitle = StandardFunctions.GetDrgTitle(false, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
            //Lay_Title
            string strDrgTitle1 = StandardFunctions.GetDrgTitle(true, true, Convert.ToInt16(Declarations.strNxsmp[i]), 0, 0, 0, Convert.ToInt16(Declarations.SwitchType[j]));
            //File Name
            strCommonTitle = strDrgTitle1;

            // StreamWriter with a path overwrites an existing file, so two variants that yield the
            // same strDrgTitle1 leave only the later script.
            StreamWriter sw = new StreamWriter(strSave_path_Scripts + "\\" + strCommonTitle + ".scr");

            // ATTREQ 0 makes INSERT skip attribute prompts, which keeps the answers written after
            // each Insert lined up with its prompts. CTAB MODEL puts all inserts in model space.
            sw.WriteLine("ATTREQ");
            sw.WriteLine(0);
            sw.WriteLine("CTAB");
            sw.WriteLine("MODEL");
            // Each Insert is answered with a quoted block path (quotes keep spaces intact), an
            // insertion point, X scale 1, Y scale 1 and rotation 0. With intNoOfController 2 the
            // base folder is strRoomController1 + "-2C".
            sw.WriteLine("Insert");
            sw.WriteLine("\"" + strBase_path + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBase_File_Det + ".dwg\"");
            sw.WriteLine("0,0");
            sw.WriteLine(1);
            sw.WriteLine(1);
            sw.WriteLine(0);

            // SwitchType entries are switch counts held as text. Only the exact text "0" skips the
            // switch line and the switch blocks.
            if (Declarations.SwitchType[j] != "0")
            {
              sw.WriteLine("Insert");
              sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\SwitchLine.dwg\"");
              sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
              sw.WriteLine(1);
              sw.WriteLine(1);
              sw.WriteLine(0);

              // Places one block per switch along X, below the switch line. Example: PtPortSP1
              // (10,5), dblSwitchGap 1.5, dblSwitchYDist 2 and SwitchType "3" give points (10,3),
              // (11.5,3) and (13,3).
              for (int t = 0; t <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; t++)
              {
                sw.WriteLine("Insert");
                // Only two controllers with four switches use the -2C block and dblSwitchGap_2C.
                // `&` evaluates both comparisons but gives the same result as `&&` here.
                if (Declarations.intNoOfController == 2 & Declarations.SwitchType[j] == "4")
                {
                  sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg\"");
                  sw.WriteLine((Declarations.PtPortSP1[0] + t * Declarations.dblSwitchGap_2C) + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                }
                else
                {
                  sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                  sw.WriteLine((Declarations.PtPortSP1[0] + t * Declarations.dblSwitchGap) + "," + (Declarations.PtPortSP1[1] - Declarations.dblSwitchYDist));
                }
                sw.WriteLine(1);
                sw.WriteLine(1);
                sw.WriteLine(0);

              }
            }


            // NXSMP blocks are added only when this variant's count is not "0".
            if (Declarations.strNxsmp[i] != "0")
            {
              double[] SPPoint = new double[3];
              double StartPos;
              string NXSMPLink;

              // Without switches the NXSMP chain starts at PtPortSP1 and uses the WOS link block
              // and the WOS offset. With switches it starts at PtPortSP2 and uses the plain link
              // block and dblNXSMPYDist.
              if (Declarations.SwitchType[j] == "0")
              {
                SPPoint[0] = Declarations.PtPortSP1[0];
                SPPoint[1] = Declarations.PtPortSP1[1];
                SPPoint[2] = 0;
                StartPos = Declarations.dblNXSMPYDist_WOS;
                NXSMPLink = "NXSMPLink-WOS";
              }
              else
              {
                SPPoint[0] = Declarations.PtPortSP2[0];
                SPPoint[1] = Declarations.PtPortSP2[1];
                SPPoint[2] = 0;
                StartPos = Declarations.dblNXSMPYDist;
                NXSMPLink = "NXSMPLink";
              }

              sw.WriteLine("Insert");
              sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + NXSMPLink + ".dwg\"");
              sw.WriteLine(SPPoint[0] + "," + SPPoint[1]);
              sw.WriteLine(1);
              sw.WriteLine(1);
              sw.WriteLine(0);

              // Block t goes at X = SPPoint[0] + t·dblNXSMPGAP, Y = SPPoint[1] − StartPos, so
              // strNxsmp[i] "2" places blocks for t = 0 and t = 1.
              for (int t = 0; t <= Convert.ToInt16(Declarations.strNxsmp[i]) - 1; t++)
              {
                sw.WriteLine("Insert");
                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXSMP\\" + Declarations.strNXSMPType + ".dwg\"");
                sw.WriteLine((SPPoint[0] + t * Declarations.dblNXSMPGAP) + "," + (SPPoint[1] - StartPos));
                sw.WriteLine(1);
                sw.WriteLine(1);
                sw.WriteLine(0);
              }
            }

            // The NXBTC block at PtPortFX1 depends only on the flag, not on switch or NXSMP
            // counts.
            if (Declarations.boolNXBTC == true)
            {
              sw.WriteLine("Insert");
              sw.WriteLine("\"" + Declarations.strBlocksFilePath + "NXBTC.dwg\"");
              sw.WriteLine(Declarations.PtPortFX1[0].ToString() + "," + Declarations.PtPortFX1[1].ToString());
              sw.WriteLine(1);
              sw.WriteLine(1);
              sw.WriteLine(0);
            }

            // Entering viewport model space on Layout1 lets ZOOM E fit the inserted geometry. ZOOM
            // S with an "xp" factor then scales it relative to paper space, and CANNOSCALE sets
            // the annotation scale by name. Two controllers get 1.05xp/SR-S0; any other count gets
            // 1.2xp/SR-S3.
            sw.WriteLine("CTAB");
            sw.WriteLine("Layout1");
            sw.WriteLine("MSPACE");
            sw.WriteLine("ZOOM");
            sw.WriteLine("E");
            sw.WriteLine("ZOOM");
            sw.WriteLine("S");
            if (Declarations.intNoOfController == 2)
            {
              sw.WriteLine("1.05xp");
              sw.WriteLine("CANNOSCALE");
              sw.WriteLine("SR-S0");
            }
            else
            {
              sw.WriteLine("1.2xp");
              sw.WriteLine("CANNOSCALE");
              sw.WriteLine("SR-S3");
            }
            // Back in paper space, -LAYER turns the title-block text layer on. The empty line ends
            // the -LAYER command.
            sw.WriteLine("PSPACE");
            sw.WriteLine("-LAYER");
            sw.WriteLine("ON");
            sw.WriteLine("Lay_TitleBlock_Text");
            sw.WriteLine("");
            // The Detail layer is turned on only in drawings that contain NXSMP blocks.
            if (Declarations.strNxsmp[i] != "0")
            {
              sw.WriteLine("-LAYER");
              sw.WriteLine("ON");
              sw.WriteLine("Detail");
              sw.WriteLine("");
            }

            // Making Lay_TitleBlock_Text current places the MTEXT below on that layer. OSNAPCOORD
            // 1 lets typed coordinates override running object snaps, so the text corners land
            // exactly at the given points.
            sw.WriteLine("SETVAR");
            sw.WriteLine("CLAYER");
            sw.WriteLine("Lay_TitleBlock_Text");
            sw.WriteLine("ZOOM");
            sw.WriteLine("E");
            sw.WriteLine("SETVAR");
            sw.WriteLine("OSNAPCOORD");
            sw.WriteLine("1");
            // Each MTEXT gets a first corner, then W and a fixed width, then the text. In the
            // text, \L underlines, \H sets height and \F sets font. The empty line after the text
            // ends the command. The header joins strRoomController1 and strEmergencyRC.
            sw.WriteLine("MTEXT");
            sw.WriteLine("13.55,1.12");
            sw.WriteLine("W");
            sw.WriteLine("2.5");
            sw.WriteLine("{\\L\\H0.0650;\\FARIAL;NETWORKED " + Declarations.strRoomController1 + " WITH " + Declarations.strEmergencyRC + ":}");
            sw.WriteLine("");
            sw.WriteLine("MTEXT");
            sw.WriteLine("13.55,1");
            sw.WriteLine("L");
            // L then A selects "at least" line spacing with a 0.75X factor. The title passes
            // through SplitTitleText before it goes into this box.
            sw.WriteLine("A");
            sw.WriteLine("0.75X");
            sw.WriteLine("W");
            sw.WriteLine("2.5");
            strDrgTitle = StandardFunctions.SplitTitleText(strDrgTitle);
            sw.WriteLine("{\\H0.0720;\\FARIAL;" + strDrgTitle + "}");
            sw.WriteLine("");
            sw.WriteLine("MTEXT");
            sw.WriteLine("15.6795,0.67");
            sw.WriteLine("W");
            sw.WriteLine("0.5");
            // In a custom format "/" is replaced by the current culture's date separator, which
            // Create_Wiring_Diagram sets to the invariant "/".
            string strDate = System.DateTime.Now.ToString("MM/dd/yyyy");
            sw.WriteLine("{\\H0.0650;\\FARIAL;" + strDate + "}");
            sw.WriteLine("");
            // WIRING is made current before the plot and save, so it is the current layer in the
            // saved DWG. Lay_VPLine is turned off, and layers that are off do not plot.
            sw.WriteLine("SETVAR");
            sw.WriteLine("CLAYER");
            sw.WriteLine("WIRING");
            sw.WriteLine("-LAYER");
            sw.WriteLine("OFF");
            sw.WriteLine("Lay_VPLine");
            sw.WriteLine("");
            // The -PLOT answers are positional: y asks for the detailed configuration, followed by
            // the layout, device, paper size and the single-letter answers in prompt order. Adding
            // or removing one line shifts every later answer onto the wrong prompt.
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
            //Pdf Path And Create
            sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgTitle1 + ".pdf\"");
            sw.WriteLine("y");
            sw.WriteLine("y");
            sw.WriteLine("SAVE");


            //Cad Path And Create
            sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgTitle1 + ".dwg\"");
            // SAVE asks to replace only when the target DWG already exists, so the extra Y is
            // written only then; if the file is absent, a Y would be read as a new command. The
            // check runs when the script is written, not when it runs.
            if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgTitle1 + ".dwg"))
            {
              sw.WriteLine("Y");
              sw.WriteLine("Quit");
            }
            else
            {
              sw.WriteLine("Quit");
            }



            // Close flushes the script to disk, so Create_Drawings_From_Script finds complete
            // files.
            sw.Close();

          }

        }
      }
      else
      {
        // OMLO holds the OM/LO values to loop over. Its form depends on the mode chosen below, and
        // each iteration parses it to match.
        List<string> OMLO = new List<string>();


        // Exactly one of the three flags ends up true. strTextOS becomes the prefix of the OS
        // block file name.
        bool boolOSOM = false;
        bool boolOSLO = false;
        bool boolOSOMLO = false;
        string strTextOS = "";
        // Combined mode needs both lists non-empty and both first entries above zero; later
        // entries are not checked. && stops before Convert.ToInt16 when a list is empty.
        if (Declarations.strOM.Count > 0 && Declarations.strLO.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0 && Convert.ToInt16(Declarations.strLO[0]) > 0)
        {
          // Every OM entry is joined with every LO entry, so OM ["1","2"] with LO ["3"] gives
          // ["13","23"].
          for (i = 0; i <= Declarations.strOM.Count - 1; i++)
          {
            for (j = 0; j <= Declarations.strLO.Count - 1; j++)
            {
              //Mini Console
              OMLO.Add(Declarations.strOM[i] + Declarations.strLO[j]);
            }
          }

          boolOSOMLO = true;
          strTextOS = "OSOM-OL";
        }
        else if (Declarations.strOM.Count > 0 && Convert.ToInt16(Declarations.strOM[0]) > 0)
        {
          // OMLO now refers to the same list as Declarations.strOM, not a copy. Adding to it
          // would change the shared list.
          OMLO = Declarations.strOM;
          boolOSOM = true;
          strTextOS = "OSOM";
        }
        else
        {
          // This is reached whenever neither test passes, including an empty strLO. OMLO is then
          // empty and the loops below write no scripts.
          OMLO = Declarations.strLO;
          boolOSLO = true;
          strTextOS = "OSLO";
        }

        // One script per DS value × OMLO entry × switch count. An empty strDS also yields no
        // scripts.
        for (i = 0; i <= Declarations.strDS.Count - 1; i++)
        {
          for (int t = 0; t <= OMLO.Count - 1; t++)
          {

            for (j = 0; j <= Declarations.SwitchType.Count - 1; j++)
            {
              string strDrgTitle = "";
              string strDrgTitle1 = "";
              if (boolOSOMLO)
              {
                // A combined entry is split into first character = OM value and the rest = LO
                // value: "13" gives 1 and 3, and "112" gives 1 and 12. The OM value is therefore
                // read from one character.
                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t].Substring(0, 1)), Convert.ToInt16(OMLO[t].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t].Substring(0, 1)), Convert.ToInt16(OMLO[t].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t].Substring(0, 1)), Convert.ToInt16(OMLO[t].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
                //Lay_Title
                strDrgTitle1 = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t].Substring(0, 1)), Convert.ToInt16(OMLO[t].Substring(1)), Convert.ToInt16(Declarations.SwitchType[j]));
              }
              else if (boolOSOM)
              {
                // The single-list modes pass the entry in the OM slot (here) or the LO slot
                // (below), with 0 in the other slot.
                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t]), 0, Convert.ToInt16(Declarations.SwitchType[j]));
                //Lay_Title
                strDrgTitle1 = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), Convert.ToInt16(OMLO[t]), 0, Convert.ToInt16(Declarations.SwitchType[j]));

              }
              else
              {
                Declarations.strSave_path_cad = StandardFunctions.GetSaveFolderLocation(false, true, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[t]), Convert.ToInt16(Declarations.SwitchType[j]));
                Declarations.strSave_path_pdf = StandardFunctions.GetSaveFolderLocation(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[t]), Convert.ToInt16(Declarations.SwitchType[j]));
                strDrgTitle = StandardFunctions.GetDrgTitle(false, false, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[t]), Convert.ToInt16(Declarations.SwitchType[j]));
                //Lay_Title
                strDrgTitle1 = StandardFunctions.GetDrgTitle(true, false, 0, Convert.ToInt16(Declarations.strDS[i]), 0, Convert.ToInt16(OMLO[t]), Convert.ToInt16(Declarations.SwitchType[j]));
              }


              //File Name
              strCommonTitle = strDrgTitle1;

              // The same overwrite rule applies: a repeated strDrgTitle1 replaces the earlier
              // script.
              StreamWriter sw = new StreamWriter(strSave_path_Scripts + "\\" + strCommonTitle + ".scr");

              sw.WriteLine("ATTREQ");
              sw.WriteLine(0);
              sw.WriteLine("CTAB");
              sw.WriteLine("MODEL");
              sw.WriteLine("Insert");
              sw.WriteLine("\"" + strBase_path + "BaseFiles\\" + Declarations.strRoomController1 + "-" + Convert.ToString(Declarations.intNoOfController) + "C\\" + strBase_File_Det + ".dwg\"");
              sw.WriteLine("0,0");
              sw.WriteLine(1);
              sw.WriteLine(1);
              sw.WriteLine(0);

              // Switch placement depends on DS and the OM/LO entry. Only when both are the text
              // "0" do the switches use PtPortSP1, SwitchLine and dblSwitchYDist. Otherwise they
              // use PtPortSP2, SwitchLine-DS and dblSwitchYDist_Ds. A combined entry such as "10"
              // is not the text "0", so it takes the second path.
              if (Declarations.SwitchType[j] != "0")
              {
                double[] SPPoint = new double[3];
                string SwitchLink = "";
                double StartPos = 0;
                if (Declarations.strDS[i] == "0" & OMLO[t] == "0")
                {
                  SPPoint[0] = Declarations.PtPortSP1[0];
                  SPPoint[1] = Declarations.PtPortSP1[1];
                  SPPoint[2] = 0;
                  SwitchLink = "SwitchLine";
                  StartPos = Declarations.dblSwitchYDist;
                }
                else
                {
                  SPPoint[0] = Declarations.PtPortSP2[0];
                  SPPoint[1] = Declarations.PtPortSP2[1];
                  SPPoint[2] = 0;
                  SwitchLink = "SwitchLine-DS";
                  StartPos = Declarations.dblSwitchYDist_Ds;
                }

                sw.WriteLine("Insert");
                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + SwitchLink + ".dwg\"");
                sw.WriteLine(SPPoint[0] + "," + SPPoint[1]);
                sw.WriteLine(1);
                sw.WriteLine(1);
                sw.WriteLine(0);

                // Same spacing rule as before, measured from SPPoint: switch b sits at X =
                // SPPoint[0] + b·gap, Y = SPPoint[1] − StartPos.
                for (int b = 0; b <= Convert.ToInt16(Declarations.SwitchType[j]) - 1; b++)
                {
                  sw.WriteLine("Insert");
                  if (Declarations.intNoOfController == 2 & Declarations.SwitchType[j] == "4")
                  {
                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + "-2C.dwg\"");
                    sw.WriteLine((SPPoint[0] + b * Declarations.dblSwitchGap_2C) + "," + (SPPoint[1] - StartPos));
                  }
                  else
                  {
                    sw.WriteLine("\"" + Declarations.strBlocksFilePath + "Switches\\" + Declarations.strSwitchType + ".dwg\"");
                    sw.WriteLine((SPPoint[0] + b * Declarations.dblSwitchGap) + "," + (SPPoint[1] - StartPos));
                  }
                  sw.WriteLine(1);
                  sw.WriteLine(1);
                  sw.WriteLine(0);

                }
              }

              // The device block at PtPortSP1 depends on which of DS and the entry are non-"0". OS
              // only gives strTextOS-entry, e.g. "OSOM-2.dwg". DS only gives DS.dwg. Both give
              // e.g. "OSLO-2-DS.dwg". When both are "0", no block is inserted.
              if (Declarations.strDS[i] == "0" & OMLO[t] != "0")
              {
                sw.WriteLine("Insert");
                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strTextOS + "-" + OMLO[t] + ".dwg\"");
                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                sw.WriteLine(1);
                sw.WriteLine(1);
                sw.WriteLine(0);
              }
              else if (Declarations.strDS[i] != "0" & OMLO[t] == "0")
              {
                sw.WriteLine("Insert");
                sw.WriteLine("\"" + Declarations.strBlocksFilePath + "DS.dwg\"");
                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                sw.WriteLine(1);
                sw.WriteLine(1);
                sw.WriteLine(0);
              }
              else if (Declarations.strDS[i] != "0" & OMLO[t] != "0")
              {
                sw.WriteLine("Insert");
                sw.WriteLine("\"" + Declarations.strBlocksFilePath + strTextOS + "-" + OMLO[t] + "-DS.dwg\"");
                sw.WriteLine(Declarations.PtPortSP1[0].ToString() + "," + Declarations.PtPortSP1[1].ToString());
                sw.WriteLine(1);
                sw.WriteLine(1);
                sw.WriteLine(0);
              }

              if (Declarations.boolNXBTC == true)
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
              // With two controllers, only OSOM mode gets ZOOM S 1.05xp/SR-S0. OSLO and combined
              // modes keep just the ZOOM E extents.
              if (Declarations.intNoOfController == 2)
              {
                if (boolOSOMLO == false & boolOSLO == false)
                {
                  sw.WriteLine("ZOOM");
                  sw.WriteLine("S");
                  sw.WriteLine("1.05xp");
                  sw.WriteLine("CANNOSCALE");
                  sw.WriteLine("SR-S0");
                }
              }
              else
              {
                // For other controller counts, combined mode keeps ZOOM E. Otherwise, a variant
                // with DS, entry and switches all "0" gets 1.2xp/SR-S3, entry "3" gets
                // 1.05xp/SR-S0, and every other variant gets 1.1xp/SR-S2.
                if (boolOSOMLO)
                {
                  //Do Nothing
                }
                else
                {
                  if (Declarations.strDS[i] == "0" & OMLO[t] == "0" & Declarations.SwitchType[j] == "0")
                  {
                    sw.WriteLine("ZOOM");
                    sw.WriteLine("S");
                    sw.WriteLine("1.2xp");
                    sw.WriteLine("CANNOSCALE");
                    sw.WriteLine("SR-S3");
                  }
                  else if (OMLO[t] == "3")
                  {
                    sw.WriteLine("ZOOM");
                    sw.WriteLine("S");
                    sw.WriteLine("1.05xp");
                    sw.WriteLine("CANNOSCALE");
                    sw.WriteLine("SR-S0");

                  }
                  else
                  {
                    sw.WriteLine("ZOOM");
                    sw.WriteLine("S");
                    sw.WriteLine("1.1xp");
                    sw.WriteLine("CANNOSCALE");
                    sw.WriteLine("SR-S2");
                  }
                }
              }

              // Only the title-block text layer is turned on here; this branch writes no Detail
              // layer step.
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
              strDrgTitle = StandardFunctions.SplitTitleText(strDrgTitle);
              sw.WriteLine("{\\H0.0720;\\FARIAL;" + strDrgTitle + "}");
              sw.WriteLine("");
              sw.WriteLine("MTEXT");
              sw.WriteLine("15.6795,0.67");
              sw.WriteLine("W");
              sw.WriteLine("0.5");
              // The date is taken when the script is written, so the drawing shows the write date,
              // not the date the script is run.
              string strDate = System.DateTime.Now.ToString("MM/dd/yyyy");
              sw.WriteLine("{\\H0.0650;\\FARIAL;" + strDate + "}");
              sw.WriteLine("");
              sw.WriteLine("SETVAR");
              sw.WriteLine("CLAYER");
              sw.WriteLine("WIRING");
              sw.WriteLine("-LAYER");
              sw.WriteLine("OFF");
              sw.WriteLine("Lay_VPLine");
              sw.WriteLine("");
              // Same positional -PLOT answers as in the NXSMP branch; their order must match the
              // prompts.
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
              //Pdf Path And Create
              sw.WriteLine("\"" + Declarations.strSave_path_pdf + "\\" + strDrgTitle1 + ".pdf\"");
              sw.WriteLine("y");
              sw.WriteLine("y");
              sw.WriteLine("SAVE");


              //Cad Path And Create
              sw.WriteLine("\"" + Declarations.strSave_path_cad + "\\" + strDrgTitle1 + ".dwg\"");
              // Same replace-confirmation rule as in the NXSMP branch, checked against the DWG
              // path for this variant.
              if (File.Exists(Declarations.strSave_path_cad + "\\" + strDrgTitle1 + ".dwg"))
              {
                sw.WriteLine("Y");
                sw.WriteLine("Quit");
              }
              else
              {
                sw.WriteLine("Quit");
              }



              // Closing each script inside the loop releases the file before the next variant
              // opens its own writer.
              sw.Close();

            }
          }
        }
      }

      //Function To Create Drawings
      StandardFunctions.Create_Drawings_From_Script(strSave_path_Scripts);

    }
  }
}
