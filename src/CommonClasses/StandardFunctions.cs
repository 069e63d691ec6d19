/*
 * Builds names, titles and output folders for generated drawings from the configuration held in
 * static Declarations fields: the controller, emergency controller, bridge, switch and device
 * types. GetBaseFileDet and GetDrgTitle join these choices into underscore- or comma-separated
 * names. GetSaveFolderLocation builds a nested output path from a shorter title and a device list,
 * then creates it. SplitTitleText breaks a long comma title into two parts. Declarations must be
 * filled in before any of these are called, because they read it directly. The last two methods
 * are helpers: one clears files from a folder, the other hands a script file and a template path
 * to ScriptGen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AlleLix.CommonClasses
{
    public class StandardFunctions
    {

        /// <summary>
        /// Every member is static, so this protected constructor only allows derived classes to
        /// create instances.
        /// </summary>
        protected StandardFunctions() { }



        /// <summary>
        /// Starts from the controller name and appends the emergency controller and bridge parts,
        /// then a controller-count suffix. Example: controller "A", emergency "NONE", bridge "B"
        /// (not NXRM-H) and one controller give "A_B_1C".
        /// </summary>
        public static string GetBaseFileDet()
        {
            string strBaseFileDet = Declarations.strRoomController1;
            // The branches cover the cases where the emergency controller, the bridge, or both are
            // not "NONE". When both are "NONE", only the count suffix is added.
            if (Declarations.strEmergencyRC != "NONE" && Declarations.strBridge != "NONE")
            {
                if (Declarations.strBridge == "NXRM-H")
                {
                    // For the NXRM-H bridge the last part depends on whether strNxsmp has any
                    // entries: "_NXSMP" if it does, "_DS" if it does not.
                    if (Declarations.strNxsmp.Count > 0)
                        strBaseFileDet = strBaseFileDet + "_" + Declarations.strEmergencyRC + "_" + Declarations.strBridge + "_NXSMP";
                    else
                        strBaseFileDet = strBaseFileDet + "_" + Declarations.strEmergencyRC + "_" + Declarations.strBridge + "_DS";
                }
                else
                {
                    strBaseFileDet = strBaseFileDet + "_" + Declarations.strEmergencyRC + "_" + Declarations.strBridge;
                    // The NXBTC suffix is added only here. It needs a bridge other than NXRM-H,
                    // exactly one controller, boolNXBTC set, and that exact emergency controller
                    // value.
                    if (Declarations.intNoOfController == 1 && Declarations.boolNXBTC && Declarations.strEmergencyRC == "UL1008BCELTS1277")
                    {
                        //NXBTC needs to be added on case of booster
                        strBaseFileDet += "_NXBTC"; //adding this to base config filename (or) schematic filename
                    }
                }
            }
            else if (Declarations.strEmergencyRC == "NONE" && Declarations.strBridge != "NONE")
            {
                if (Declarations.strBridge == "NXRM-H")
                {
                    if (Declarations.strNxsmp.Count > 0)
                        strBaseFileDet = strBaseFileDet + "_" + Declarations.strBridge + "_NXSMP";
                    else
                        strBaseFileDet = strBaseFileDet + "_" + Declarations.strBridge + "_DS";
                }
                else
                {
                    strBaseFileDet = strBaseFileDet + "_" + Declarations.strBridge;
                }
            }
            else if (Declarations.strEmergencyRC != "NONE" && Declarations.strBridge == "NONE")
            {
                strBaseFileDet = strBaseFileDet + "_" + Declarations.strEmergencyRC;
            }
            // Any controller count other than 2, including 0, gets "_1C".
            if (Declarations.intNoOfController == 2)
                strBaseFileDet += "_2C"; //adding Controller count
            else
                strBaseFileDet += "_1C"; //adding Controller count
            return strBaseFileDet;
        }



        /// <summary>
        /// Deletes every file in the folder and in all its subfolders, but leaves the directories
        /// themselves in place. A folder that does not exist is skipped without error.
        /// </summary>
        public static void DeleteFilesFromFolder(string Folder)
        {

            if (Directory.Exists(Folder))
            {
                foreach (string file in Directory.GetFiles(Folder))
                {
                    File.Delete(file);
                }

                foreach (string subDir in Directory.GetDirectories(Folder))
                {
                    DeleteFilesFromFolder(subDir);
                }
            }

        }



        //Getting Drawing title
        public static string GetDrgTitle(bool boolSaveFileName, bool boolNXSMPOpt, int intNXSMPQty, int intDSQty, int intOSOMQty, int intOSLOQty, int intSwitchQty)
        {
            // The title begins with the controller name, prefixed with "2_" for two controllers.
            // The emergency controller and bridge are then appended with commas unless they are
            // "NONE".
            string strDrgTitle = Declarations.strRoomController1;
            if (Declarations.intNoOfController == 2)
                strDrgTitle = "2_" + Declarations.strRoomController1; //if 2 CONTROLLER

            if (Declarations.strEmergencyRC != "NONE") //if Ecc is not NONE
                strDrgTitle = strDrgTitle + "," + Declarations.strEmergencyRC; //adding Emergency remote controller (Emergency Control) Controller

            if (Declarations.strBridge != "NONE") //if Bridge is not NONE
                strDrgTitle = strDrgTitle + "," + Declarations.strBridge; //adding Bridge

            // NXSW-1 to NXSW-4 and NXSW-6 keep their full name. Any other non-empty, non-"NONE"
            // type is reduced to the segment after its first hyphen, so "NXSW-5A" becomes "5A".
            string strNXSW = Declarations.strSwitchType;
            if (strNXSW != "" && strNXSW != "NONE")
            {
                if (Declarations.strSwitchType == "NXSW-1" || Declarations.strSwitchType == "NXSW-2" || Declarations.strSwitchType == "NXSW-3" || Declarations.strSwitchType == "NXSW-4" || Declarations.strSwitchType == "NXSW-6")
                    strNXSW = Declarations.strSwitchType;
                else
                    strNXSW = Declarations.strSwitchType.Split('-')[1];
            }

            // Both branches add the same parts in the same order. They differ only in where each
            // quantity goes: file names put it after the type, titles put it before. Example: a
            // switch quantity of 3 with strNXSW "X" adds ",X_3" to a file name and ",3_X" to a
            // title.
            if (boolSaveFileName) //save filename/drg title
            {
                if (boolNXSMPOpt)
                {
                    if (intNXSMPQty != 0)
                        strDrgTitle = strDrgTitle + "," + Declarations.strNXSMPType + "_" + intNXSMPQty.ToString();

                    if (intSwitchQty != 0)
                        strDrgTitle = strDrgTitle + "," + strNXSW + "_" + intSwitchQty.ToString();
                }
                else
                {
                    // The DS entry never carries a quantity in either form, unlike the other
                    // devices.
                    if (intDSQty != 0)
                        strDrgTitle = strDrgTitle + "," + Declarations.txtDs.Replace("NX", "");

                    if (intOSOMQty != 0)
                        strDrgTitle = strDrgTitle + "," + Declarations.txtOm.Replace("NX", "").Replace("-", "") + "_" + intOSOMQty.ToString();

                    if (intOSLOQty != 0)
                        strDrgTitle = strDrgTitle + "," + Declarations.txtLo.Replace("NX", "").Replace("-", "") + "_" + intOSLOQty.ToString();

                    if (intSwitchQty != 0)
                        strDrgTitle = strDrgTitle + "," + strNXSW + "_" + intSwitchQty.ToString();
                }
            }
            else //drg title
            {
                if (boolNXSMPOpt)
                {
                    if (intNXSMPQty != 0)
                        strDrgTitle = strDrgTitle + "," + intNXSMPQty.ToString() + "_" + Declarations.strNXSMPType;

                    if (intSwitchQty != 0)
                        strDrgTitle = strDrgTitle + "," + intSwitchQty.ToString() + "_" + strNXSW;
                }
                else
                {
                    if (intDSQty != 0)
                        strDrgTitle = strDrgTitle + "," + Declarations.txtDs.Replace("NX", "");

                    if (intOSOMQty != 0)
                        strDrgTitle = strDrgTitle + "," + intOSOMQty.ToString() + "_" + Declarations.txtOm.Replace("NX", "").Replace("-", "");

                    if (intOSLOQty != 0)
                        strDrgTitle = strDrgTitle + "," + intOSLOQty.ToString() + "_" + Declarations.txtLo.Replace("NX", "").Replace("-", "");

                    if (intSwitchQty != 0)
                        strDrgTitle = strDrgTitle + "," + intSwitchQty.ToString() + "_" + strNXSW;
                }
            }

            return strDrgTitle;
        }

        /// <summary>
        /// Builds strSaveFilePath, then the title prefix (the same one GetDrgTitle starts with),
        /// then DWG or PDF, then a device folder. It creates the whole path and returns it.
        /// </summary>
        public static string GetSaveFolderLocation(bool boolNXSMPOpt, bool boolPathDwg = true, int intNXSMPQty = 0, int intDSQty = 0,
            int intOSOMQty = 0, int intOSLOQty = 0, int intSwitchQty = 0)
        {
            string strPath = "DWG";
            if (!boolPathDwg)
                strPath = "PDF";

            string strDrgTitle = Declarations.strRoomController1;
            if (Declarations.intNoOfController == 2)
                strDrgTitle = "2_" + Declarations.strRoomController1; //if 2 CONTROLLER

            if (Declarations.strEmergencyRC != "NONE") //if Ecc is not NONE
                strDrgTitle = strDrgTitle + "," + Declarations.strEmergencyRC; //adding Emergency remote controller (Emergency Control) Controller

            if (Declarations.strBridge != "NONE") //if Bridge is not NONE
                strDrgTitle = strDrgTitle + "," + Declarations.strBridge; //adding Bridge


            string strSavePath = Path.Combine(Declarations.strSaveFilePath, strDrgTitle);
            strSavePath = Path.Combine(strSavePath, strPath);

            List<string> lstFolderName = new List<string>();
            // With the NXSMP option, types are listed only when both the NXSMP and switch
            // quantities are non-zero. Otherwise the list stays empty, and combining with ""
            // leaves the path ending at the DWG or PDF level.
            if (boolNXSMPOpt)
            {
                if (intNXSMPQty != 0 && intSwitchQty != 0)
                {
                    lstFolderName.Add(Declarations.strNXSMPType);
                    lstFolderName.Add(Declarations.strSwitchType);
                }
            }
            else
            {
                // Each condition reduces to the OM quantity and the switch quantity both being
                // non-zero, whatever the DS quantity is; the DS name is added either way. This
                // branch is tested first, so when both OM and LO quantities are set, it adds all
                // four names.
                if ((intDSQty != 0 && intOSOMQty != 0 && intSwitchQty != 0) || (intDSQty == 0 && intOSOMQty != 0 && intSwitchQty != 0))
                {
                    lstFolderName.Add(Declarations.txtDs.Replace("NX", ""));
                    lstFolderName.Add(Declarations.txtOm.Replace("NX", "").Replace("-", ""));
                    if (intOSLOQty != 0)
                        lstFolderName.Add(Declarations.txtLo.Replace("NX", "").Replace("-", ""));
                    lstFolderName.Add(Declarations.strSwitchType);

                }
                else if ((intDSQty != 0 && intOSLOQty != 0 && intSwitchQty != 0) || (intDSQty == 0 && intOSLOQty != 0 && intSwitchQty != 0))
                {
                    lstFolderName.Add(Declarations.txtDs.Replace("NX", ""));
                    if (intOSOMQty != 0)
                        lstFolderName.Add(Declarations.txtOm.Replace("NX", "").Replace("-", ""));
                    lstFolderName.Add(Declarations.txtLo.Replace("NX", "").Replace("-", ""));
                    lstFolderName.Add(Declarations.strSwitchType);
                }
            }


            string strFolderName = "";
            // Joins the list with commas, so the result is the same as string.Join(",",
            // lstFolderName).
            for (int i = 0; i < lstFolderName.Count; i++)
            {
                if (i == 0)
                    strFolderName = lstFolderName[i];
                else
                    strFolderName = strFolderName + "," + lstFolderName[i];
            }

            strSavePath = Path.Combine(strSavePath, strFolderName);
            Directory.CreateDirectory(strSavePath);
            return strSavePath;
        }



        /// <summary>
        /// Titles of 35 characters or fewer are returned unchanged. Longer ones are split at commas
        /// into two parts joined by a space. Example: two 20-character segments give 20+20+1=41,
        /// which is not below 35, so the result is "first, second" with the comma kept on the first
        /// part.
        /// </summary>
        public static string SplitTitleText(string CurrTitleDesc)
        {
            string strResultTxt = CurrTitleDesc;
            if (CurrTitleDesc.Length > 35)
            {
                string strSplitTxt1 = "";
                string strSplitTxt2 = "";
                bool boolNext = false;
                string[] arrStr = CurrTitleDesc.Split(',');

                for (int i = 0; i <= arrStr.GetUpperBound(0); i++)
                {
                    if (i == 0)
                    {
                        strSplitTxt1 = arrStr[i];
                    }
                    else if (boolNext == false && strSplitTxt1.Length + arrStr[i].Length + 1 < 35)
                    {
                        strSplitTxt1 = strSplitTxt1 + "," + arrStr[i];
                    }
                    else
                    {
                        if (boolNext == false)
                        {
                            strSplitTxt1 = strSplitTxt1 + ",";
                            strSplitTxt2 = arrStr[i];
                            boolNext = true;
                        }
                        else
                        {
                            strSplitTxt2 = strSplitTxt2 + "," + arrStr[i];
                        }
                    }
                }
                // When the title has no comma, the second part stays empty and the whole title is
                // returned with a trailing space.
                strResultTxt = strSplitTxt1 + " " + strSplitTxt2;
            }
            return strResultTxt;
        }


        /// <summary>
        /// The template path is made by appending text to strBlocksFilePath, so that value must
        /// already end with a path separator.
        /// </summary>
        public static void Create_Drawings_From_Script(string ScrFIleLocation)
        {
            ScriptGen.ScriptDrgGeneration objScriptDrgGeneration = new ScriptGen.ScriptDrgGeneration();
            objScriptDrgGeneration.Create_Drawings_From_Script(ScrFIleLocation, Declarations.strBlocksFilePath + @"Template\DrgTemplate.dwg");
        }


    }
}
