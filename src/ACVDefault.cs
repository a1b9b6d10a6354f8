/*
 * Holds one set of default values for a form: seven parameter values kept as text, plus the state
 * of several controls (text, enabled flag, checked flag, selected index), each behind a set/get
 * pair. Every setter stores its argument unchanged, and the matching getter returns the last value
 * stored, so no method reads or changes any field but its own. Nothing is parsed, checked or
 * converted here. Callers fill an instance with set calls and read it back later with get calls. A
 * getter called before its setter returns the field's default: null for strings, false for bools,
 * 0 for ints.
 */
namespace SECMGUI{
		public class ACVDefault{
		 
		 #region 参数默认数据
		   /// <summary>
		   /// Parameter values are held as strings, so "0.5" and "0.50" stay distinct and text that
		   /// is not a number is kept as is; no numeric reading happens in this class.
		   /// </summary>
		   private string Initprotential;
           private string Finalprotential;
           private string Incrprotential;
           private string Amplitude;
           private string Frequency;
           private string Sampleperiod;
           private string Sensitivity;
		   /// <summary>
		   /// The text and the enabled flag for a control are separate fields, so a disabled box
		   /// still hands back whatever text was last stored for it.
		   /// </summary>
		   private string TextBox10Text;
		   private bool TextBox10Enabled;
		   private string TextBox11Text;
		   private bool TextBox11Enabled;
		   private string ComboBox1Text;
		   private bool ComboBox1Enabled;
		   /// <summary>
		   /// The five radio flags are independent: setting one to true leaves the others as they
		   /// were, so this class does not hold to one-checked-at-a-time.
		   /// </summary>
		   private bool RadioButton0Checked;
		   private bool RadioButton1Checked;
		   private bool RadioButton2Checked;
		   private bool RadioButton3Checked;
		   private bool RadioButton4Checked;
		   private bool CheckBox1Checked;
		   /// <summary>
		   /// Indexes are stored without a range check, so -1 or 99 comes back unchanged; an
		   /// instance never set returns 0, which cannot be told apart from a stored 0.
		   /// </summary>
		   private int ListBox1SelectedIndex;
		   private int ListBox2SelectedIndex;
		   private int ListBox3SelectedIndex;
		   private int ListBox4SelectedIndex;
		   private int ListBox5SelectedIndex;
#endregion
#region 参数默认值的处理
   /// <summary>
   /// Replaces the stored text; null is accepted and is later returned by the getter.
   /// </summary>
   public void setTextBox10Text(string aTextBox10Text){
		TextBox10Text = aTextBox10Text;
	}
	public string getTextBox10Text(){
		return TextBox10Text;
	}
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
   public void setComboBox1Text(string aComboBox1Text){
		ComboBox1Text = aComboBox1Text;
	}
	public string getComboBox1Text(){
		return ComboBox1Text;
	}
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
   /// The set/get pairs for the parameter values follow the same store-and-return pattern as the
   /// control pairs above.
   /// </summary>
   public void setInitprotential(string aInitprotential){
		Initprotential = aInitprotential;
	}
	public string getInitprotential(){
		return Initprotential;
	}
   public void setFinalprotential(string aFinalprotential){
		Finalprotential = aFinalprotential;
	}
	public string getFinalprotential(){
		return Finalprotential;
	}
   public void setIncrprotential(string aIncrprotential){
		Incrprotential = aIncrprotential;
	}
	public string getIncrprotential(){
		return Incrprotential;
	}
   public void setAmplitude(string aAmplitude){
		Amplitude = aAmplitude;
	}
	public string getAmplitude(){
		return Amplitude;
	}
   public void setFrequency(string aFrequency){
		Frequency = aFrequency;
	}
	public string getFrequency(){
		return Frequency;
	}
   public void setSampleperiod(string aSampleperiod){
		Sampleperiod = aSampleperiod;
	}
	public string getSampleperiod(){
		return Sampleperiod;
	}
   public void setSensitivity(string aSensitivity){
		Sensitivity = aSensitivity;
	}
	public string getSensitivity(){
		return Sensitivity;
	}
#endregion
			 
 }
}
