/*
 * Static references shared program-wide: the instrument I/O channel, main form, plot form and plot
 * settings.
 */
using System.Windows.Forms;
namespace SECMGUI
{
	/// <summary>
	/// 配置数据类。
	/// </summary>
	public class ConfigData
	{
        public static IOControl_c ic;
		public static SECMMainForm MainForm;
		public static SecmForm sf;
		public static FormConfig fc;
		public ConfigData()
		{
		}
	}
}
