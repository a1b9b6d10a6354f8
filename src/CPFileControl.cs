/*
 * Converts a chronopotentiometry run between in-memory form (a CPParameter, a PeakDefault and a
 * list of CP_data_struct rows) and flat float lists for binary save, or labelled rows for text
 * export. save_export_init must run before either output method, since both read the fields it
 * sets. Loading walks one float list with a shared cursor: 19 parameters, then 5 peak settings,
 * then data rows. Each row holds 2 floats, or 3 when WE2Mode is not off, on both the save and load
 * paths.
 */
using System;

namespace SECMGUI
{
	internal class CPFileControl
	{
		private CPParameter m_para;
		private System.Collections.Generic.List<CP_data_struct> m_cp_data;
		private System.Collections.Generic.List<float> m_bin_data;
		/// <summary>
		/// Read cursor into m_bin_data; it is set to 0 only in list_to_bin_parameter, so that
		/// reader must run before the other load readers.
		/// </summary>
		private int m_bin_data_ip;
		private PeakDefault m_peak_data;
		/// <summary>
		/// Only keeps the references; later edits to these objects show up in the next save or
		/// export.
		/// </summary>
		public void save_export_init(System.Collections.Generic.List<CP_data_struct> cp_data, CPParameter para, PeakDefault peak_data)
		{
			this.m_para = para;
			this.m_cp_data = cp_data;
			this.m_peak_data = peak_data;
		}
		/// <summary>
		/// Fills data with one float list per sample and appends 24 floats to para: the 19 run
		/// parameters, then the 5 peak settings.
		/// </summary>
		public void experiment_data_to_save_bin(ref System.Collections.Generic.List<System.Collections.Generic.List<float>> data, ref System.Collections.Generic.List<float> para)
		{
			this.data_struct_to_list_data(ref data);
			// Parameters must go in before the peak settings, because load_bin reads them back in
			// that order.
			this.bin_parameter_to_list(ref para);
			this.data_proc_to_list(ref para);
		}
		/// <summary>
		/// These five floats follow the 19 parameters, at positions 19 to 23 of a loaded list.
		/// </summary>
		private void data_proc_to_list(ref System.Collections.Generic.List<float> para)
		{
			para.Add(this.m_peak_data.peak_mode);
			para.Add(this.m_peak_data.is_repeort_peak_e);
			para.Add(this.m_peak_data.is_repeort_halfpeak_e);
			para.Add(this.m_peak_data.is_repeort_peak_i);
			para.Add(this.m_peak_data.threshold);
		}
		/// <summary>
		/// The order here must match list_to_bin_parameter field for field; a swap here would load
		/// values into the wrong fields.
		/// </summary>
		private void bin_parameter_to_list(ref System.Collections.Generic.List<float> para)
		{
			para.Add(this.m_para.WE2Mode);
			para.Add(this.m_para.WE2ConstantPotential);
			para.Add(this.m_para.WE2DifferencePotential);
			para.Add(this.m_para.WE2Sensitivity);
			para.Add(this.m_para.SwapWE2WE1);
			para.Add(this.m_para.PotentialFilter);
			para.Add(this.m_para.WE1ConvFilter);
			para.Add(this.m_para.WE1SingleFilter);
			para.Add(this.m_para.WE2ConvFilter);
			para.Add(this.m_para.WE2SingleFilter);
			para.Add(this.m_para.CathodicCurrent);
			para.Add(this.m_para.AnodicCurrent);
			para.Add(this.m_para.CathodicTimel);
			para.Add(this.m_para.AnodicTimel);
			para.Add(this.m_para.HighLimitPotential);
			para.Add(this.m_para.LowLimitPotential);
			para.Add(this.m_para.InitialPolarity);
			para.Add(this.m_para.NumberOfSegments);
			para.Add(this.m_para.SampleInterval);
		}
		/// <summary>
		/// Rows are appended to whatever data already holds. Each row is [potential, current_1],
		/// plus current_2 unless WE2 is off.
		/// </summary>
		private void data_struct_to_list_data(ref System.Collections.Generic.List<System.Collections.Generic.List<float>> data)
		{
			for (int i = 0; i < this.m_cp_data.Count; i++)
			{
				System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
				list.Add(this.m_cp_data[i].potential);
				list.Add(this.m_cp_data[i].current_1);
				// The float WE2Mode is truncated to int before the compare, so a stored 0.9 would
				// count as mode 0.
				if ((int)this.m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
				{
					list.Add(this.m_cp_data[i].current_2);
				}
				data.Add(list);
			}
		}
		/// <summary>
		/// Same data rows as the binary path, but the parameters come as English and Chinese
		/// labelled text lines with no peak settings.
		/// </summary>
		public void experiment_data_to_export_data(ref System.Collections.Generic.List<System.Collections.Generic.List<float>> data, ref System.Collections.Generic.List<one_line_in_export> para)
		{
			this.data_struct_to_list_data(ref data);
			this.txt_parameter_to_list(ref para);
		}
		private void txt_parameter_to_list(ref System.Collections.Generic.List<one_line_in_export> para)
		{
			para.Add(new one_line_in_export("Cathodic Current(A)", "阴极电流(A)", this.m_para.CathodicCurrent.ToString()));
			para.Add(new one_line_in_export("Anodic Current(A)", "阳极电流(A)", this.m_para.AnodicCurrent.ToString()));
			para.Add(new one_line_in_export("Cathodic Timel(s)", "阴极时间(s)", this.m_para.CathodicTimel.ToString()));
			para.Add(new one_line_in_export("Anodic Timel(s)", "阳极时间(s)", this.m_para.AnodicTimel.ToString()));
			para.Add(new one_line_in_export("High Limit Potential(V)", "高限制电位(V)", this.m_para.HighLimitPotential.ToString()));
			para.Add(new one_line_in_export("Low Limit Potential(V)", "低限制电位(V)", this.m_para.LowLimitPotential.ToString()));
			// The polarity float is cast to an index into initialpolarity_list, as in cp_right_view.
			para.Add(new one_line_in_export("Initial Polarity", "初始极性", GlobalParameter.initialpolarity_list[(int)this.m_para.InitialPolarity]));
			para.Add(new one_line_in_export("Number of Segments", "阶跃次数", this.m_para.NumberOfSegments.ToString()));
			para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)", this.m_para.SampleInterval.ToString()));
			// Adds rows for WE2 only in four modes; off, or any other value, ends with just the
			// nine shared lines.
			switch ((int)this.m_para.WE2Mode)
			{
			case (int)ALLConfig.WE2_mode.scan:
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
				// WE2Sensitivity is stored as a float and used here as an index into
				// sensitivity_list.
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
				return;
			case (int)ALLConfig.WE2_mode.constant_potential:
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), this.m_para.WE2ConstantPotential.ToString()));
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
				return;
			case (int)ALLConfig.WE2_mode.different_scan:
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), this.m_para.WE2DifferencePotential.ToString()));
				return;
			case (int)ALLConfig.WE2_mode.open_circuit_potential:
				para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
				return;
			}
		}
		/// <summary>
		/// Expects bin_data laid out as 19 parameters, 5 peak values, then rows; with WE2 on and 10
		/// samples that is 24 + 30 = 54 floats. Rows are appended to data.
		/// </summary>
		public void load_bin(System.Collections.Generic.List<float> bin_data, ref CPParameter cp, ref System.Collections.Generic.List<CP_data_struct> data, ref PeakDefault peak_data)
		{
			this.m_bin_data = bin_data;
			this.list_to_bin_parameter(ref cp);
			this.list_to_data_proc(ref peak_data);
			// Uses the just-loaded cp, so the row width follows the WE2Mode read from the file
			// itself.
			this.bin_data_to_experiment_data(cp, ref data);
		}
		/// <summary>
		/// Continues from the cursor left by list_to_bin_parameter, reading positions 19 to 23.
		/// </summary>
		private void list_to_data_proc(ref PeakDefault peak_data)
		{
			peak_data.peak_mode = this.m_bin_data[this.m_bin_data_ip++];
			peak_data.is_repeort_peak_e = this.m_bin_data[this.m_bin_data_ip++];
			peak_data.is_repeort_halfpeak_e = this.m_bin_data[this.m_bin_data_ip++];
			peak_data.is_repeort_peak_i = this.m_bin_data[this.m_bin_data_ip++];
			peak_data.threshold = this.m_bin_data[this.m_bin_data_ip++];
		}
		private void list_to_bin_parameter(ref CPParameter para)
		{
			// Restarts the cursor so that a second load_bin on the same instance reads its list
			// from the beginning.
			this.m_bin_data_ip = 0;
			para.WE2Mode = this.m_bin_data[this.m_bin_data_ip++];
			para.WE2ConstantPotential = this.m_bin_data[this.m_bin_data_ip++];
			para.WE2DifferencePotential = this.m_bin_data[this.m_bin_data_ip++];
			para.WE2Sensitivity = this.m_bin_data[this.m_bin_data_ip++];
			para.SwapWE2WE1 = this.m_bin_data[this.m_bin_data_ip++];
			para.PotentialFilter = this.m_bin_data[this.m_bin_data_ip++];
			para.WE1ConvFilter = this.m_bin_data[this.m_bin_data_ip++];
			para.WE1SingleFilter = this.m_bin_data[this.m_bin_data_ip++];
			para.WE2ConvFilter = this.m_bin_data[this.m_bin_data_ip++];
			para.WE2SingleFilter = this.m_bin_data[this.m_bin_data_ip++];
			para.CathodicCurrent = this.m_bin_data[this.m_bin_data_ip++];
			para.AnodicCurrent = this.m_bin_data[this.m_bin_data_ip++];
			para.CathodicTimel = this.m_bin_data[this.m_bin_data_ip++];
			para.AnodicTimel = this.m_bin_data[this.m_bin_data_ip++];
			para.HighLimitPotential = this.m_bin_data[this.m_bin_data_ip++];
			para.LowLimitPotential = this.m_bin_data[this.m_bin_data_ip++];
			para.InitialPolarity = this.m_bin_data[this.m_bin_data_ip++];
			para.NumberOfSegments = this.m_bin_data[this.m_bin_data_ip++];
			para.SampleInterval = this.m_bin_data[this.m_bin_data_ip++];
		}
		/// <summary>
		/// Reads rows until the list runs out. Everything past position 23 must be a whole multiple
		/// of the row width, 2 or 3 floats.
		/// </summary>
		private void bin_data_to_experiment_data(CPParameter para, ref System.Collections.Generic.List<CP_data_struct> data)
		{
			while (this.m_bin_data_ip < this.m_bin_data.Count)
			{
				SECMGUI.CP_data_struct item = new SECMGUI.CP_data_struct();
				item.potential = this.m_bin_data[this.m_bin_data_ip++];
				item.current_1 = this.m_bin_data[this.m_bin_data_ip++];
				// Row width comes from the loaded WE2Mode; if this width and the stored rows
				// disagree, the row boundaries fall in the wrong place.
				if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
				{
					item.current_2 = this.m_bin_data[this.m_bin_data_ip++];
				}
				data.Add(item);
			}
		}
	}
}
