/*
 * Keeps a default parameter set and the matching control state for one form in private fields.
 * Each field is exposed by a set method that overwrites it and a get method that returns it. The
 * eight parameter values are strings, and the control state is split into text, enabled, checked
 * and index fields; no method touches more than one field. There is no validation, conversion or
 * required call order, so a value the caller never set comes back as null, false or 0.
 */
namespace SECMGUI{
		public class IMPTDefault{
		 
		 #region 参数默认数据
		   /// <summary>
		   /// Offsetpotential, Runtime and the rest are plain text; "1e-3" and "0.001" are kept as
		   /// two different strings because nothing here compares them as numbers.
		   /// </summary>
		   private string Offsetpotential;
           private string Amplitude;
           private string Frequency;
           /// <summary>
           /// Sampleinterval and Runtime are stored separately, and no relation between them is
           /// checked or derived; each getter returns just what its setter received.
           /// </summary>
           private string Sampleinterval;
           private string Runtime;
           private string Cycles;
           private string Quiettime;
           private string Sensitivity;
		   private string TextBox10Text;
		   /// <summary>
		   /// TextBox10Enabled and TextBox10Text change independently; turning the flag off with
		   /// setTextBox10Enabled(false) leaves the stored text in place.
		   /// </summary>
		   private bool TextBox10Enabled;
		   private string TextBox11Text;
		   private bool TextBox11Enabled;
		   private string ComboBox1Text;
		   private bool ComboBox1Enabled;
		   /// <summary>
		   /// Nothing links the five radio flags, so any mix of true and false can be stored,
		   /// including all false on a fresh instance.
		   /// </summary>
		   private bool RadioButton0Checked;
		   private bool RadioButton1Checked;
		   private bool RadioButton2Checked;
		   private bool RadioButton3Checked;
		   private bool RadioButton4Checked;
		   private bool CheckBox1Checked;
		   /// <summary>
		   /// Indexes keep whatever int is passed; a stored 3 returns 3 whatever the list holds, as
		   /// no list is consulted here.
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
   /// Null is accepted and is handed back as null by getComboBox1Text.
   /// </summary>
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
   public void setOffsetpotential(string aOffsetpotential){
		Offsetpotential = aOffsetpotential;
	}
	public string getOffsetpotential(){
		return Offsetpotential;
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
   public void setSampleinterval(string aSampleinterval){
		Sampleinterval = aSampleinterval;
	}
	public string getSampleinterval(){
		return Sampleinterval;
	}
   public void setRuntime(string aRuntime){
		Runtime = aRuntime;
	}
	public string getRuntime(){
		return Runtime;
	}
   /// <summary>
   /// Cycles is a string here, so "2" and "two" are both kept without complaint.
   /// </summary>
   public void setCycles(string aCycles){
		Cycles = aCycles;
	}
	public string getCycles(){
		return Cycles;
	}
   public void setQuiettime(string aQuiettime){
		Quiettime = aQuiettime;
	}
	public string getQuiettime(){
		return Quiettime;
	}
   /// <summary>
   /// The setter overwrites any earlier Sensitivity value; the class keeps only the latest string.
   /// </summary>
   public void setSensitivity(string aSensitivity){
		Sensitivity = aSensitivity;
	}
	public string getSensitivity(){
		return Sensitivity;
	}
#endregion
			 
 }
}
