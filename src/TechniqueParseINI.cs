/*
 * Loads the available experiment techniques from an INI file. The file-name constructor reads
 * every section and turns each one into a TechData filled from thirteen named keys, in section
 * order, and GetTechList hands that list out. The parameterless constructor leaves the list empty.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace SECMGUI
{
    internal class TechniqueParseINI
    {
        private StreamReader sr;
        private string FileName;
        private INIClass ini;
        private List<TechData> TechList = new List<TechData>(); 

        public TechniqueParseINI()
        {

        }

        public TechniqueParseINI(string aFileName)
        {
            ini = new INIClass(aFileName);

            List<string> sections = new List<string>();

            sections = ini.ReadSections();

            Console.WriteLine(sections.Count);
            

            for (int i = 0; i < sections.Count;i++)
            {
                // Exactly one TechData is added per section, so the list count equals
                // sections.Count.
                TechData data = new TechData();
                data.SetTech(ini.IniReadValue(sections[i],"Tech")); //获取实验技术
                data.SetTechName(ini.IniReadValue(sections[i],"TechName"));//获取实验名称
                data.SetParaLink(ini.IniReadValue(sections[i],"ParaLink"));//获取实验参数设置界面
                data.SetXAxis(ini.IniReadValue(sections[i],"XAxis"));
                data.SetYAxis(ini.IniReadValue(sections[i],"YAxis"));
                data.SetY2Axis(ini.IniReadValue(sections[i],"Y2Axis"));
                data.SetY22Axis(ini.IniReadValue(sections[i],"Y22Axis"));
                data.SetResult1(ini.IniReadValue(sections[i],"Result1"));
                data.SetResult2(ini.IniReadValue(sections[i],"Result2"));
                data.SetResult22(ini.IniReadValue(sections[i], "Result22"));
                data.SetX(ini.IniReadValue(sections[i],"X"));
                data.SetY(ini.IniReadValue(sections[i],"Y"));
                data.SetZ(ini.IniReadValue(sections[i], "Z"));
                TechList.Add(data);
            }
        }

        /// <summary>
        /// This returns the stored list itself, not a copy, so changes made by the caller alter
        /// this object's list.
        /// </summary>
        public List<TechData> GetTechList()
        {
            return TechList;
        }

    }
}
