/*
 * Holds the program's shared settings as mutable static fields: controller and bridge names,
 * sensor flags, device lists, file paths for saving and for AutoCAD, device labels, and layout
 * distances. Any code can read or change them, so a value set in one place is seen everywhere that
 * reads it afterwards.
 */
using System;
using System.Collections.Generic;

namespace AlleLix.CommonClasses
{
    public static class Declarations
    {
        public static string strRoomController1 = "";
        public static string strRoomController2 = "";
        public static string strEmergencyRC = "";
        public static string strBridge = "";
        public static bool boolNXSMPSensor = false;
        public static bool boolOccupancySensor = false;
        public static bool boolNXBTC = false;
        /// <summary>
        /// These lists start empty rather than null, so callers can add to them or loop over them
        /// without a null check.
        /// </summary>
        public static List<string> strNxsmp = new List<string>();
        public static List<string> strDS = new List<string>();
        public static List<string> strOM = new List<string>();
        public static List<string> strLO = new List<string>();
        public static string strSwitchType = "";
        public static List<string> SwitchType = new List<string>();
        public static string strSaveFilePath = "";
        /// <summary>
        /// The trailing backslash lets a block file name be appended directly to this path.
        /// </summary>
        public static string strBlocksFilePath = AppDomain.CurrentDomain.BaseDirectory + "Blocks\\";
        public static string strAutoCadFileName = "accoreconsole.exe";
        public static string strAutoCadInstallPath = "C:\\Program Files\\Autodesk";
        public static string txtNxsmp = "NXSMP-OMNI";
        public static string txtDs = "NXDS";
        public static string txtLo = "NXOS-LO";
        public static string txtOm = "NXOS-OM";
        public static string strSave_path_pdf = "";
        public static string strSave_path_cad = "";
        /// <summary>
        /// Starts at one, so code that reads it before anything sets it sees a single controller.
        /// </summary>
        public static int intNoOfController = 1;

        /// <summary>
        /// Each of these arrays holds three doubles, all zero until something assigns them.
        /// </summary>
        public static double[] PtPortSP1 = new double[3];
        public static double[] PtPortSP2 = new double[3];
        public static double[] PtPortFX1 = new double[3];
        public static double[] PtPortFX2 = new double[3];
        public static double[] PtNXSMPNXRM = new double[3];
        public static double[] PtNXSMPNXRM_M = new double[3];
        public static double dblSwitchYDist = 1.0;
        public static double dblSwitchYDist_Ds = 1.85;
        public static double dblSwitchGap = 0.9;
        public static double dblSwitchGap_2C = 0.8;
        public static double dblNXSMPYDist = 2.75;
        public static double dblNXSMPYDist_WOS = 1.75;
        public static double dblNXSMPYDist_NXRM = 2.0;
        public static double dblNXSMPGAP = 1.1;
        /// <summary>
        /// Its default matches txtNxsmp, but it is a separate field, so changing one leaves the
        /// other as it was.
        /// </summary>
        public static string strNXSMPType = "NXSMP-OMNI";
        public static double dblNXSMPXDist_NXRM = 0.7;
    }
}
