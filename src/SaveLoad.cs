/*
 * Copies a measurement setup and its data points from SaveLoadConfig into a binary file, writes a
 * readable text copy next to it, and reads the binary file back. save writes the technique, form
 * type and second-curve flag, then a parameter count with name/value pairs, then the points as
 * bare floats with no point count. It writes the binary and text outputs value by value in step.
 * load reads the same order, takes the end of the file as the end of the points, and puts the
 * results into SaveLoadConfig and GlobalParameter. modifyParName turns a stored parameter name and
 * value into a form control name, a value type and optional display text.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using ZedGraph;

using System.Runtime.Serialization.Formatters.Binary;


namespace SECMGUI
{
    class SaveLoad
    {
        /// <summary>
        /// Taken from the thread culture when the class is first used, so the title-casing in
        /// modifyParName follows that culture's rules.
        /// </summary>
        static System.Globalization.TextInfo textInfo = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;

        /**********************Method for SaveLoadConfig.cs **********************/
        private static void saveIntoFileTxt(string aline, FileStream fs)
        {
            // The text is written as GB2312 bytes with no byte order mark, so anything reading the
            // .txt copy must use that code page.
            byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(aline); // Convert the line string to a byte array

            // Write the line to the FileStream
            fs.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Creates or truncates aFileName and aFileName + ".txt". The binary layout is the one load
        /// expects: BinaryWriter length-prefixed strings, a bool, an Int32 count, then each
        /// parameter as a string followed by a Single.
        /// </summary>
        public static void save(string aFileName)
        {
            FileStream fs = new FileStream(aFileName, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);

            FileStream fs_txt = new FileStream(aFileName + ".txt", FileMode.Create);
            try
            {
                bw.Write(SaveLoadConfig.Tech);
                saveIntoFileTxt(SaveLoadConfig.Tech.ToString() + "\r\n", fs_txt);

                bw.Write(SaveLoadConfig.FormType);
                saveIntoFileTxt(SaveLoadConfig.FormType.ToString() + "\r\n", fs_txt);

                bool isY2 = SaveLoadConfig.IsY2;
                bw.Write(isY2);
                saveIntoFileTxt(isY2.ToString() + "\r\n", fs_txt);

                List<string> paraNameList = SaveLoadConfig.ParaNameList;
                List<float> paraValueList = SaveLoadConfig.ParaValueList;
                // The loop indexes both lists by the name count, so ParaValueList must hold at
                // least as many items as ParaNameList.
                int paraCount = paraNameList.Count;
                bw.Write(paraCount);
                for (int i = 0; i < paraCount; i++)
                {
                    bw.Write(paraNameList[i]);
                    saveIntoFileTxt(paraNameList[i].ToString() + " ", fs_txt);
                    bw.Write(paraValueList[i]);
                    saveIntoFileTxt(paraValueList[i].ToString() + "\r\n", fs_txt);
                }

                PointPairList expData = SaveLoadConfig.ExpData;
                int expCount = expData.Count;
                // In this branch each point takes three floats in binary but five values in text,
                // because the ExpData_for_IMP X and Y go only to the text copy. ExpData2 and
                // ExpData_for_IMP must each hold at least expCount points, or the indexing throws.
                if (SaveLoadConfig.Tech.Equals("IMP") || SaveLoadConfig.Tech.Equals("IMPT") || SaveLoadConfig.Tech.Equals("IMPP"))
                {
                    PointPairList expData2 = SaveLoadConfig.ExpData2;
                    PointPairList expData_for_IMP = SaveLoadConfig.ExpData_for_IMP;
                    for (int i = 0; i < expCount; i++)
                    {
                        // PointPair coordinates are doubles and are narrowed to float here, so
                        // 0.1234567891 is stored as about 0.1234568.
                        bw.Write((float)expData[i].X);
                        saveIntoFileTxt((float)expData[i].X + " ", fs_txt);
                        bw.Write((float)expData[i].Y);
                        saveIntoFileTxt((float)expData[i].Y + " ", fs_txt);
                        bw.Write((float)expData2[i].Y);
                        saveIntoFileTxt((float)expData2[i].Y + " ", fs_txt);
                        saveIntoFileTxt((float)expData_for_IMP[i].X + " ", fs_txt);
                        saveIntoFileTxt((float)expData_for_IMP[i].Y + "\r\n", fs_txt);
                    }
                }
                else if (isY2 || SaveLoadConfig.Tech.Equals("DDPA"))
                {
                    // Two curves share each X value, so only Y is taken from ExpData2. load reads
                    // the third float under the same isY2 or DDPA test.
                    PointPairList expData2 = SaveLoadConfig.ExpData2;
                    for (int i = 0; i < expCount; i++)
                    {
                        bw.Write((float)expData[i].X);
                        saveIntoFileTxt((float)expData[i].X + " ", fs_txt);
                        bw.Write((float)expData[i].Y);
                        saveIntoFileTxt((float)expData[i].Y + " ", fs_txt);
                        bw.Write((float)expData2[i].Y);
                        saveIntoFileTxt((float)expData2[i].Y + "\r\n", fs_txt);
                    }
                }
                else
                {
                    // A single curve gives two floats per point in binary and one "x y" line in
                    // text.
                    for (int i = 0; i < expCount; i++)
                    {
                        bw.Write((float)expData[i].X);
                        saveIntoFileTxt((float)expData[i].X + " ", fs_txt);
                        bw.Write((float)expData[i].Y);
                        saveIntoFileTxt(((float)expData[i].Y).ToString() + "\r\n", fs_txt);
                    }
                }

                bw.Flush();

                fs_txt.Flush();
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, and the finally block still closes
                // both outputs.
                throw;
            }
            finally
            {
                // Closing the BinaryWriter also closes fs under it, so fs needs no separate Close.
                bw.Close();

                fs_txt.Close();
            }
        }

        /// <summary>
        /// Replaces the SaveLoadConfig contents with what is read from aFileName. The header and
        /// parameters must be read in exactly the order save wrote them.
        /// </summary>
        public static void load(string aFileName)
        {
            FileStream fs = new FileStream(aFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);

            string tech = br.ReadString();
            string formType = br.ReadString();
            bool isY2 = br.ReadBoolean();

            int paraCount=br.ReadInt32();

            SaveLoadConfig.Tech = tech;
            SaveLoadConfig.FormType = formType;
            SaveLoadConfig.IsY2 = isY2;

            List<string> paraNameList = new List<string>();
            List<float> paraValueList = new List<float>();
            for (int i = 0; i < paraCount; i++)
            {
                string name = br.ReadString();
                float v = br.ReadSingle();
                // Each parameter is echoed to the console as "name value" while it is read.
                Console.WriteLine(name + " " + v);
                paraNameList.Add(name);
                paraValueList.Add(v);

                // Only these three names are also copied into GlobalParameter. Any other parameter
                // stays only in the returned lists.
                if (name.Equals("UseDummyResistor"))
                {
                    GlobalParameter.UseDummyResistor = v;
                }
                else if (name.Equals("IRparameter"))
                {
                    GlobalParameter.IRparameter = v;
                }
                else if (name.Equals("ParaNumber"))
                {
                    GlobalParameter.ParaNumber = v;
                }
            }

            PointPairList expData = new PointPairList();
            PointPairList expData2 = new PointPairList();
            try
            {
                // The file stores no point count, so this loop ends only when ReadSingle reaches
                // the end of the stream. If the file stops after an x and before its y, that x is
                // dropped. If it stops before y2, expData ends with one more point than expData2.
                while (true)
                {
                    float x = br.ReadSingle();
                    float y = br.ReadSingle();
                    expData.Add(x, y);

                    // Each point is read as two floats, or as three when isY2 is set or the
                    // technique is DDPA.
                    if (!isY2 && !tech.Equals("DDPA"))
                    {
                        continue;
                    }
                    float y2 = br.ReadSingle();
                    expData2.Add(x, y2);
                }
            }
            catch (EndOfStreamException)
            {

            }
            finally
            {
                // This runs even when an exception other than end of stream leaves the loop, so
                // partly read lists still replace the earlier ones.
                SaveLoadConfig.ParaNameList = paraNameList;
                SaveLoadConfig.ParaValueList = paraValueList;

                SaveLoadConfig.ExpData = expData;

                // For other techniques the second list is empty, so no earlier file's is kept.
                SaveLoadConfig.ExpData2 = expData2;

                // Closing the reader also closes the FileStream.
                br.Close();
            }
        }

        /*
        Load a number and change its value or link it with another component in the form. 

        Input: string name, float ParValue
        Output: string name, string ParType
             */
        private static void modifyParName(ref string name, ref string ParType, ref string NewValue, ref bool bUseNewValue, ref float ParValue)
        {
            // These defaults are reset on every call, so a name that matches no case comes back as
            // a string with no replacement text.
            ParType = "string";

            NewValue = "";
            bUseNewValue = false;

            if (name.Equals("PotentialFilter"))
            {
                name = "ListBox1SelectedIndex";
                ParType = "int";
            }
            else if (name.Equals("WE1ConvFilter"))
            {
                name = "ListBox2SelectedIndex";
                ParType = "int";
            }
            else if (name.Equals("WE1SignalFilter"))
            {
                name = "ListBox3SelectedIndex";
                ParType = "int";
            }
            else if (name.Equals("WE2ConvFilter"))
            {
                name = "ListBox4SelectedIndex";
                ParType = "int";
            }
            else if (name.Equals("WE2SignalFilter"))
            {
                name = "ListBox5SelectedIndex";
                ParType = "int";
            }
            else if (name.Equals("RadioButtons"))
            {
                // The stored value picks the button: 2 gives "RadioButton2Checked" and ParValue
                // stays 2, while -1 or 0 both give "RadioButton0Checked", with ParValue then set
                // to 1.
                if (ParValue == -1) ParValue = 0;
                name = "RadioButton" + ParValue + "Checked";
                ParType = "bool";
                if (ParValue == 0) ParValue = 1;
            }
            else if (name.Equals("ConstantPotential"))
            {
                name = "TextBox10Text";
                ParType = "string";
            }
            else if (name.Equals("DifferencePotential"))
            {
                name = "TextBox11Text";
                ParType = "string";
            }
            else if (name.Equals("WE2Sensitivity"))
            {
                name = "ComboBox1Text";
                ParType = "string";
                bUseNewValue = true;
                // Indexes 0 to 12 map to display labels. Any other value leaves NewValue empty
                // even though bUseNewValue is true.
                if (ParValue == 0) NewValue = "Auto";
                else if (ParValue == 1) NewValue = "100mA";
                else if (ParValue == 2) NewValue = "10mA";
                else if (ParValue == 3) NewValue = "1mA";
                else if (ParValue == 4) NewValue = "100uA";
                else if (ParValue == 5) NewValue = "10uA";
                else if (ParValue == 6) NewValue = "1uA";
                else if (ParValue == 7) NewValue = "100nA";
                else if (ParValue == 8) NewValue = "10nA";
                else if (ParValue == 9) NewValue = "1nA";
                else if (ParValue == 10) NewValue = "100pA";
                else if (ParValue == 11) NewValue = "10pA";
                else if (ParValue == 12) NewValue = "1pA";
            }
            else if (name.Equals("SwapWE1WE2"))
            {
                name = "CheckBox1Checked";
                ParType = "bool";
            }
            else if (name.Equals("Sensitivity"))
            {
                // The name is left as it is, and only the numeric index is swapped for its label.
                name = "Sensitivity";
                ParType = "string";
                bUseNewValue = true;
                if (ParValue == 0) NewValue = "Auto";
                else if (ParValue == 1) NewValue = "100mA";
                else if (ParValue == 2) NewValue = "10mA";
                else if (ParValue == 3) NewValue = "1mA";
                else if (ParValue == 4) NewValue = "100uA";
                else if (ParValue == 5) NewValue = "10uA";
                else if (ParValue == 6) NewValue = "1uA";
                else if (ParValue == 7) NewValue = "100nA";
                else if (ParValue == 8) NewValue = "10nA";
                else if (ParValue == 9) NewValue = "1nA";
                else if (ParValue == 10) NewValue = "100pA";
                else if (ParValue == 11) NewValue = "10pA";
                else if (ParValue == 12) NewValue = "1pA";
            }
            else
            {
                // Any other name is normalised: spaces are removed, the name is title-cased, and
                // only the part before '(' is kept.
                ParType = "string";

                //keep the part before '(' only
                name = name.Replace(" ", "");
                // With this culture's rules, "Enable terminate potential" becomes
                // "Enableterminatepotential" once the spaces are removed, and this matches the
                // bool case below.
                name = textInfo.ToTitleCase(name);
                string[] ss = name.Split('(');
                if (ss.Length > 0)
                    name = ss[0];

                // This is the only normalised name given a bool type. Every other one stays a
                // string.
                if (name.Equals("Enableterminatepotential"))
                {
                    ParType = "bool";
                }
            }
        }
        /**********************Method for SaveLoadConfig.cs**********************/
    }
}
