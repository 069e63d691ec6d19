using System;
using System.Diagnostics;
using System.IO;
using AlleLix.CommonClasses;

namespace AlleLix.ScriptGen
{
    /// <summary>
    /// Runs the CAD system's core console on the scripts that DrawingCreation writes; each script
    /// plots its PDF and saves its DWG.
    /// </summary>
    public class ScriptDrgGeneration
    {
        /// <summary>
        /// Finds Declarations.strAutoCadFileName under Declarations.strAutoCadInstallPath, its
        /// sub-folders included, and runs it once for every .scr file of ScrFileLocation on the
        /// template drawing, one after the other.
        /// </summary>
        public void Create_Drawings_From_Script(string ScrFileLocation, string TemplateFile)
        {
            string[] arrConsoleFiles = Directory.GetFiles(Declarations.strAutoCadInstallPath, Declarations.strAutoCadFileName, SearchOption.AllDirectories);
            if (arrConsoleFiles.Length == 0)
            {
                throw new FileNotFoundException(Declarations.strAutoCadFileName + " was not found under " + Declarations.strAutoCadInstallPath);
            }

            foreach (string strScriptFile in Directory.GetFiles(ScrFileLocation, "*.scr"))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(arrConsoleFiles[0]);
                startInfo.Arguments = "/i \"" + TemplateFile + "\" /s \"" + strScriptFile + "\"";
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
