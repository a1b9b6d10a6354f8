using System.Collections.Generic;
using System.IO;

namespace SECMGUI
{
    /// <summary>
    /// The technique registry. initial() reads techniques.ini beside the program, one section per
    /// technique; the current technique stays null until one is chosen or a file is loaded.
    /// </summary>
    public class TechSetting
    {
        public static List<TechData> techList = new List<TechData>();
        private static TechData techdata;

        public static void initial()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(TechSetting).Assembly.Location), "techniques.ini");
            techList = new TechniqueParseINI(file).GetTechList();
        }

        public static TechData getTechData()
        {
            return techdata;
        }

        public static void setTechData(TechData t)
        {
            techdata = t;
        }
    }
}
