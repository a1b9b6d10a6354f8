/*
 * Stores a set of experiment settings in private fields, each exposed through a set/get pair that
 * assigns or returns the value with no checks. It differs from SECMADefault by four current and
 * z-limit strings in place of the stop-current fields; the pulse, motor, distance and
 * control-named fields match. It shares no base type or interface with the other holders, so an
 * instance of one cannot be passed where another is expected. Unset fields read as null, false or
 * 0.
 */
using System.Windows.Forms;

//
// Format of SECMCC Experiment default file
//
namespace SECMGUI
{
	public class SECMCCDefault
	{
		private string Probepotential;
		private string Sensitivity;
		/// <summary>
		/// The pulse fields below are kept whether this flag is true or false; the class never
		/// clears them when the flag is turned off.
		/// </summary>
		private bool Probepotentialpulseon;
		private string Pulsepotential;
		private string Pulsewidth;
		private string Delaytime;
		/// <summary>
		/// Constantcurrent and Currenttolerance are separate strings. Nothing here checks that the
		/// tolerance is smaller than the current or that either is a number, so "1e-9" and "abc"
		/// are both accepted.
		/// </summary>
		private string Constantcurrent;
		private string Currenttolerance;
		/// <summary>
		/// Likewise, Maxzincrement is not compared with Maxzdistance: an increment of "10" with a
		/// distance of "5" is stored without complaint.
		/// </summary>
		private string Maxzincrement;
		private string Maxzdistance;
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
		/// This control-named block matches SECMADefault field for field. A change made here but
		/// not there leaves the two holders with different shapes.
		/// </summary>
		private string TextBox10Text;
		private bool TextBox10Enabled;
		private string TextBox11Text;
		private bool TextBox11Enabled;
		private string ComboBox1Text;
		private bool ComboBox1Enabled;
		/// <summary>
		/// There is no mutual exclusion: any number of the five radio flags may be true at once,
		/// including none, and each is returned exactly as set.
		/// </summary>
		private bool RadioButton0Checked;
		private bool RadioButton1Checked;
		private bool RadioButton2Checked;
		private bool RadioButton3Checked;
		private bool RadioButton4Checked;
		private bool CheckBox1Checked;
		/// <summary>
		/// Zero is both the default and a valid first index, so getListBox1SelectedIndex cannot
		/// show whether the index was ever set.
		/// </summary>
		private int  ListBox1SelectedIndex;
		private int ListBox2SelectedIndex;
		private int ListBox3SelectedIndex;
		private int ListBox4SelectedIndex;
		private int ListBox5SelectedIndex;

		/// <summary>
		/// Setters here perform a plain assignment. Passing null stores null, and the getter then
		/// returns null rather than an empty string.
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
		public void setProbepotential(string aProbepotential) {
			Probepotential = aProbepotential;
		}
		public string getProbepotential() {
			return Probepotential;
		}
		public void setSensitivity(string aSensitivity) {
			Sensitivity = aSensitivity;
		}
		public string getSensitivity() {
			return Sensitivity;
		}
		public void setProbepotentialpulseon(bool aProbepotentialpulseon) {
			Probepotentialpulseon = aProbepotentialpulseon;
		}
		public bool getProbepotentialpulseon() {
			return Probepotentialpulseon;
		}
		public void setPulsepotential(string aPulsepotential) {
			Pulsepotential = aPulsepotential;
		}
		public string getPulsepotential() {
			return Pulsepotential;
		}
		public void setPulsewidth(string aPulsewidth) {
			Pulsewidth = aPulsewidth;
		}
		public string getPulsewidth() {
			return Pulsewidth;
		}
		public void setDelaytime(string aDelaytime) {
			Delaytime = aDelaytime;
		}
		public string getDelaytime() {
			return Delaytime;
		}
		/// <summary>
		/// Overwrites any previous value: calling it with "2.0" after "1.5" makes
		/// getConstantcurrent return "2.0".
		/// </summary>
		public void setConstantcurrent(string aConstantcurrent) {
			Constantcurrent = aConstantcurrent;
		}
		public string getConstantcurrent() {
			return Constantcurrent;
		}
		public void setCurrenttolerance(string aCurrenttolerance) {
			Currenttolerance = aCurrenttolerance;
		}
		public string getCurrenttolerance() {
			return Currenttolerance;
		}
		public void setMaxzincrement(string aMaxzincrement) {
			Maxzincrement = aMaxzincrement;
		}
		public string getMaxzincrement() {
			return Maxzincrement;
		}
		/// <summary>
		/// No relation to Maxzincrement is kept. Each of the two z values can be set alone, and the
		/// other keeps its earlier value or null.
		/// </summary>
		public void setMaxzdistance(string aMaxzdistance) {
			Maxzdistance = aMaxzdistance;
		}
		public string getMaxzdistance() {
			return Maxzdistance;
		}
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
		/// <summary>
		/// Xdistance and Ydistance are independent strings. Setting one leaves the other unchanged,
		/// and neither is checked against Distanceincrement.
		/// </summary>
		public void setXdistance(string aXdistance) {
			Xdistance = aXdistance;
		}
		public string getXdistance() {
			return Xdistance;
		}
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
		/// The last setting is a bool, so an instance that never had it set reports false rather
		/// than a missing value.
		/// </summary>
		public void setBacktoinitialposition(bool aBacktoinitialposition) {
			Backtoinitialposition = aBacktoinitialposition;
		}
		public bool getBacktoinitialposition() {
			return Backtoinitialposition;
		}
	}
}
