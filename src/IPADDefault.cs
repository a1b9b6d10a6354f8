/*
 * Holds one snapshot of the IPAD parameter form. It keeps a longer chain of stepped values as
 * strings: an initial potential with its hold time, a peak potential reached over a forward scan
 * time, a return potential over a reverse scan time, a hold potential with its hold time, and
 * oxidation and reduction potentials with their times. It also holds cycle count, quiet time,
 * sensitivity and the shared control-state fields. Values pass in through setters and out through
 * getters untouched, and no field depends on another.
 */
using System.Windows.Forms;

namespace SECMGUI
{
	public class IPADDefault
	{
		/// <summary>
		/// Each parameter from here through Sensitivity is plain text. Conversion to numbers, and
		/// any handling of bad input, happens outside this class.
		/// </summary>
		string Initialpotential;
		/// <summary>
		/// Potentials and their times sit side by side but are not linked. Setting Peakpotential
		/// leaves Forwardscantime as it was, so a caller changing one stage should update both
		/// fields of that pair.
		/// </summary>
		string Initialpotentialholdtime;
		string Peakpotential;
		string Forwardscantime;
		string Returnpotential;
		string Reversescantime;
		string Holdpotential;
		string Holdpotentialholdtime;
		/// <summary>
		/// The oxidation and reduction pairs follow the same pattern. For example, calling
		/// setOxidationpotential("0.5") alone keeps whatever Oxidationtime held before, or null on
		/// a fresh instance.
		/// </summary>
		string Oxidationpotential;
		string Oxidationtime;
		string Reductionpotential;
		string Reductiontime;
		/// <summary>
		/// The cycle count is a string, so "2" and "two" are stored alike; only a later parse tells
		/// them apart.
		/// </summary>
		string Numberofcycles;
		string Quiettime;
		string Sensitivity;
		/// <summary>
		/// Each control's text and enabled flag are kept apart. A snapshot can record text for a
		/// control that was disabled, and both getters are needed to restore it faithfully.
		/// </summary>
		string TextBox10Text;
		bool TextBox10Enabled;
		string TextBox11Text;
		bool TextBox11Enabled;
		string ComboBox1Text;
		bool ComboBox1Enabled;
		/// <summary>
		/// The radio flags are stored one by one with no mutual exclusion. Turning
		/// RadioButton3Checked on does not turn the others off.
		/// </summary>
		bool RadioButton0Checked;
		bool RadioButton1Checked;
		bool RadioButton2Checked;
		bool RadioButton3Checked;
		bool RadioButton4Checked;
		bool CheckBox1Checked;
		/// <summary>
		/// All five indexes default to 0, meaning the first item rather than none, and none is
		/// checked against a list's length.
		/// </summary>
		int ListBox1SelectedIndex;
		int ListBox2SelectedIndex;
		int ListBox3SelectedIndex;
		int ListBox4SelectedIndex;
		int ListBox5SelectedIndex;

		// TextBox10
		public void setTextBox10Text(string aTextBox10Text)
		{
			TextBox10Text = aTextBox10Text;
		}

		public string getTextBox10Text()
		{
			return TextBox10Text;
		}

		public void setTextBox10Enabled(bool aTextBox10Enabled)
		{
			TextBox10Enabled = aTextBox10Enabled;
		}

		public bool getTextBox10Enabled()
		{
			return TextBox10Enabled;
		}

		// TextBox11
		public void setTextBox11Text(string aTextBox11Text)
		{
			TextBox11Text = aTextBox11Text;
		}

		public string getTextBox11Text()
		{
			return TextBox11Text;
		}

		public void setTextBox11Enabled(bool aTextBox11Enabled)
		{
			TextBox11Enabled = aTextBox11Enabled;
		}

		public bool getTextBox11Enabled()
		{
			return TextBox11Enabled;
		}

		// ComboBox1
		public void setComboBox1Text(string aComboBox1Text)
		{
			ComboBox1Text = aComboBox1Text;
		}

		public string getComboBox1Text()
		{
			return ComboBox1Text;
		}

		public void setComboBox1Enabled(bool aComboBox1Enabled)
		{
			ComboBox1Enabled = aComboBox1Enabled;
		}

		public bool getComboBox1Enabled()
		{
			return ComboBox1Enabled;
		}

		// RadioButton0
		public void setRadioButton0Checked(bool aRadioButton0Checked)
		{
			RadioButton0Checked = aRadioButton0Checked;
		}

		public bool getRadioButton0Checked()
		{
			return RadioButton0Checked;
		}

		// RadioButton1
		public void setRadioButton1Checked(bool aRadioButton1Checked)
		{
			RadioButton1Checked = aRadioButton1Checked;
		}

		public bool getRadioButton1Checked()
		{
			return RadioButton1Checked;
		}

		// RadioButton2
		public void setRadioButton2Checked(bool aRadioButton2Checked)
		{
			RadioButton2Checked = aRadioButton2Checked;
		}

		public bool getRadioButton2Checked()
		{
			return RadioButton2Checked;
		}

		// RadioButton3
		public void setRadioButton3Checked(bool aRadioButton3Checked)
		{
			RadioButton3Checked = aRadioButton3Checked;
		}

		public bool getRadioButton3Checked()
		{
			return RadioButton3Checked;
		}

		// RadioButton4
		public void setRadioButton4Checked(bool aRadioButton4Checked)
		{
			RadioButton4Checked = aRadioButton4Checked;
		}

		public bool getRadioButton4Checked()
		{
			return RadioButton4Checked;
		}

		// CheckBox1
		public void setCheckBox1Checked(bool aCheckBox1Checked)
		{
			CheckBox1Checked = aCheckBox1Checked;
		}

		public bool getCheckBox1Checked()
		{
			return CheckBox1Checked;
		}

		// ListBox1
		public void setListBox1SelectedIndex(int aListBox1SelectedIndex)
		{
			ListBox1SelectedIndex = aListBox1SelectedIndex;
		}

		public int getListBox1SelectedIndex()
		{
			return ListBox1SelectedIndex;
		}
		// ListBox2
		public void setListBox2SelectedIndex(int aListBox2SelectedIndex)
		{
			ListBox2SelectedIndex = aListBox2SelectedIndex;
		}

		public int getListBox2SelectedIndex()
		{
			return ListBox2SelectedIndex;
		}
		// ListBox3
		public void setListBox3SelectedIndex(int aListBox3SelectedIndex)
		{
			ListBox3SelectedIndex = aListBox3SelectedIndex;
		}

		public int getListBox3SelectedIndex()
		{
			return ListBox3SelectedIndex;
		}
		// ListBox4
		public void setListBox4SelectedIndex(int aListBox4SelectedIndex)
		{
			ListBox4SelectedIndex = aListBox4SelectedIndex;
		}

		public int getListBox4SelectedIndex()
		{
			return ListBox4SelectedIndex;
		}
		// ListBox5
		public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
		{
			ListBox5SelectedIndex = aListBox5SelectedIndex;
		}

		public int getListBox5SelectedIndex()
		{
			return ListBox5SelectedIndex;
		}

		public void setInitialpotential(string aInitialpotential)
		{
			Initialpotential = aInitialpotential;
		}

		/// <summary>
		/// Gives back the stored reference unchanged. A never-set field yields null, so callers
		/// that assign it into a control or parse it must allow for that.
		/// </summary>
		public string getInitialpotential()
		{
			return Initialpotential;
		}

		public void setInitialpotentialholdtime(string aInitialpotentialholdtime)
		{
			Initialpotentialholdtime = aInitialpotentialholdtime;
		}

		public string getInitialpotentialholdtime()
		{
			return Initialpotentialholdtime;
		}

		public void setPeakpotential(string aPeakpotential)
		{
			Peakpotential = aPeakpotential;
		}

		public string getPeakpotential()
		{
			return Peakpotential;
		}

		public void setForwardscantime(string aForwardscantime)
		{
			Forwardscantime = aForwardscantime;
		}

		public string getForwardscantime()
		{
			return Forwardscantime;
		}

		public void setReturnpotential(string aReturnpotential)
		{
			Returnpotential = aReturnpotential;
		}

		public string getReturnpotential()
		{
			return Returnpotential;
		}

		public void setReversescantime(string aReversescantime)
		{
			Reversescantime = aReversescantime;
		}

		public string getReversescantime()
		{
			return Reversescantime;
		}

		public void setHoldpotential(string aHoldpotential)
		{
			Holdpotential = aHoldpotential;
		}

		public string getHoldpotential()
		{
			return Holdpotential;
		}

		public void setHoldpotentialholdtime(string aHoldpotentialholdtime)
		{
			Holdpotentialholdtime = aHoldpotentialholdtime;
		}

		public string getHoldpotentialholdtime()
		{
			return Holdpotentialholdtime;
		}

		public void setOxidationpotential(string aOxidationpotential)
		{
			Oxidationpotential = aOxidationpotential;
		}

		public string getOxidationpotential()
		{
			return Oxidationpotential;
		}

		public void setOxidationtime(string aOxidationtime)
		{
			Oxidationtime = aOxidationtime;
		}

		public string getOxidationtime()
		{
			return Oxidationtime;
		}

		public void setReductionpotential(string aReductionpotential)
		{
			Reductionpotential = aReductionpotential;
		}

		public string getReductionpotential()
		{
			return Reductionpotential;
		}

		public void setReductiontime(string aReductiontime)
		{
			Reductiontime = aReductiontime;
		}

		public string getReductiontime()
		{
			return Reductiontime;
		}

		public void setNumberofcycles(string aNumberofcycles)
		{
			Numberofcycles = aNumberofcycles;
		}

		public string getNumberofcycles()
		{
			return Numberofcycles;
		}

		public void setQuiettime(string aQuiettime)
		{
			Quiettime = aQuiettime;
		}

		public string getQuiettime()
		{
			return Quiettime;
		}

		public void setSensitivity(string aSensitivity)
		{
			Sensitivity = aSensitivity;
		}

		public string getSensitivity()
		{
			return Sensitivity;
		}

		/// <summary>
		/// The constructor sets nothing: strings begin null, flags false and indexes 0 until the
		/// setters are called.
		/// </summary>
		public IPADDefault()
		{
		}
	}
}
