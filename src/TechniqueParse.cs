/*
 * Parses a technique description file into a list of TechData, one entry per line. Fields on a
 * line are separated by '|', and each field is a key and a value separated by ':'. A known key
 * sets the matching TechData value and any other key is ignored. The parsing constructor fills the
 * list, and GetTechList hands it out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

//此类完成技术命令文件的解析  

namespace SECMGUI
{
    class TechniqueParse
    {
        private StreamReader sr;//用于读取技术命令文件
        private string FileName;
        private List<TechData> TechList=new List<TechData>();

        /// <summary>
        /// Leaves the list empty, so GetTechList returns an empty list.
        /// </summary>
        public TechniqueParse()
        {

        }

        public TechniqueParse(string aFileName)
        {
            this.FileName = aFileName;
            // Any exception, whether from opening the file or from parsing, silently ends parsing;
            // entries added before it stay in the list.
            try
            {
                using (sr = File.OpenText(aFileName))
                {
                    string Line;
                    Line = null;
                    TechData tech;
                    //开始解析技术命令文件
                    while ((Line = sr.ReadLine()) != null)
                    {
                        // A new TechData is added for every line, blank lines included, and the
                        // list keeps the file's line order.
                        tech = new TechData();
                        string[] line = Line.Split('|');
                        foreach (string data in line)
                        {
                            // Only the text between the first and second ':' is kept as the value;
                            // for example, "Tech:A:B" sets Tech to "A". A field with no ':' whose
                            // whole text equals a key has no data2[1], so it throws and parsing
                            // stops.
                            string[] data2=data.Split(':');
                            if (data2[0].Equals("Tech")) 
                            {
                                tech.SetTech(data2[1]);
                            }
                            else if (data2[0].Equals("TechName"))
                            {
                                tech.SetTechName(data2[1]);
                            }
                            else if (data2[0].Equals("ParaLink"))
                            {
                                tech.SetParaLink(data2[1]);
                            }
                            else if (data2[0].Equals("XAxis"))
                            {
                                tech.SetXAxis(data2[1]);
                            }
                            else if (data2[0].Equals("YAxis"))
                            {
                                tech.SetYAxis(data2[1]);
                            }
                            else if (data2[0].Equals("Y2Axis"))
                            {
                                tech.SetY2Axis(data2[1]);
                            }
                            else if (data2[0].Equals("Result1"))
                            {
                                tech.SetResult1(data2[1]);
                            }
                            else if (data2[0].Equals("Result2"))
                            {
                                tech.SetResult2(data2[1]);
                            }
                            else if (data2[0].Equals("X"))
                            {
                                tech.SetX(data2[1]);
                            }
                            else if (data2[0].Equals("Y"))
                            {
                                tech.SetY(data2[1]);
                            }
                            else if (data2[0].Equals("Z"))
                            {
                                tech.SetZ(data2[1]);
                            }
                            else if (data2[0].Equals("Y22Axis"))
                            {
                                tech.SetY22Axis(data2[1]);
                            }
                            else if (data2[0].Equals("Result22"))
                            {
                                tech.SetResult22(data2[1]);
                            }
						  	    
						 }
						 TechList.Add(tech);
                    }
                }
       	}
            catch (Exception e)
        	{
          	  return;
        	}            
        }

        public List<TechData> GetTechList()
        {
            // Returns the list object itself, so any change a caller makes also changes this
            // parser's list.
            return TechList;
        }
    }
}
