/*
 * Holds one snapshot of a parameter form for the DPA setup: the technique's values as strings,
 * plus the text, enabled flag, checked state and selected index of controls named TextBox10,
 * TextBox11, ComboBox1, RadioButton0–4, CheckBox1 and ListBox1–5. Every field has a setter that
 * stores its argument as given and a getter that returns it. There is no validation, conversion or
 * link between fields. Data enters only through the setters and leaves only through the getters,
 * and the object holds no reference to any control, so it reflects the form only as of the last
 * set calls.
 */
using System.Windows.Forms;

namespace SECMGUI
{
	public class DPADefault
	{
		/// <summary>
		/// The parameter fields from here through Sensitivity hold raw text, not numbers. Nothing
		/// in this class parses, trims or range-checks them, so a malformed entry is stored as is
		/// and only fails where some caller converts it.
		/// </summary>
		string Initialpotential;
		string Cleaningpotential;
		string Cleaningtime;
		string Firstpulsepotential;
		string Firstpulsewidth;
		string Secondpulsepotential;
		string Secondpulsewidth;
		/// <summary>
		/// The cycle count is also kept as text, so a value such as "3" stays a string and any
		/// integer conversion is left to the reader.
		/// </summary>
		string Numberofcycles;
		string Quiettime;
		string Sensitivity;
		/// <summary>
		/// TextBox10, TextBox11 and ComboBox1 each pair a text with an enabled flag. The two are
		/// stored independently, so a disabled control can still carry text, and updating one
		/// without the other leaves them out of step.
		/// </summary>
		string TextBox10Text;
		bool TextBox10Enabled;
		string TextBox11Text;
		bool TextBox11Enabled;
		string ComboBox1Text;
		bool ComboBox1Enabled;
		/// <summary>
		/// The five radio flags are separate booleans. Nothing here keeps exactly one of them true:
		/// setting RadioButton2Checked to true does not clear RadioButton0Checked, so a caller that
		/// needs group behaviour must clear the others itself.
		/// </summary>
		bool RadioButton0Checked;
		bool RadioButton1Checked;
		bool RadioButton2Checked;
		bool RadioButton3Checked;
		bool RadioButton4Checked;
		bool CheckBox1Checked;
		/// <summary>
		/// Selected indexes start at 0, not -1. Applied unchanged to a list box, a fresh value
		/// therefore reads as the first item rather than as no selection, and no index is checked
		/// against any list length.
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

		/// <summary>
		/// Returns the string last passed to the setter, or null if the setter was never called.
		/// </summary>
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

		/// <summary>
		/// Accepts null or empty text without complaint, and each call overwrites the previous
		/// value.
		/// </summary>
		public void setInitialpotential(string aInitialpotential)
		{
			Initialpotential = aInitialpotential;
		}

		public string getInitialpotential()
		{
			return Initialpotential;
		}

		public void setCleaningpotential(string aCleaningpotential)
		{
			Cleaningpotential = aCleaningpotential;
		}

		public string getCleaningpotential()
		{
			return Cleaningpotential;
		}

		public void setCleaningtime(string aCleaningtime)
		{
			Cleaningtime = aCleaningtime;
		}

		public string getCleaningtime()
		{
			return Cleaningtime;
		}

		public void setFirstpulsepotential(string aFirstpulsepotential)
		{
			Firstpulsepotential = aFirstpulsepotential;
		}

		public string getFirstpulsepotential()
		{
			return Firstpulsepotential;
		}

		public void setFirstpulsewidth(string aFirstpulsewidth)
		{
			Firstpulsewidth = aFirstpulsewidth;
		}

		public string getFirstpulsewidth()
		{
			return Firstpulsewidth;
		}

		public void setSecondpulsepotential(string aSecondpulsepotential)
		{
			Secondpulsepotential = aSecondpulsepotential;
		}

		public string getSecondpulsepotential()
		{
			return Secondpulsepotential;
		}

		public void setSecondpulsewidth(string aSecondpulsewidth)
		{
			Secondpulsewidth = aSecondpulsewidth;
		}

		public string getSecondpulsewidth()
		{
			return Secondpulsewidth;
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
		/// The constructor assigns nothing, so every field starts at its C# default: strings are
		/// null, flags are false and indexes are 0. Fill the snapshot through the setters before
		/// reading it back.
		/// </summary>
		public DPADefault()
		{
		}
	}
}
