/*
 * Holds default values for a form: eight parameter values as strings plus the saved control state,
 * each in a private field reached through its own set/get pair. A setter writes only its own field
 * and a getter only reads it, so the pairs can be called in any order and any number of times; a
 * later set simply overwrites the earlier value. No input is validated or converted. Fields left
 * unset read back as null, false or 0, depending on their type.
 */
namespace SECMGUI{
		public class IMPPDefault{
		 
		 #region 参数默认数据
		   /// <summary>
		   /// The parameter fields keep the text exactly as handed in: a Cycles value of "3" is
		   /// returned as the string "3", not as a number, and no parse happens in this class.
		   /// </summary>
		   private string Initialpotential;
           private string Finalpotential;
           private string Incrementpontential;
           private string Amplitude;
           private string Frequency;
           private string Cycles;
           private string Quiettime;
           private string Sensitivity;
		   private string TextBox10Text;
		   /// <summary>
		   /// Enabled flags start false on a new instance, so until setTextBox10Enabled(true) is
		   /// called the stored state reads as disabled.
		   /// </summary>
		   private bool TextBox10Enabled;
		   private string TextBox11Text;
		   private bool TextBox11Enabled;
		   private string ComboBox1Text;
		   private bool ComboBox1Enabled;
		   /// <summary>
		   /// RadioButton0 to RadioButton4 each keep their own bool; storing true in two of them
		   /// leaves both true, since nothing here clears the others.
		   /// </summary>
		   private bool RadioButton0Checked;
		   private bool RadioButton1Checked;
		   private bool RadioButton2Checked;
		   private bool RadioButton3Checked;
		   private bool RadioButton4Checked;
		   private bool CheckBox1Checked;
		   /// <summary>
		   /// Each selected index is stored as any int, negatives included, and a new instance
		   /// reports 0 for all five lists.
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
   /// ComboBox1's value is kept as text rather than an index, so the stored value is whatever
   /// string was passed, with no check against any list of choices.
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
   public void setInitialpotential(string aInitialpotential){
		Initialpotential = aInitialpotential;
	}
	public string getInitialpotential(){
		return Initialpotential;
	}
   public void setFinalpotential(string aFinalpotential){
		Finalpotential = aFinalpotential;
	}
	public string getFinalpotential(){
		return Finalpotential;
	}
   /// <summary>
   /// The getter and setter carry the field's name as spelled, so callers must use this exact
   /// spelling to reach the value.
   /// </summary>
   public void setIncrementpontential(string aIncrementpontential){
		Incrementpontential = aIncrementpontential;
	}
	public string getIncrementpontential(){
		return Incrementpontential;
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
   /// Sensitivity is text like the other parameters; a later setSensitivity call overwrites the
   /// earlier value and keeps no record of it.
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
