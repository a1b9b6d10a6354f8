/*
 * Holds process-wide static state and lookup tables used by the experiment controls: plot bounds,
 * probe position, timing values, option-box strings, and tables that map codes to text for
 * positioner replies, parameter-check replies and experiment types. _error_info and
 * _experiment_info are plain records that pair a float code with display text, and each table
 * lists its entries in ascending code order. PMerrorlist maps positioner codes 0 to 6 to messages
 * about stepper and piezo moves and resets, out-of-range moves and a busy state, and each entry
 * sits at the index equal to its code. get_checkbox_value turns a 0 or non-zero flag into display
 * text for the current language.
 */
namespace SECMGUI
{
    /// <summary>
    /// Pairs a numeric reply code with Chinese message text and a resource key. The code is stored
    /// as a float, like the other table codes and most parameters in this class.
    /// </summary>
    public class _error_info
    {
        public float errorno;
        public string errorinfo;
        public string errorsimplestring;//这个是在resx文件里用的

        public _error_info(float errorno, string errorinfo, string errorsimplestring)
        {
            this.errorno = errorno;
            this.errorinfo = errorinfo;
            this.errorsimplestring = errorsimplestring;
        }
    }
    /// <summary>
    /// Pairs a technique code with its short technique name; experimentlist holds one of these per
    /// technique.
    /// </summary>
    public class _experiment_info
    {
        public float experimentno;
        public string experimentinfo;

        public _experiment_info(float experimentno, string experimentinfo)
        {
            this.experimentno = experimentno;
            this.experimentinfo = experimentinfo;
        }
    }
    public partial class GlobalParameter
    {
        /// <summary>
        /// Declared double but initialised from a float literal, which widens to exactly 5.0.
        /// </summary>
        public static double distance = 5.0f;
        public static float UseDummyResistor = 0.0f;
        public static float IRparameter = 0.0f;
        public static float secm_x = 0.0f;
        public static float secm_y = 0.0f;
        public static float secm_z = 0.0f;
        public static float ParaNumber = 24.0f;//每种实验每次发上去的东西的个数(为了保险设置了一个大点的值)
        public static float Sensitivity = -1.0f;
        public static float Xmin = 0.0f;
        public static float Ymin = 0.0f;
        public static float Ymax = 0.0f;
        public static float Zmin = 0.0f;
        public static float Zmax = 0.0f;
        public static float Y2min = 0.0f;
        public static float Y2max = 0.0f;
        public static float Datalength = 0.0f;
        public static float timeout = 2.0f;//命令询问的位置移动超时时间
        public static float x_inc = 0.0f;
        public static float y_inc = 0.0f;
        /// <summary>
        /// One PeakDefault created when the type initialises and reached through this static field;
        /// ITCControl and LSVControl each create their own separate PeakDefault for their
        /// peak_data.
        /// </summary>
        public static PeakDefault peakdata = new PeakDefault();

        //globalparameter数组
        public static _error_info[] PMerrorlist ={new _error_info(0.0f,"步进电机移动完成","error_1"),
		                                             new _error_info(1.0f,"步进电机复位完成","error_2"),
		                                             new _error_info(2.0f,"压电晶体移动完成","error_3"),
		                                             new _error_info(3.0f,"压电晶体复位完成","error_4"),
		                                             new _error_info(4.0f,"步进电机移动距离超出范围","error_5"),
		                                             new _error_info(5.0f,"压电晶体移动距离超出范围","error_6"),
		                                             new _error_info(6.0f,"正在执行命令","error_7")};
        /// <summary>
        /// Positioner command codes: the first float of a probe-move frame. 7500 is the PM entry
        /// of experimentlist.
        /// </summary>
        public enum PMCommandlist
        {
            /// <summary>
            /// experimentlist has no entry for 7501 or 7502; only the first code here matches its
            /// PM entry.
            /// </summary>
            Pm_changeActionMode = 7500,
            Pm_changeMode = 7501,
            Pm_getStatus = 7502
        }
        /// <summary>
        /// Action modes and directions of a probe-move frame. StepMode and PzrMode are the
        /// ActionMode values 1 and 6 that MoveProbe sends for the stepper and the piezo.
        /// </summary>
        public enum PMActionModelist
        {
            /// <summary>
            /// Values 2 to 4 name single axes, and 10 to 15 form plus and minus pairs per axis: X
            /// is 10/11, Y is 12/13 and Z is 14/15.
            /// </summary>
            StepMode = 1,
            Moto_X = 2,
            Moto_Y = 3,
            Moto_Z = 4,
            PzrMode = 6,
            Moto_X_AddOne = 10,
            Moto_X_MinusOne = 11,
            Moto_Y_AddOne = 12,
            Moto_Y_MinusOne = 13,
            Moto_Z_AddOne = 14,
            Moto_Z_MinusOne = 15,
            /// <summary>
            /// 20 to 22 are whole-positioner actions kept apart from the per-axis codes; 5 and 7 to
            /// 9 have no member in this enum.
            /// </summary>
            ResetAll = 20,
            Set_Origin = 21,
            OriginMode = 22
        }
        /// <summary>
        /// Messages for the code the earlier dialogs get from ExperimentParameter.checkParameter:
        /// code n is entry n-1, and 1 means the link failed.
        /// </summary>
        public static _error_info[] errorlist ={new _error_info(1.0f,"仪器连接错误","error_link"),
		                                          new _error_info(2.0f,"仪器拒绝了参数（错误2）","error_2"),
		                                          new _error_info(3.0f,"仪器拒绝了参数（错误3）","error_3"),
		                                          new _error_info(4.0f,"仪器拒绝了参数（错误4）","error_4"),
		                                          new _error_info(5.0f,"仪器拒绝了参数（错误5）","error_5"),
		                                          new _error_info(6.0f,"仪器拒绝了参数（错误6）","error_6"),
		                                          new _error_info(7.0f,"仪器拒绝了参数（错误7）","error_7"),
		                                          new _error_info(8.0f,"仪器拒绝了参数（错误8）","error_8"),
		                                          new _error_info(9.0f,"仪器拒绝了参数（错误9）","error_9"),
		                                          new _error_info(10.0f,"仪器拒绝了参数（错误10）","error_10"),
		                                          new _error_info(11.0f,"仪器拒绝了参数（错误11）","error_11"),
		                                          new _error_info(12.0f,"仪器拒绝了参数（错误12）","error_12"),
		                                          new _error_info(13.0f,"仪器拒绝了参数（错误13）","error_13"),
		                                          new _error_info(14.0f,"仪器拒绝了参数（错误14）","error_14")};
        /// <summary>
        /// Thirteen entries: index 0 is Auto, then indices 1 to 12 fall by a factor of ten from
        /// 100mA to 1pA, so index 4 is 100uA.
        /// </summary>
        public static string[] sensitivity_list = { "Auto", "100mA", "10mA", "1mA", "100uA", "10uA", "1uA", "100nA", "10nA", "1nA", "100pA", "10pA", "1pA" }; 
        /// <summary>
        /// p_list and initialpolarity_list hold the same two strings, as do imp_log_list and
        /// lineorlog_list. Each is its own array, so editing one does not change its twin.
        /// </summary>
        public static string[] p_list = { "cathodic", "anodic" };
        public static string[] imp_log_list = { "Linear", "Logarithmic" };
        //XXXmode_list指的是选项框的选项的string,而不是int和string的对应
        public static string[] motorselection_list = { "Auto", "Motor", "Piezo" };
        public static string[] motorselection1_list = { "Auto", "Motor", "Piezo" };
        /// <summary>
        /// Long travel offers only X and Y, while scandirection_list adds Z as a third option.
        /// </summary>
        public static string[] longtraveldirection_list = { "X", "Y" };
        public static string[] scandirection_list = { "X", "Y", "Z" };
        public static string[] lineorlog_list = { "Linear", "Logarithmic" };
        public static string[] stopcurrentmode_list = { "Ratio", "Absolute Current" };
        public static string[] approachmode_list = { "Normal", "Fast" };
        public static string[] initialpolarity_list = { "cathodic", "anodic" };

        /// <summary>
        /// Codes are grouped by thousands from 1000 to 6000 and count upward within each group,
        /// except that the 4000 group starts at 4001; PM alone sits at 7500. Because of the gaps,
        /// the float code and not the array index identifies a technique: CV at index 0 is 1000,
        /// while DPV at index 11 is 2000.
        /// </summary>
        public static _experiment_info[] experimentlist ={new _experiment_info(1000.0f,"CV"),
		                                                     new _experiment_info(1001.0f,"LSV"),
		                                                     new _experiment_info(1002.0f,"SV"),
		                                                     new _experiment_info(1003.0f,"TP"),
		                                                     new _experiment_info(1004.0f,"CA"),
		                                                     new _experiment_info(1005.0f,"CC"),
		                                                     new _experiment_info(1006.0f,"OCV"),
		                                                     new _experiment_info(1007.0f,"ITC"),
		                                                     new _experiment_info(1008.0f,"BE"),
		                                                     new _experiment_info(1009.0f,"SSF"),
		                                                     new _experiment_info(1010.0f,"MPS"),
		                                                     new _experiment_info(2000.0f,"DPV"),
		                                                     new _experiment_info(2001.0f,"NPV"),
		                                                     new _experiment_info(2002.0f,"DNPV"),
		                                                     new _experiment_info(2003.0f,"SWV"),
		                                                     new _experiment_info(2004.0f,"HMV"),
		                                                     new _experiment_info(3000.0f,"ACV"),
		                                                     new _experiment_info(3001.0f,"SHACV"),
		                                                     new _experiment_info(4001.0f,"DPA"),
		                                                     new _experiment_info(4002.0f,"DDPA"),
		                                                     new _experiment_info(4003.0f,"TPA"),
		                                                     new _experiment_info(4004.0f,"IPAD"),
		                                                     new _experiment_info(4005.0f,"CP"),
		                                                     new _experiment_info(4006.0f,"CPCR"),
		                                                     new _experiment_info(4007.0f,"MCS"),
		                                                     new _experiment_info(4008.0f,"PSA"),
		                                                     new _experiment_info(5000.0f,"IMP"),
		                                                     new _experiment_info(5001.0f,"IMPT"),
		                                                     new _experiment_info(5002.0f,"IMPP"),
		                                                     new _experiment_info(6000.0f,"SPC"),
		                                                     new _experiment_info(6001.0f,"PAC"),
		                                                     new _experiment_info(6002.0f,"PSCA"),
		                                                     new _experiment_info(6003.0f,"PSCP"),
		                                                     new _experiment_info(6004.0f,"PSCCC"),
		                                                     new _experiment_info(6005.0f,"SECMA"),
		                                                     new _experiment_info(6006.0f,"SECMP"),
		                                                     new _experiment_info(6007.0f,"SECMCC"),
		                                                     new _experiment_info(7500.0f,"PM")};


        /// <summary>
        /// Only 0 gives the negative text; any other value, negative ones included, gives the
        /// positive text. The Chinese words are used only when the language is CH, and every other
        /// language gets the literal strings "false" and "true".
        /// </summary>
        public static string get_checkbox_value(int checkbox_value)
        {
            if (checkbox_value == 0)
                return ALLConfig.current_language == ALLConfig.language_mode.CH ? "否" : "false";
            else
                return ALLConfig.current_language == ALLConfig.language_mode.CH ? "是" : "true";
        }
    }
}
