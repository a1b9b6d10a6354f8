/*
 * Shows a modal settings dialog for the IPAD technique and turns what the user enters into stored
 * state plus a parameter dictionary. The radio-button Click handlers switch which WE2 inputs
 * (textBox10, textBox11, comboBox1) are enabled, and those enabled states later decide which WE2
 * values button1_Click validates and which values it sends as non-zero. On OK, every WE1 field is
 * checked; if all pass, the form's raw text and control states are saved as an IPADDefault in
 * TechniqueData, and a name-to-float dictionary is passed to ExperimentParameter for a final
 * check. IPADForm_Load first applies fixed defaults and then, if a saved IPADDefault exists,
 * overwrites the controls from it, so reopening the dialog shows the last accepted settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI
{
	public partial class IPADForm : Form
	{
		/// <summary>
		/// Blocks until button1_Click or button2_Click calls Close, so the caller can read
		/// TechniqueData after this returns.
		/// </summary>
		public void showForm()
		{
			this.ShowDialog();
		}
		//----------------------IPAD
		private void radioButton0_Click(object sender, System.EventArgs e)
		{
			// "Off" disables all three WE2 inputs, so button1_Click neither validates them nor
			// sends their values.
			textBox10.Enabled = false;
			textBox11.Enabled = false;
			comboBox1.Enabled = false;
		}
		/// <summary>
		/// "Constant Potential" enables the constant-potential box and the WE2 sensitivity list.
		/// </summary>
		private void radioButton1_Click(object sender, System.EventArgs e)
		{
			textBox10.Enabled = true;
			textBox11.Enabled = false;
			comboBox1.Enabled = true;
		}
		/// <summary>
		/// "Scan" needs only the WE2 sensitivity list.
		/// </summary>
		private void radioButton2_Click(object sender, System.EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = false;
			comboBox1.Enabled = true;
		}
		/// <summary>
		/// "Difference Scan" enables the difference-potential box and the WE2 sensitivity list.
		/// </summary>
		private void radioButton3_Click(object sender, System.EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = true;
			comboBox1.Enabled = true;
		}
		/// <summary>
		/// "Open Circuit Potential" leaves every WE2 input disabled, the same as "Off".
		/// </summary>
		private void radioButton4_Click(object sender, System.EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = false;
			comboBox1.Enabled = false;
		}
		/// <summary>
		/// InitializeComponent creates the controls and wires the Click and Load handlers that the
		/// rest of this class depends on.
		/// </summary>
		public IPADForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			// A failed check blanks the offending box and clears this flag, but the checks keep
			// running, so a single press of OK blanks every bad field at once.
			bool showinfo = true;
			// Potential fields (even-numbered custom boxes 0 to 10) must lie in -10..10, and time
			// fields (odd-numbered 1 to 11) in 0..100. Once a check blanks a box, the remaining
			// checks for that box run on the empty text.
			if(!Validation.TryParseDouble(custom_textBox0.Text))
			{ 
				custom_textBox0.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(-10, custom_textBox0.Text))
			{
				custom_textBox0.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(10, custom_textBox0.Text))
			{
				custom_textBox0.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox1.Text))
			{ 
				custom_textBox1.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(0, custom_textBox1.Text))
			{
				custom_textBox1.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100, custom_textBox1.Text))
			{
				custom_textBox1.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox2.Text))
			{ 
				custom_textBox2.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(-10, custom_textBox2.Text))
			{
				custom_textBox2.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(10, custom_textBox2.Text))
			{
				custom_textBox2.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox3.Text))
			{ 
				custom_textBox3.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(0, custom_textBox3.Text))
			{
				custom_textBox3.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100, custom_textBox3.Text))
			{
				custom_textBox3.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox4.Text))
			{ 
				custom_textBox4.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(-10, custom_textBox4.Text))
			{
				custom_textBox4.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(10, custom_textBox4.Text))
			{
				custom_textBox4.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox5.Text))
			{ 
				custom_textBox5.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(0, custom_textBox5.Text))
			{
				custom_textBox5.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100, custom_textBox5.Text))
			{
				custom_textBox5.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox6.Text))
			{ 
				custom_textBox6.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(-10, custom_textBox6.Text))
			{
				custom_textBox6.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(10, custom_textBox6.Text))
			{
				custom_textBox6.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox7.Text))
			{ 
				custom_textBox7.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(0, custom_textBox7.Text))
			{
				custom_textBox7.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100, custom_textBox7.Text))
			{
				custom_textBox7.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox8.Text))
			{ 
				custom_textBox8.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(-10, custom_textBox8.Text))
			{
				custom_textBox8.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(10, custom_textBox8.Text))
			{
				custom_textBox8.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox9.Text))
			{ 
				custom_textBox9.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(0, custom_textBox9.Text))
			{
				custom_textBox9.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100, custom_textBox9.Text))
			{
				custom_textBox9.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox10.Text))
			{ 
				custom_textBox10.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(-10, custom_textBox10.Text))
			{
				custom_textBox10.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(10, custom_textBox10.Text))
			{
				custom_textBox10.Text = "";
				showinfo = false;
			}
			if(!Validation.TryParseDouble(custom_textBox11.Text))
			{ 
				custom_textBox11.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(0, custom_textBox11.Text))
			{
				custom_textBox11.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100, custom_textBox11.Text))
			{
				custom_textBox11.Text = "";
				showinfo = false;
			}
			// The cycle count is parsed as an integer, not a double, and must lie in 1..100000.
			if(!Validation.TryParseInt(custom_textBox12.Text))
			{ 
				custom_textBox12.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(1, custom_textBox12.Text))
			{
				custom_textBox12.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100000, custom_textBox12.Text))
			{
				custom_textBox12.Text = "";
				showinfo = false;
			}
			// The quiet time may be fractional, but its lower bound is 1, not 0 as for the other
			// times.
			if(!Validation.TryParseDouble(custom_textBox13.Text))
			{ 
				custom_textBox13.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeLow(1, custom_textBox13.Text))
			{
				custom_textBox13.Text = "";
				showinfo = false;
			}
			if(!Validation.InRangeUpper(100000, custom_textBox13.Text))
			{
				custom_textBox13.Text = "";
				showinfo = false;
			}
			// The constant potential is checked only while its box is enabled, which means only in
			// "Constant Potential" mode, so text left in a disabled box cannot block OK.
			if(textBox10.Enabled)
			{
				if(!Validation.TryParseDouble(textBox10.Text))
				{ 
					textBox10.Text = "";
					showinfo = false;
				}
				if(!Validation.InRangeLow(-10, textBox10.Text))
				{
					textBox10.Text = "";
					showinfo = false;
				}
				if(!Validation.InRangeUpper(10, textBox10.Text))
				{
					textBox10.Text = "";
					showinfo = false;
				}
			}
			// The difference potential has a narrower range, -1..1, and is checked only in
			// "Difference Scan" mode.
			if(textBox11.Enabled)
			{
				if(!Validation.TryParseDouble(textBox11.Text))
				{ 
					textBox11.Text = "";
					showinfo = false;
				}
				if(!Validation.InRangeLow(-1, textBox11.Text))
				{
					textBox11.Text = "";
					showinfo = false;
				}
				if(!Validation.InRangeUpper(1, textBox11.Text))
				{
					textBox11.Text = "";
					showinfo = false;
				}
			}
			if(showinfo)
			{
				// The snapshot keeps raw strings, enabled flags, check states and list indices,
				// exactly what IPADForm_Load reads back into the controls.
				IPADDefault f = new IPADDefault();
				f.setInitialpotential(custom_textBox0.Text); 
                f.setInitialpotentialholdtime(custom_textBox1.Text); 
                f.setPeakpotential(custom_textBox2.Text); 
                f.setForwardscantime(custom_textBox3.Text); 
                f.setReturnpotential(custom_textBox4.Text); 
                f.setReversescantime(custom_textBox5.Text); 
                f.setHoldpotential(custom_textBox6.Text); 
                f.setHoldpotentialholdtime(custom_textBox7.Text); 
                f.setOxidationpotential(custom_textBox8.Text); 
                f.setOxidationtime(custom_textBox9.Text); 
                f.setReductionpotential(custom_textBox10.Text); 
                f.setReductiontime(custom_textBox11.Text); 
                f.setNumberofcycles(custom_textBox12.Text); 
                f.setQuiettime(custom_textBox13.Text); 
                f.setSensitivity(custom_comboBox14.Text); 
				
				f.setTextBox10Text(textBox10.Text);
				f.setTextBox10Enabled(textBox10.Enabled);
				
				f.setTextBox11Text(textBox11.Text);
				f.setTextBox11Enabled(textBox11.Enabled);
				
				f.setComboBox1Text(comboBox1.Text);
				f.setComboBox1Enabled(comboBox1.Enabled);
				
				f.setRadioButton0Checked(radioButton0.Checked);
				f.setRadioButton1Checked(radioButton1.Checked);
				f.setRadioButton2Checked(radioButton2.Checked);
				f.setRadioButton3Checked(radioButton3.Checked);
				f.setRadioButton4Checked(radioButton4.Checked);
				
				f.setCheckBox1Checked(checkBox1.Checked);
				
				f.setListBox1SelectedIndex(listBox1.SelectedIndex);
				f.setListBox2SelectedIndex(listBox2.SelectedIndex);
				f.setListBox3SelectedIndex(listBox3.SelectedIndex);
				f.setListBox4SelectedIndex(listBox4.SelectedIndex);
				f.setListBox5SelectedIndex(listBox5.SelectedIndex);

				
				// These are set before checkParameter runs, so they stay set even when that check
				// reports an error and the dialog remains open.
				TechniqueData.setTechName("IPAD");
				TechniqueData.setIPADDefault(f);
                TechniqueData.setReady(true);
                
				// Dictionary.Add throws on a duplicate key, so each key below must appear only
				// once.
				Dictionary<string, float> dictionary = new Dictionary<string , float>();
	            dictionary.Add("TechCode", 4004);
	            
				// Each filter value is the list position, e.g. "Auto" is 0 and "None" is 1; -1
				// would mean no item is selected.
				float PotentialFilter = (float)listBox1.SelectedIndex;
				float WE1ConvFilter = (float)listBox2.SelectedIndex;
				float WE1SignalFilter = (float)listBox3.SelectedIndex;
				float WE2ConvFilter = (float)listBox4.SelectedIndex;
				float WE2SignalFilter = (float)listBox5.SelectedIndex;
				// Stays -1 only if no button is checked. Otherwise it takes the index of the
				// checked button, e.g. "Difference Scan" (radioButton3) gives 3.
				float RadioButtons = -1;
				if(radioButton0.Checked)
					RadioButtons = 0;
				if(radioButton1.Checked)
					RadioButtons = 1;
				if(radioButton2.Checked)
					RadioButtons = 2;
				if(radioButton3.Checked)
					RadioButtons = 3;
				if(radioButton4.Checked)
					RadioButtons = 4;
				// A disabled input contributes 0 whatever its text, and parsing happens only for
				// enabled boxes, which passed validation above.
				float ConstantPotential = 0;
				if(textBox10.Enabled) ConstantPotential = float.Parse(textBox10.Text);
				float DifferencePotential = 0;
				if(textBox11.Enabled) DifferencePotential = float.Parse(textBox11.Text);
				float WE2Sensitivity = 0;
				// Sensitivity is sent as an index into the item list, not as text. The blank item
				// is 0, "100mA" is 1 and "1pA" is 12, so the load default of index 3 sends "1mA"
				// as 3.
				if(comboBox1.Enabled) WE2Sensitivity = (float)comboBox1.SelectedIndex;
				float SwapWE1WE2 = 0;
				if(checkBox1.Checked) SwapWE1WE2 = 1;
				
				
				// These GlobalParameter values are copied into the dictionary alongside this
				// form's own values.
				dictionary.Add("ParaNumber", GlobalParameter.ParaNumber);
                dictionary.Add("UseDummyResistor", GlobalParameter.UseDummyResistor);
                dictionary.Add("IRparameter", GlobalParameter.IRparameter);
                
                dictionary.Add("PotentialFilter", PotentialFilter);
                dictionary.Add("WE1ConvFilter", WE1ConvFilter);
				dictionary.Add("WE1SignalFilter", WE1SignalFilter);
				dictionary.Add("WE2ConvFilter", WE2ConvFilter);
				dictionary.Add("WE2SignalFilter", WE2SignalFilter);
				dictionary.Add("RadioButtons", RadioButtons);
				dictionary.Add("ConstantPotential", ConstantPotential);
				dictionary.Add("DifferencePotential", DifferencePotential);
				dictionary.Add("WE2Sensitivity", WE2Sensitivity);
				dictionary.Add("SwapWE1WE2", SwapWE1WE2);
				
				// Keys reuse the label captions. Each text here passed TryParseDouble (or
				// TryParseInt) because showinfo is still true.
				float setInitialpotential = float.Parse(custom_textBox0.Text); 
                dictionary.Add("Initial Potential(V)", setInitialpotential); 
                float setInitialpotentialholdtime = float.Parse(custom_textBox1.Text);
                dictionary.Add("Initial Potential Hold Time(s)", setInitialpotentialholdtime); 
                float setPeakpotential = float.Parse(custom_textBox2.Text);
                dictionary.Add("Peak Potential(V)", setPeakpotential); 
                float setForwardscantime = float.Parse(custom_textBox3.Text);
                dictionary.Add("Forward Scan Time(s)", setForwardscantime); 
                float setReturnpotential = float.Parse(custom_textBox4.Text);
                dictionary.Add("Return Potential(V)", setReturnpotential); 
                float setReversescantime = float.Parse(custom_textBox5.Text);
                dictionary.Add("Reverse Scan Time(s)", setReversescantime); 
                float setHoldpotential = float.Parse(custom_textBox6.Text);
                dictionary.Add("Hold Potential(V)", setHoldpotential); 
                float setHoldpotentialholdtime = float.Parse(custom_textBox7.Text);
                dictionary.Add("Hold Potential Hold Time(s)", setHoldpotentialholdtime); 
                float setOxidationpotential = float.Parse(custom_textBox8.Text);
                dictionary.Add("Oxidation Potential(V)", setOxidationpotential); 
                float setOxidationtime = float.Parse(custom_textBox9.Text);
                dictionary.Add("Oxidation Time(s)", setOxidationtime); 
                float setReductionpotential = float.Parse(custom_textBox10.Text);
                dictionary.Add("Reduction Potential(V)", setReductionpotential); 
                float setReductiontime = float.Parse(custom_textBox11.Text);
                dictionary.Add("Reduction Time(s)", setReductiontime); 
                // The integer cycle count is sent as a float, e.g. "3" becomes 3f.
                float setNumberofcycles = float.Parse(custom_textBox12.Text);
                dictionary.Add("Number of Cycles", setNumberofcycles); 
                float setQuiettime = float.Parse(custom_textBox13.Text);
                dictionary.Add("Quiet Time(s)", setQuiettime); 
                // The WE1 sensitivity uses the same index mapping as WE2Sensitivity.
                float setSensitivity = custom_comboBox14.SelectedIndex;
                dictionary.Add("Sensitivity", setSensitivity); 
                
                // checkParameter returns 0 for success. Any other code n is shown as
                // errorlist[n-1], so code 2 shows errorlist[1], and the early return keeps the
                // dialog open for correction.
                ExperimentParameter.setDictionary(dictionary);
		        int errcode = ExperimentParameter.checkParameter();
		        if(errcode != 0)
				{
					MessageBox.Show(GlobalParameter.errorlist[errcode-1].errorinfo);
					return;
				}
                // Closing ends the ShowDialog call in showForm.
                this.Close();
			}
			else
				MessageBox.Show("some parameters are out of range, and have been cleared");
		}
		void button2_Click(object sender, EventArgs e)
		{
			// Cancel closes without writing anything to TechniqueData, so the previously saved
			// settings are kept.
			this.Close();
		}
		void IPADForm_Load(object sender, EventArgs e)
		{
			// Fixed defaults are applied first: index 3 selects "1mA" in both sensitivity lists,
			// and index 0 selects "Auto" in every filter list. The saved snapshot below overrides
			// them when one exists.
			comboBox1.SelectedIndex = 3;
			custom_comboBox14.SelectedIndex = 3;
			listBox1.SelectedIndex = 0;
			listBox2.SelectedIndex = 0;
			listBox3.SelectedIndex = 0;
			listBox4.SelectedIndex = 0;
			listBox5.SelectedIndex = 0;
			// A null snapshot means OK has never succeeded, so the designer and default values
			// above stay.
			if(TechniqueData.getIPADDefault() != null)
        	{
        		custom_textBox0.Text = TechniqueData.getIPADDefault().getInitialpotential();
                custom_textBox1.Text = TechniqueData.getIPADDefault().getInitialpotentialholdtime();
                custom_textBox2.Text = TechniqueData.getIPADDefault().getPeakpotential();
                custom_textBox3.Text = TechniqueData.getIPADDefault().getForwardscantime();
                custom_textBox4.Text = TechniqueData.getIPADDefault().getReturnpotential();
                custom_textBox5.Text = TechniqueData.getIPADDefault().getReversescantime();
                custom_textBox6.Text = TechniqueData.getIPADDefault().getHoldpotential();
                custom_textBox7.Text = TechniqueData.getIPADDefault().getHoldpotentialholdtime();
                custom_textBox8.Text = TechniqueData.getIPADDefault().getOxidationpotential();
                custom_textBox9.Text = TechniqueData.getIPADDefault().getOxidationtime();
                custom_textBox10.Text = TechniqueData.getIPADDefault().getReductionpotential();
                custom_textBox11.Text = TechniqueData.getIPADDefault().getReductiontime();
                custom_textBox12.Text = TechniqueData.getIPADDefault().getNumberofcycles();
                custom_textBox13.Text = TechniqueData.getIPADDefault().getQuiettime();
                // The sensitivity is restored by the saved item text rather than by index.
                custom_comboBox14.Text = TechniqueData.getIPADDefault().getSensitivity();
                
				textBox10.Text = TechniqueData.getIPADDefault().getTextBox10Text();
				// Enabled states are restored directly because setting Checked below does not
				// raise the Click handlers that normally set them.
				textBox10.Enabled = TechniqueData.getIPADDefault().getTextBox10Enabled();
				textBox11.Text = TechniqueData.getIPADDefault().getTextBox11Text();
				textBox11.Enabled = TechniqueData.getIPADDefault().getTextBox11Enabled();
				comboBox1.Text = TechniqueData.getIPADDefault().getComboBox1Text();
				comboBox1.Enabled = TechniqueData.getIPADDefault().getComboBox1Enabled();

				// Setting one button's Checked to true clears its siblings in groupBox2, and
				// assigning false afterwards does not undo that, so the saved checked button wins.
				radioButton0.Checked = TechniqueData.getIPADDefault().getRadioButton0Checked();
				radioButton1.Checked = TechniqueData.getIPADDefault().getRadioButton1Checked();
				radioButton2.Checked = TechniqueData.getIPADDefault().getRadioButton2Checked();
				radioButton3.Checked = TechniqueData.getIPADDefault().getRadioButton3Checked();
				radioButton4.Checked = TechniqueData.getIPADDefault().getRadioButton4Checked();

				checkBox1.Checked = TechniqueData.getIPADDefault().getCheckBox1Checked();
				
				// Indices are restored from the snapshot, replacing the "Auto" defaults set at the
				// top of this method.
				listBox1.SelectedIndex = TechniqueData.getIPADDefault().getListBox1SelectedIndex();
				listBox2.SelectedIndex = TechniqueData.getIPADDefault().getListBox2SelectedIndex();
				listBox3.SelectedIndex = TechniqueData.getIPADDefault().getListBox3SelectedIndex();
				listBox4.SelectedIndex = TechniqueData.getIPADDefault().getListBox4SelectedIndex();
				listBox5.SelectedIndex = TechniqueData.getIPADDefault().getListBox5SelectedIndex();
        	}
		}
	}
}
