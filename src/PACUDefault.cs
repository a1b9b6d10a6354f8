/*
 * Holds default settings for one form: seventeen parameter fields, one of them a bool and the rest
 * strings, plus saved control state of the same kind, each behind its own set/get pair. Setters
 * copy their argument into a single private field and getters return that field. The methods share
 * no state with each other and can be called in any order. Values are neither checked against each
 * other nor converted, and a field that was never set returns null, false or 0, depending on its
 * type.
 */
namespace SECMGUI{
		public class PACUDefault{
		 
		 #region 参数默认数据
		   private string Probepotential;
           private string Sensitivity;
           /// <summary>
           /// Probepotentialpulseon is the only bool among the parameter fields and starts false,
           /// so a new instance reports it off until setProbepotentialpulseon(true) is called; the
           /// pulse fields below are stored either way.
           /// </summary>
           private bool Probepotentialpulseon;
           private string Pulsepotential;
           private string Pulsewidth;
           private string Delaytime;
           /// <summary>
           /// Stopcurrentmode, Motorselection and Approachmode hold their choice as text rather
           /// than an index, and the class does not restrict which strings are accepted.
           /// </summary>
           private string Stopcurrentmode;
           /// <summary>
           /// The High and Low ratio and absolute current values are four separate strings; a Low
           /// of "5" stored with a High of "2" is kept as given, since no pair is compared.
           /// </summary>
           private string Highstopcurrentratio;
           private string Lowstopcurrentratio;
           private string Highabsolutecurrent;
           private string Lowabsolutecurrent;
           private string Motorselection;
           private string Approachmode;
           /// <summary>
           /// Distanceincrement, Withdrawdistance and Incrementinterval are not derived from one
           /// another; each comes back exactly as its setter received it.
           /// </summary>
           private string Distanceincrement;
           private string Withdrawdistance;
           private string Incrementinterval;
           private string Quiettime;
		   private string TextBox10Text;
		   private bool TextBox10Enabled;
		   private string TextBox11Text;
		   private bool TextBox11Enabled;
		   private string ComboBox1Text;
		   private bool ComboBox1Enabled;
		   /// <summary>
		   /// These are five independent radio flags: setting RadioButton3Checked to true does not
		   /// clear RadioButton0Checked or any other.
		   /// </summary>
		   private bool RadioButton0Checked;
		   private bool RadioButton1Checked;
		   private bool RadioButton2Checked;
		   private bool RadioButton3Checked;
		   private bool RadioButton4Checked;
		   private bool CheckBox1Checked;
		   /// <summary>
		   /// A new instance reports 0 for every list index, the same value a caller would store
		   /// for the first entry; any int, negative included, is accepted.
		   /// </summary>
		   private int ListBox1SelectedIndex;
		   private int ListBox2SelectedIndex;
		   private int ListBox3SelectedIndex;
		   private int ListBox4SelectedIndex;
		   private int ListBox5SelectedIndex;
#endregion
#region 参数默认值的处理
   public void setTextBox10Text(string aTextBox10Text){
		TextBox10Text = aTextBox10Text;
	}
	public string getTextBox10Text(){
		return TextBox10Text;
	}
   /// <summary>
   /// Only the flag changes; the text stored by setTextBox10Text stays as it was.
   /// </summary>
   public void setTextBox10Enabled(bool aTextBox10Enabled){
		TextBox10Enabled = aTextBox10Enabled;
	}
	public bool getTextBox10Enabled(){
		return TextBox10Enabled;
	}
   public void setTextBox11Text(string aTextBox11Text){
		TextBox11Text = aTextBox11Text;
	}
	public string getTextBox11Text(){
		return TextBox11Text;
	}
   public void setTextBox11Enabled(bool aTextBox11Enabled){
		TextBox11Enabled = aTextBox11Enabled;
	}
	public bool getTextBox11Enabled(){
		return TextBox11Enabled;
	}
   /// <summary>
   /// ComboBox1's text is any string, with no check of what the string contains.
   /// </summary>
   public void setComboBox1Text(string aComboBox1Text){
		ComboBox1Text = aComboBox1Text;
	}
	public string getComboBox1Text(){
		return ComboBox1Text;
	}
   /// <summary>
   /// ComboBox1Enabled starts false on a new instance, so reading it before any set reports the box
   /// as disabled.
   /// </summary>
   public void setComboBox1Enabled(bool aComboBox1Enabled){
		ComboBox1Enabled = aComboBox1Enabled;
	}
	public bool getComboBox1Enabled(){
		return ComboBox1Enabled;
	}
   public void setRadioButton0Checked(bool aRadioButton0Checked){
		RadioButton0Checked = aRadioButton0Checked;
	}
	public bool getRadioButton0Checked(){
		return RadioButton0Checked;
	}
   public void setRadioButton1Checked(bool aRadioButton1Checked){
		RadioButton1Checked = aRadioButton1Checked;
	}
	public bool getRadioButton1Checked(){
		return RadioButton1Checked;
	}
   public void setRadioButton2Checked(bool aRadioButton2Checked){
		RadioButton2Checked = aRadioButton2Checked;
	}
	public bool getRadioButton2Checked(){
		return RadioButton2Checked;
	}
   public void setRadioButton3Checked(bool aRadioButton3Checked){
		RadioButton3Checked = aRadioButton3Checked;
	}
	public bool getRadioButton3Checked(){
		return RadioButton3Checked;
	}
   public void setRadioButton4Checked(bool aRadioButton4Checked){
		RadioButton4Checked = aRadioButton4Checked;
	}
	public bool getRadioButton4Checked(){
		return RadioButton4Checked;
	}
   public void setCheckBox1Checked(bool aCheckBox1Checked){
		CheckBox1Checked = aCheckBox1Checked;
	}
	public bool getCheckBox1Checked(){
		return CheckBox1Checked;
	}
   public void setListBox1SelectedIndex(int aListBox1SelectedIndex){
		ListBox1SelectedIndex = aListBox1SelectedIndex;
	}
	public int getListBox1SelectedIndex(){
		return ListBox1SelectedIndex;
	}
   public void setListBox2SelectedIndex(int aListBox2SelectedIndex){
		ListBox2SelectedIndex = aListBox2SelectedIndex;
	}
	public int getListBox2SelectedIndex(){
		return ListBox2SelectedIndex;
	}
   public void setListBox3SelectedIndex(int aListBox3SelectedIndex){
		ListBox3SelectedIndex = aListBox3SelectedIndex;
	}
	public int getListBox3SelectedIndex(){
		return ListBox3SelectedIndex;
	}
   public void setListBox4SelectedIndex(int aListBox4SelectedIndex){
		ListBox4SelectedIndex = aListBox4SelectedIndex;
	}
	public int getListBox4SelectedIndex(){
		return ListBox4SelectedIndex;
	}
   public void setListBox5SelectedIndex(int aListBox5SelectedIndex){
		ListBox5SelectedIndex = aListBox5SelectedIndex;
	}
	public int getListBox5SelectedIndex(){
		return ListBox5SelectedIndex;
	}
#endregion
#region 参数默认数据
   /// <summary>
   /// Probepotential and Pulsepotential are stored in separate fields, so setting one never changes
   /// the other.
   /// </summary>
   public void setProbepotential(string aProbepotential){
		Probepotential = aProbepotential;
	}
	public string getProbepotential(){
		return Probepotential;
	}
   public void setSensitivity(string aSensitivity){
		Sensitivity = aSensitivity;
	}
	public string getSensitivity(){
		return Sensitivity;
	}
   /// <summary>
   /// Unlike its neighbours, this setter takes a bool, so callers pass the on/off state directly
   /// instead of text.
   /// </summary>
   public void setProbepotentialpulseon(bool aProbepotentialpulseon){
		Probepotentialpulseon = aProbepotentialpulseon;
	}
	public bool getProbepotentialpulseon(){
		return Probepotentialpulseon;
	}
   public void setPulsepotential(string aPulsepotential){
		Pulsepotential = aPulsepotential;
	}
	public string getPulsepotential(){
		return Pulsepotential;
	}
   public void setPulsewidth(string aPulsewidth){
		Pulsewidth = aPulsewidth;
	}
	public string getPulsewidth(){
		return Pulsewidth;
	}
   public void setDelaytime(string aDelaytime){
		Delaytime = aDelaytime;
	}
	public string getDelaytime(){
		return Delaytime;
	}
   public void setStopcurrentmode(string aStopcurrentmode){
		Stopcurrentmode = aStopcurrentmode;
	}
	public string getStopcurrentmode(){
		return Stopcurrentmode;
	}
   /// <summary>
   /// Ratio text such as "1.5" stays a string; no parse happens, so malformed text is stored and
   /// returned without error.
   /// </summary>
   public void setHighstopcurrentratio(string aHighstopcurrentratio){
		Highstopcurrentratio = aHighstopcurrentratio;
	}
	public string getHighstopcurrentratio(){
		return Highstopcurrentratio;
	}
   public void setLowstopcurrentratio(string aLowstopcurrentratio){
		Lowstopcurrentratio = aLowstopcurrentratio;
	}
	public string getLowstopcurrentratio(){
		return Lowstopcurrentratio;
	}
   public void setHighabsolutecurrent(string aHighabsolutecurrent){
		Highabsolutecurrent = aHighabsolutecurrent;
	}
	public string getHighabsolutecurrent(){
		return Highabsolutecurrent;
	}
   public void setLowabsolutecurrent(string aLowabsolutecurrent){
		Lowabsolutecurrent = aLowabsolutecurrent;
	}
	public string getLowabsolutecurrent(){
		return Lowabsolutecurrent;
	}
   public void setMotorselection(string aMotorselection){
		Motorselection = aMotorselection;
	}
	public string getMotorselection(){
		return Motorselection;
	}
   public void setApproachmode(string aApproachmode){
		Approachmode = aApproachmode;
	}
	public string getApproachmode(){
		return Approachmode;
	}
   public void setDistanceincrement(string aDistanceincrement){
		Distanceincrement = aDistanceincrement;
	}
	public string getDistanceincrement(){
		return Distanceincrement;
	}
   public void setWithdrawdistance(string aWithdrawdistance){
		Withdrawdistance = aWithdrawdistance;
	}
	public string getWithdrawdistance(){
		return Withdrawdistance;
	}
   public void setIncrementinterval(string aIncrementinterval){
		Incrementinterval = aIncrementinterval;
	}
	public string getIncrementinterval(){
		return Incrementinterval;
	}
   /// <summary>
   /// Overwrites any earlier Quiettime text; only the most recent value is kept.
   /// </summary>
   public void setQuiettime(string aQuiettime){
		Quiettime = aQuiettime;
	}
	public string getQuiettime(){
		return Quiettime;
	}
#endregion
			 
 }
}
