/*
 * Holds a set of experiment settings as private fields, each behind a set/get pair. These include
 * the numbered Probepotential/Holdtime pairs and both Motorselection and Motorselection1. Every
 * method is a single assignment or return, so values are neither validated nor converted, and
 * calls may come in any order. Fields start at null, false or 0 because there are no initializers
 * and no constructor. The seventeen control-named fields repeat those of the other default
 * holders.
 */
using System.Windows.Forms;

//
// Format of SPC Experiment default file
//
namespace SECMGUI
{
	public class SPCDefault
	{
		/// <summary>
		/// Motorselection and Motorselection1 are separate fields with separate accessors; setting
		/// one never changes the other.
		/// </summary>
		private string Motorselection;
		/// <summary>
		/// The 1 and 2 pairs are independent: setting Probepotential1 leaves Probepotential2 and
		/// both hold times untouched, and no order between the pairs is enforced.
		/// </summary>
		private string Probepotential1;
		private string Holdtime1;
		private string Probepotential2;
		private string Holdtime2;
		/// <summary>
		/// Like the other settings, Sensitivity is plain text, so "1e-6" is returned as the same
		/// string rather than as a number.
		/// </summary>
		private string Sensitivity;
		private string Motorselection1;
		private string Longtraveldirection;
		private string Xdistance;
		private string Ydistance;
		private string Distanceincrement;
		private string Quiettime;
		private bool Backtoinitialposition;

		/// <summary>
		/// Text and Enabled values are stored apart, so a text box marked disabled still keeps
		/// whatever text was last set for it.
		/// </summary>
		private string TextBox10Text;
		private bool TextBox10Enabled;
		private string TextBox11Text;
		private bool TextBox11Enabled;
		private string ComboBox1Text;
		private bool ComboBox1Enabled;
		/// <summary>
		/// Nothing ties the five radio flags together: all of them may be true, or none, and each
		/// reads back as set.
		/// </summary>
		private bool RadioButton0Checked;
		private bool RadioButton1Checked;
		private bool RadioButton2Checked;
		private bool RadioButton3Checked;
		private bool RadioButton4Checked;
		private bool CheckBox1Checked;
		/// <summary>
		/// Because 0 is both the int default and a first-item index, reading 0 does not show
		/// whether the index was ever set. Out-of-range values are kept as given.
		/// </summary>
		private int  ListBox1SelectedIndex;
		private int ListBox2SelectedIndex;
		private int ListBox3SelectedIndex;
		private int ListBox4SelectedIndex;
		private int ListBox5SelectedIndex;

		/// <summary>
		/// Null is accepted and stored as is; the getter then returns null rather than substituting
		/// an empty string.
		/// </summary>
		public void setTextBox10Text(string aTextBox10Text) {
			TextBox10Text = aTextBox10Text;
		}
		public string getTextBox10Text() {
			return TextBox10Text;
		}
		public void setTextBox10Enabled(bool aTextBox10Enabled) {
			TextBox10Enabled = aTextBox10Enabled;
		}
		public bool getTextBox10Enabled() {
			return TextBox10Enabled;
		}
		public void setTextBox11Text(string aTextBox11Text) {
			TextBox11Text = aTextBox11Text;
		}
		public string getTextBox11Text() {
			return TextBox11Text;
		}
		public void setTextBox11Enabled(bool aTextBox11Enabled) {
			TextBox11Enabled = aTextBox11Enabled;
		}
		public bool getTextBox11Enabled() {
			return TextBox11Enabled;
		}
		public void setComboBox1Text(string aComboBox1Text) {
			ComboBox1Text = aComboBox1Text;
		}
		public string getComboBox1Text() {
			return ComboBox1Text;
		}
		public void setComboBox1Enabled(bool aComboBox1Enabled) {
			ComboBox1Enabled = aComboBox1Enabled;
		}
		public bool getComboBox1Enabled() {
			return ComboBox1Enabled;
		}
		public void setRadioButton0Checked(bool aRadioButton0Checked) {
			RadioButton0Checked = aRadioButton0Checked;
		}
		public bool getRadioButton0Checked() {
			return RadioButton0Checked;
		}
		public void setRadioButton1Checked(bool aRadioButton1Checked) {
			RadioButton1Checked = aRadioButton1Checked;
		}
		public bool getRadioButton1Checked() {
			return RadioButton1Checked;
		}
		public void setRadioButton2Checked(bool aRadioButton2Checked) {
			RadioButton2Checked = aRadioButton2Checked;
		}
		public bool getRadioButton2Checked() {
			return RadioButton2Checked;
		}
		public void setRadioButton3Checked(bool aRadioButton3Checked) {
			RadioButton3Checked = aRadioButton3Checked;
		}
		public bool getRadioButton3Checked() {
			return RadioButton3Checked;
		}
		public void setRadioButton4Checked(bool aRadioButton4Checked) {
			RadioButton4Checked = aRadioButton4Checked;
		}
		public bool getRadioButton4Checked() {
			return RadioButton4Checked;
		}
		public void setCheckBox1Checked(bool aCheckBox1Checked) {
			CheckBox1Checked = aCheckBox1Checked;
		}
		public bool getCheckBox1Checked() {
			return CheckBox1Checked;
		}
		public void setListBox1SelectedIndex(int aListBox1SelectedIndex) {
			ListBox1SelectedIndex = aListBox1SelectedIndex;
		}
		public int getListBox1SelectedIndex() {
			return ListBox1SelectedIndex;
		}
		public void setListBox2SelectedIndex(int aListBox2SelectedIndex) {
			ListBox2SelectedIndex = aListBox2SelectedIndex;
		}
		public int getListBox2SelectedIndex() {
			return ListBox2SelectedIndex;
		}
		public void setListBox3SelectedIndex(int aListBox3SelectedIndex) {
			ListBox3SelectedIndex = aListBox3SelectedIndex;
		}
		public int getListBox3SelectedIndex() {
			return ListBox3SelectedIndex;
		}
		public void setListBox4SelectedIndex(int aListBox4SelectedIndex) {
			ListBox4SelectedIndex = aListBox4SelectedIndex;
		}
		public int getListBox4SelectedIndex() {
			return ListBox4SelectedIndex;
		}
		public void setListBox5SelectedIndex(int aListBox5SelectedIndex) {
			ListBox5SelectedIndex = aListBox5SelectedIndex;
		}
		public int getListBox5SelectedIndex() {
			return ListBox5SelectedIndex;
		}
		public void setMotorselection(string aMotorselection) {
			Motorselection = aMotorselection;
		}
		public string getMotorselection() {
			return Motorselection;
		}
		/// <summary>
		/// A second call replaces the first: setProbepotential1("0.2") followed by
		/// setProbepotential1("0.3") leaves getProbepotential1 returning "0.3".
		/// </summary>
		public void setProbepotential1(string aProbepotential1) {
			Probepotential1 = aProbepotential1;
		}
		public string getProbepotential1() {
			return Probepotential1;
		}
		public void setHoldtime1(string aHoldtime1) {
			Holdtime1 = aHoldtime1;
		}
		public string getHoldtime1() {
			return Holdtime1;
		}
		public void setProbepotential2(string aProbepotential2) {
			Probepotential2 = aProbepotential2;
		}
		public string getProbepotential2() {
			return Probepotential2;
		}
		public void setHoldtime2(string aHoldtime2) {
			Holdtime2 = aHoldtime2;
		}
		public string getHoldtime2() {
			return Holdtime2;
		}
		public void setSensitivity(string aSensitivity) {
			Sensitivity = aSensitivity;
		}
		public string getSensitivity() {
			return Sensitivity;
		}
		public void setMotorselection1(string aMotorselection1) {
			Motorselection1 = aMotorselection1;
		}
		public string getMotorselection1() {
			return Motorselection1;
		}
		public void setLongtraveldirection(string aLongtraveldirection) {
			Longtraveldirection = aLongtraveldirection;
		}
		public string getLongtraveldirection() {
			return Longtraveldirection;
		}
		public void setXdistance(string aXdistance) {
			Xdistance = aXdistance;
		}
		public string getXdistance() {
			return Xdistance;
		}
		/// <summary>
		/// Setting Ydistance leaves Xdistance as it was; the two axes are stored independently.
		/// </summary>
		public void setYdistance(string aYdistance) {
			Ydistance = aYdistance;
		}
		public string getYdistance() {
			return Ydistance;
		}
		/// <summary>
		/// Distanceincrement is not checked against Xdistance or Ydistance, so an increment larger
		/// than either distance is stored without complaint.
		/// </summary>
		public void setDistanceincrement(string aDistanceincrement) {
			Distanceincrement = aDistanceincrement;
		}
		public string getDistanceincrement() {
			return Distanceincrement;
		}
		public void setQuiettime(string aQuiettime) {
			Quiettime = aQuiettime;
		}
		public string getQuiettime() {
			return Quiettime;
		}
		/// <summary>
		/// Backed by a bool, so this reads false on an instance that never had it set.
		/// </summary>
		public void setBacktoinitialposition(bool aBacktoinitialposition) {
			Backtoinitialposition = aBacktoinitialposition;
		}
		public bool getBacktoinitialposition() {
			return Backtoinitialposition;
		}
	}
}
