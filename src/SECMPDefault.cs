/*
 * Keeps the same seventeen control-named fields as the other default holders, plus the nine
 * settings from Motorselection to Backtoinitialposition, with no probe, pulse or current settings.
 * Each setter is a bare assignment and each getter a bare return, so a value goes out exactly as
 * it came in, and no call depends on another having happened first. With no constructor or
 * initializers, strings read null, flags false and indices 0 until set.
 */
using System.Windows.Forms;

//
// Format of SECMP Experiment default file
//
namespace SECMGUI
{
	public class SECMPDefault
	{
		private string TextBox10Text;
		/// <summary>
		/// TextBox10Enabled neither clears nor guards TextBox10Text: with the flag false, the text
		/// is still stored and returned.
		/// </summary>
		private bool TextBox10Enabled;
		private string TextBox11Text;
		private bool TextBox11Enabled;
		private string ComboBox1Text;
		private bool ComboBox1Enabled;
		/// <summary>
		/// The radio flags are independent. Setting two of them true is accepted, and clearing all
		/// five leaves each one reading false.
		/// </summary>
		private bool RadioButton0Checked;
		private bool RadioButton1Checked;
		private bool RadioButton2Checked;
		private bool RadioButton3Checked;
		private bool RadioButton4Checked;
		private bool CheckBox1Checked;
		/// <summary>
		/// An index of 0 is both the default and the first entry, so never-set and set-to-0 look
		/// the same. Any int, such as -1 or 99, is kept without a range check.
		/// </summary>
		private int  ListBox1SelectedIndex;
		private int ListBox2SelectedIndex;
		private int ListBox3SelectedIndex;
		private int ListBox4SelectedIndex;
		private int ListBox5SelectedIndex;
		/// <summary>
		/// The settings from here down are strings, except the last flag. No number is parsed, so
		/// "100" and "fast" are stored alike.
		/// </summary>
		private string Motorselection;
		private string Longtraveldirection;
		private string Xdistance;
		private string Ydistance;
		private string Motospeed;
		private string Distanceincrement;
		private string Incrementinterval;
		private string Quiettime;
		private bool Backtoinitialposition;

		/// <summary>
		/// Assigning null is allowed and makes getTextBox10Text return null until a later call
		/// replaces it.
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
		/// <summary>
		/// Each call replaces the previous value: setMotorselection("1") followed by
		/// setMotorselection("2") leaves getMotorselection returning "2".
		/// </summary>
		public void setMotorselection(string aMotorselection) {
			Motorselection = aMotorselection;
		}
		public string getMotorselection() {
			return Motorselection;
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
		/// Ydistance is set apart from Xdistance, so updating one axis leaves the other axis's last
		/// value in place.
		/// </summary>
		public void setYdistance(string aYdistance) {
			Ydistance = aYdistance;
		}
		public string getYdistance() {
			return Ydistance;
		}
		public void setMotospeed(string aMotospeed) {
			Motospeed = aMotospeed;
		}
		public string getMotospeed() {
			return Motospeed;
		}
		public void setDistanceincrement(string aDistanceincrement) {
			Distanceincrement = aDistanceincrement;
		}
		public string getDistanceincrement() {
			return Distanceincrement;
		}
		/// <summary>
		/// Incrementinterval and Distanceincrement are unrelated fields here. Neither is checked
		/// against the other or against Xdistance and Ydistance.
		/// </summary>
		public void setIncrementinterval(string aIncrementinterval) {
			Incrementinterval = aIncrementinterval;
		}
		public string getIncrementinterval() {
			return Incrementinterval;
		}
		public void setQuiettime(string aQuiettime) {
			Quiettime = aQuiettime;
		}
		public string getQuiettime() {
			return Quiettime;
		}
		/// <summary>
		/// Stored as a bool, so an instance whose setter was never called reports false.
		/// </summary>
		public void setBacktoinitialposition(bool aBacktoinitialposition) {
			Backtoinitialposition = aBacktoinitialposition;
		}
		public bool getBacktoinitialposition() {
			return Backtoinitialposition;
		}
	}
}
