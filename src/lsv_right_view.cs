/*
 * Builds the labelled parameter lines for an LSV experiment once, in the constructor. Each line
 * pairs an English label and a Chinese label with the value as text. get_right_view_list hands out
 * that list.
 */
using System.Collections.Generic;

namespace SECMGUI 
{		
	class lsv_right_view
	{
		/// <summary>
		/// Filled only by the constructor and returned by reference, not copied.
		/// </summary>
		private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

		/// <summary>
		/// Adds six fixed lines first, then the WE2 lines for the current mode.
		/// </summary>
		public lsv_right_view(LSVParameter lsv) 
		{
			right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", lsv.InitialPotential.ToString()));
			right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)", lsv.FinalPotential.ToString()));
			right_view_list.Add(new one_line_in_right_view("Scan Rate(V/s)", "扫描速度(V/s)", lsv.ScanRate.ToString()));
			right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)", lsv.SampleInterval.ToString()));
			right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", lsv.QuietTime.ToString()));
			// Sensitivity is a float truncated to an index, so 2.0 selects sensitivity_list[2]; a
			// value outside the list's range throws.
			right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)lsv.Sensitivity]));

			// Off, or any mode not listed, adds no WE2 lines.
			switch ((int)lsv.WE2Mode)
			{
				case (int)ALLConfig.WE2_mode.constant_potential:
					// Labels come from the English and Chinese resource sets, while the displayed
					// value text comes from getRM().
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), 
						ResxConfig.get_ch().GetString("WE2_Mode"), 
						ResxConfig.getRM().GetString("ConstantPotential")));
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"),
						ResxConfig.get_ch().GetString("ConstantPotential"),
						lsv.WE2ConstantPotential.ToString()));
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
						ResxConfig.get_ch().GetString("Sensitivity"), 
						GlobalParameter.sensitivity_list[(int)lsv.WE2Sensitivity]));
					break;
				case (int)ALLConfig.WE2_mode.different_scan:
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
						ResxConfig.get_ch().GetString("WE2_Mode"), 
						ResxConfig.getRM().GetString("DifferencePotential")));
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
						ResxConfig.get_ch().GetString("Sensitivity"), 
						GlobalParameter.sensitivity_list[(int)lsv.WE2Sensitivity]));
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"),
						ResxConfig.get_ch().GetString("DifferencePotential"), 
						lsv.WE2DifferencePotential.ToString()));
					break;
				case (int)ALLConfig.WE2_mode.open_circuit_potential:
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
						ResxConfig.get_ch().GetString("WE2_Mode"),
						ResxConfig.getRM().GetString("OpenCircuitPotential")));
					break;
				case (int)ALLConfig.WE2_mode.scan:
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
						ResxConfig.get_ch().GetString("WE2_Mode"),
						ResxConfig.getRM().GetString("Scan")));
					right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
						ResxConfig.get_ch().GetString("Sensitivity"),
						GlobalParameter.sensitivity_list[(int)lsv.WE2Sensitivity]));
					break;
			}
		}

		/// <summary>
		/// Callers get the same list instance, so any change they make to it alters this view's
		/// contents.
		/// </summary>
		public List<one_line_in_right_view> get_right_view_list()
		{
			return right_view_list;
		}
	};
}
