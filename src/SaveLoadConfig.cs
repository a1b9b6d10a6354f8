/*
 * Process-wide static fields holding the technique name, form type, Y2 flag, parameter names and
 * values, parameter text, and ZedGraph point lists.
 */
using ZedGraph;
using System.Collections.Generic;

namespace SECMGUI
{
    class SaveLoadConfig
    {
        public static string Tech;
        public static bool IsY2;
        public static string FormType;
        public static List<float> ParaValueList;
        public static List<string> ParaNameList;
        public static PointPairList ExpData;
        public static PointPairList ExpData2;
        public static PointPairList ExpData_for_IMP;
        public static string paraTXT;
    }
  }
