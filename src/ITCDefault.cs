/*
 * Stores one snapshot of the ITC parameter form. It holds just initial potential, run time, sample
 * interval, quiet time and sensitivity as strings, alongside the shared control-state fields for
 * TextBox10, TextBox11, ComboBox1, RadioButton0–4, CheckBox1 and ListBox1–5. Each setter
 * overwrites one field with its argument, and the matching getter returns it without conversion or
 * checks.
 */
using System.Windows.Forms;

namespace SECMGUI
{
	public class ITCDefault
	{
		/// <summary>
		/// These five parameter fields hold text as typed. Nothing here confirms they are numeric
		/// or that the sample interval fits within the run time.
		/// </summary>
		string Initialpotential;
		string Runtime;
		string Sampleinterval;
		string Quiettime;
		string Sensitivity;
		/// <summary>
		/// Text and enabled flag are independent per control, so both setters must be called to
		/// capture a control fully.
		/// </summary>
		string TextBox10Text;
		bool TextBox10Enabled;
		string TextBox11Text;
		bool TextBox11Enabled;
		string ComboBox1Text;
		bool ComboBox1Enabled;
		/// <summary>
		/// The radio flags are plain booleans. Any number may be true together, because this class
		/// never clears one when another is set.
		/// </summary>
		bool RadioButton0Checked;
		bool RadioButton1Checked;
		bool RadioButton2Checked;
		bool RadioButton3Checked;
		bool RadioButton4Checked;
		bool CheckBox1Checked;
		/// <summary>
		/// Indexes start at 0, the first entry, not -1, and any integer is accepted, negative or
		/// past the end alike.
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
		/// Returns the last stored string, or null if it was never set.
		/// </summary>
		public string getInitialpotential()
		{
			return Initialpotential;
		}

		public void setRuntime(string aRuntime)
		{
			Runtime = aRuntime;
		}

		public string getRuntime()
		{
			return Runtime;
		}

		public void setSampleinterval(string aSampleinterval)
		{
			Sampleinterval = aSampleinterval;
		}

		public string getSampleinterval()
		{
			return Sampleinterval;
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
		/// With an empty constructor, a new instance has null strings, false flags and zero
		/// indexes.
		/// </summary>
		public ITCDefault()
		{
		}
	}
}
