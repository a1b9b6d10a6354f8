/*
 * Collects the settings for an SECMP run: motor and scan geometry for WE1, an optional WE2 mode
 * with its potential and sensitivity inputs, and five filter list choices. On load, the controls
 * are filled from the SECMPDefault held in TechniqueData, if one exists. The WE2 radio buttons
 * then switch textBox10, textBox11 and comboBox1 on or off. OK validates the numeric boxes and
 * saves a snapshot of every control back into TechniqueData. It then builds a name-to-float
 * dictionary for ExperimentParameter and closes only when checkParameter returns 0. Enabled state
 * matters here: OK skips validation of any disabled WE2 input and sends 0 for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SECMGUI
{
	public class SECMPForm : Form
	{
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private Label label14;
		private GroupBox groupBox3;
		private CheckBox checkBox1;
		private GroupBox groupBox2;
		private RadioButton radioButton4;
		private RadioButton radioButton3;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private RadioButton radioButton0;
		private Label label13;
		private Label label12;
		private Label label11;
		private ComboBox comboBox1;
		private TextBox textBox11;
		private TextBox textBox10;
		private GroupBox groupBox1;
		private TabPage tabPage2;
		private ListBox listBox5;
		private ListBox listBox4;
		private ListBox listBox3;
		private ListBox listBox2;
		private ListBox listBox1;
		private Label label19;
		private Label label18;
		private Label label17;
		private Label label16;
		private Label label15;
		private Button button2;
		private Button button1;
		private GroupBox groupBox4;
		private Label custom_label0;
		private ComboBox custom_comboBox0;
		private Label custom_label1;
		private ComboBox custom_comboBox1;
		private Label custom_label2;
		private TextBox custom_textBox2;
		private Label custom_label3;
		private TextBox custom_textBox3;
		private Label custom_label4;
		private TextBox custom_textBox4;
		private Label custom_label5;
		private TextBox custom_textBox5;
		private Label custom_label6;
		private TextBox custom_textBox6;
		private Label custom_label7;
		private TextBox custom_textBox7;
		private Label custom_label8;
		private CheckBox custom_checkBox8;
		
		/// <summary>
		/// Shows the form modally, so the caller waits until OK succeeds or Cancel or the window
		/// close ends the dialog.
		/// </summary>
		public void showForm()
		{
			this.ShowDialog();
		}
		
		/// <summary>
		/// The five WE2 mode handlers decide which WE2 inputs are enabled, and button1_Click reads
		/// those Enabled flags to choose what to validate and send. Off disables all three inputs.
		/// </summary>
		private void radioButton0_Click(object sender, EventArgs e)
		{
			this.textBox10.Enabled = false;
			this.textBox11.Enabled = false;
			this.comboBox1.Enabled = false;
		}
		
		
		/// <summary>
		/// Constant Potential enables the potential box and the sensitivity list, and keeps the
		/// difference box off.
		/// </summary>
		private void radioButton1_Click(object sender, EventArgs e)
		{
			this.textBox10.Enabled = true;
			this.textBox11.Enabled = false;
			this.comboBox1.Enabled = true;
		}
		
		
		/// <summary>
		/// Scan enables only the sensitivity list.
		/// </summary>
		private void radioButton2_Click(object sender, EventArgs e)
		{
			this.textBox10.Enabled = false;
			this.textBox11.Enabled = false;
			this.comboBox1.Enabled = true;
		}
		
		
		/// <summary>
		/// Difference Scan enables the difference box and the sensitivity list.
		/// </summary>
		private void radioButton3_Click(object sender, EventArgs e)
		{
			this.textBox10.Enabled = false;
			this.textBox11.Enabled = true;
			this.comboBox1.Enabled = true;
		}
		
		
		/// <summary>
		/// Open Circuit Potential leaves all three WE2 inputs disabled, the same as Off.
		/// </summary>
		private void radioButton4_Click(object sender, EventArgs e)
		{
			this.textBox10.Enabled = false;
			this.textBox11.Enabled = false;
			this.comboBox1.Enabled = false;
		}
		
		
		/// <summary>
		/// Only builds the controls; stored defaults are applied later in SECMPForm_Load.
		/// </summary>
		public SECMPForm()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Each failing check empties its box and clears the valid flag, so later checks on the same
		/// box see the emptied text. The valid flag only records that at least one field failed.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			bool valid = true;
			if (!Validation.TryParseDouble(this.custom_textBox2.Text))
			{
				this.custom_textBox2.Text = "";
				valid = false;
			}
			// Bounds passed per box are -25000 to 25000 for both distances, 100 to 1000 for speed,
			// 0.002 to 100 for increment, 0.001 to 1 for interval and 0 to 100000 for quiet time.
			if (!Validation.InRangeLow(-25000.0, this.custom_textBox2.Text))
			{
				this.custom_textBox2.Text = "";
				valid = false;
			}
			if (!Validation.InRangeUpper(25000.0, this.custom_textBox2.Text))
			{
				this.custom_textBox2.Text = "";
				valid = false;
			}
			if (!Validation.TryParseDouble(this.custom_textBox3.Text))
			{
				this.custom_textBox3.Text = "";
				valid = false;
			}
			if (!Validation.InRangeLow(-25000.0, this.custom_textBox3.Text))
			{
				this.custom_textBox3.Text = "";
				valid = false;
			}
			if (!Validation.InRangeUpper(25000.0, this.custom_textBox3.Text))
			{
				this.custom_textBox3.Text = "";
				valid = false;
			}
			if (!Validation.TryParseDouble(this.custom_textBox4.Text))
			{
				this.custom_textBox4.Text = "";
				valid = false;
			}
			if (!Validation.InRangeLow(100.0, this.custom_textBox4.Text))
			{
				this.custom_textBox4.Text = "";
				valid = false;
			}
			if (!Validation.InRangeUpper(1000.0, this.custom_textBox4.Text))
			{
				this.custom_textBox4.Text = "";
				valid = false;
			}
			if (!Validation.TryParseDouble(this.custom_textBox5.Text))
			{
				this.custom_textBox5.Text = "";
				valid = false;
			}
			if (!Validation.InRangeLow(0.002, this.custom_textBox5.Text))
			{
				this.custom_textBox5.Text = "";
				valid = false;
			}
			if (!Validation.InRangeUpper(100.0, this.custom_textBox5.Text))
			{
				this.custom_textBox5.Text = "";
				valid = false;
			}
			if (!Validation.TryParseDouble(this.custom_textBox6.Text))
			{
				this.custom_textBox6.Text = "";
				valid = false;
			}
			if (!Validation.InRangeLow(0.001, this.custom_textBox6.Text))
			{
				this.custom_textBox6.Text = "";
				valid = false;
			}
			if (!Validation.InRangeUpper(1.0, this.custom_textBox6.Text))
			{
				this.custom_textBox6.Text = "";
				valid = false;
			}
			if (!Validation.TryParseDouble(this.custom_textBox7.Text))
			{
				this.custom_textBox7.Text = "";
				valid = false;
			}
			if (!Validation.InRangeLow(0.0, this.custom_textBox7.Text))
			{
				this.custom_textBox7.Text = "";
				valid = false;
			}
			if (!Validation.InRangeUpper(100000.0, this.custom_textBox7.Text))
			{
				this.custom_textBox7.Text = "";
				valid = false;
			}
			// The WE2 boxes are checked only while enabled, with bounds -10 to 10 for textBox10
			// and -1 to 1 for textBox11. A disabled box is never parsed below, so its text is not
			// checked.
			if (this.textBox10.Enabled)
			{
				if (!Validation.TryParseDouble(this.textBox10.Text))
				{
					this.textBox10.Text = "";
					valid = false;
				}
				if (!Validation.InRangeLow(-10.0, this.textBox10.Text))
				{
					this.textBox10.Text = "";
					valid = false;
				}
				if (!Validation.InRangeUpper(10.0, this.textBox10.Text))
				{
					this.textBox10.Text = "";
					valid = false;
				}
			}
			if (this.textBox11.Enabled)
			{
				if (!Validation.TryParseDouble(this.textBox11.Text))
				{
					this.textBox11.Text = "";
					valid = false;
				}
				if (!Validation.InRangeLow(-1.0, this.textBox11.Text))
				{
					this.textBox11.Text = "";
					valid = false;
				}
				if (!Validation.InRangeUpper(1.0, this.textBox11.Text))
				{
					this.textBox11.Text = "";
					valid = false;
				}
			}
			if (valid)
			{
				// The snapshot keeps raw text plus the Enabled, Checked and SelectedIndex values,
				// so SECMPForm_Load can restore the same screen next time, including which WE2
				// inputs were enabled.
				SECMPDefault sECMPDefault = new SECMPDefault();
				sECMPDefault.setMotorselection(this.custom_comboBox0.Text);
				sECMPDefault.setLongtraveldirection(this.custom_comboBox1.Text);
				sECMPDefault.setXdistance(this.custom_textBox2.Text);
				sECMPDefault.setYdistance(this.custom_textBox3.Text);
				sECMPDefault.setMotospeed(this.custom_textBox4.Text);
				sECMPDefault.setDistanceincrement(this.custom_textBox5.Text);
				sECMPDefault.setIncrementinterval(this.custom_textBox6.Text);
				sECMPDefault.setQuiettime(this.custom_textBox7.Text);
				sECMPDefault.setBacktoinitialposition(this.custom_checkBox8.Checked);
				sECMPDefault.setTextBox10Text(this.textBox10.Text);
				sECMPDefault.setTextBox10Enabled(this.textBox10.Enabled);
				sECMPDefault.setTextBox11Text(this.textBox11.Text);
				sECMPDefault.setTextBox11Enabled(this.textBox11.Enabled);
				sECMPDefault.setComboBox1Text(this.comboBox1.Text);
				sECMPDefault.setComboBox1Enabled(this.comboBox1.Enabled);
				sECMPDefault.setRadioButton0Checked(this.radioButton0.Checked);
				sECMPDefault.setRadioButton1Checked(this.radioButton1.Checked);
				sECMPDefault.setRadioButton2Checked(this.radioButton2.Checked);
				sECMPDefault.setRadioButton3Checked(this.radioButton3.Checked);
				sECMPDefault.setRadioButton4Checked(this.radioButton4.Checked);
				sECMPDefault.setCheckBox1Checked(this.checkBox1.Checked);
				sECMPDefault.setListBox1SelectedIndex(this.listBox1.SelectedIndex);
				sECMPDefault.setListBox2SelectedIndex(this.listBox2.SelectedIndex);
				sECMPDefault.setListBox3SelectedIndex(this.listBox3.SelectedIndex);
				sECMPDefault.setListBox4SelectedIndex(this.listBox4.SelectedIndex);
				sECMPDefault.setListBox5SelectedIndex(this.listBox5.SelectedIndex);
				// These values are saved before checkParameter runs, so TechniqueData keeps them
				// even when the check below rejects them and the dialog stays open.
				TechniqueData.setTechName("SECMP");
				TechniqueData.setSECMPDefault(sECMPDefault);
				TechniqueData.setReady(true);
				// Dictionary.Add throws on a repeated key, so every key added below must be
				// distinct.
				Dictionary<string, float> dictionary = new Dictionary<string, float>();
				dictionary.Add("TechCode", 6006f);
				// Filters are sent as list indexes. For example, Auto sends 0, and choosing 1HZ in
				// listBox1 sends 7.
				float PotentialFilter = (float)this.listBox1.SelectedIndex;
				float WE1ConvFilter = (float)this.listBox2.SelectedIndex;
				float WE1SignalFilter = (float)this.listBox3.SelectedIndex;
				float WE2ConvFilter = (float)this.listBox4.SelectedIndex;
				float WE2SignalFilter = (float)this.listBox5.SelectedIndex;
				// The mode code is the index of the checked radio button, and it stays -1 if none
				// is checked.
				float RadioButtons = -1f;
				if (this.radioButton0.Checked)
				{
					RadioButtons = 0f;
				}
				if (this.radioButton1.Checked)
				{
					RadioButtons = 1f;
				}
				if (this.radioButton2.Checked)
				{
					RadioButtons = 2f;
				}
				if (this.radioButton3.Checked)
				{
					RadioButtons = 3f;
				}
				if (this.radioButton4.Checked)
				{
					RadioButtons = 4f;
				}
				// These lines run only when every check above passed, so the text reaching
				// float.Parse is unchanged from what TryParseDouble accepted.
				float ConstantPotential = 0f;
				if (this.textBox10.Enabled)
				{
					ConstantPotential = float.Parse(this.textBox10.Text);
				}
				float DifferencePotential = 0f;
				if (this.textBox11.Enabled)
				{
					DifferencePotential = float.Parse(this.textBox11.Text);
				}
				// Sensitivity sends the comboBox1 index. Index 0 is the blank first item, and the
				// load default of 3 selects 1mA.
				float WE2Sensitivity = 0f;
				if (this.comboBox1.Enabled)
				{
					WE2Sensitivity = (float)this.comboBox1.SelectedIndex;
				}
				float SwapWE1WE2 = 0f;
				if (this.checkBox1.Checked)
				{
					SwapWE1WE2 = 1f;
				}
				// These three values come from GlobalParameter, not from this form.
				dictionary.Add("ParaNumber", GlobalParameter.ParaNumber);
				dictionary.Add("UseDummyResistor", GlobalParameter.UseDummyResistor);
				dictionary.Add("IRparameter", GlobalParameter.IRparameter);
				dictionary.Add("PotentialFilter", PotentialFilter);
				dictionary.Add("WE1ConvFilter", WE1ConvFilter);
				dictionary.Add("WE1SignalFilter", WE1SignalFilter);
				dictionary.Add("WE2ConvFilter", WE2ConvFilter);
				dictionary.Add("WE2SignalFilter", WE2SignalFilter);
				dictionary.Add("RadioButtons", RadioButtons);
				dictionary.Add("ConstantPotential", ConstantPotential);
				dictionary.Add("DifferencePotential", DifferencePotential);
				dictionary.Add("WE2Sensitivity", WE2Sensitivity);
				dictionary.Add("SwapWE1WE2", SwapWE1WE2);
				// Both combos are sent as indexes: Auto, Motor and Piezo become 0, 1 and 2, and X
				// and Y become 0 and 1.
				float MotorSelection = (float)this.custom_comboBox0.SelectedIndex;
				dictionary.Add("Motor Selection", MotorSelection);
				float LongTravelDirection = (float)this.custom_comboBox1.SelectedIndex;
				dictionary.Add("Long Travel Direction", LongTravelDirection);
				// The key strings spell the unit as mum while the labels show μm, and readers of
				// the dictionary must match these exact strings.
				float XDistance = float.Parse(this.custom_textBox2.Text);
				dictionary.Add("X Distance(mum)", XDistance);
				float YDistance = float.Parse(this.custom_textBox3.Text);
				dictionary.Add("Y Distance(mum)", YDistance);
				float MotoSpeed = float.Parse(this.custom_textBox4.Text);
				dictionary.Add("Moto Speed(mum/s)", MotoSpeed);
				float DistanceIncrement = float.Parse(this.custom_textBox5.Text);
				dictionary.Add("Distance Increment(mum)", DistanceIncrement);
				float IncrementInterval = float.Parse(this.custom_textBox6.Text);
				dictionary.Add("Increment Interval(S)", IncrementInterval);
				float QuietTime = float.Parse(this.custom_textBox7.Text);
				dictionary.Add("Quiet Time(S)", QuietTime);
				float BackToInitialPosition;
				if (this.custom_checkBox8.Checked)
				{
					BackToInitialPosition = 1f;
				}
				else
				{
					BackToInitialPosition = 0f;
				}
				dictionary.Add("Back to Initial Position", BackToInitialPosition);
				ExperimentParameter.setDictionary(dictionary);
				// Any nonzero code n is shown from GlobalParameter.errorlist[n - 1], so code 1
				// maps to the first entry.
				int errcode = ExperimentParameter.checkParameter();
				if (errcode == 0)
				{
					// The dialog closes only on code 0; otherwise it stays open with the entered
					// values so they can be corrected.
					this.Close();
					return;
				}
				MessageBox.Show(GlobalParameter.errorlist[errcode - 1].errorinfo);
				return;
			}
			else
			{
				// Boxes that failed were already emptied above, so the empty ones show what to
				// re-enter.
				MessageBox.Show("some parameters are out of range, and have been cleared");
			}
		}
		
		/// <summary>
		/// Closes without touching TechniqueData, so the last saved snapshot remains for the next
		/// opening.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void SECMPForm_Load(object sender, EventArgs e)
		{
			// Fixed starting selections come first so each list has a choice; a stored
			// SECMPDefault then overrides them.
			this.comboBox1.SelectedIndex = 3;
			this.custom_comboBox0.SelectedIndex = 0;
			this.custom_comboBox1.SelectedIndex = 0;
			this.listBox1.SelectedIndex = 0;
			this.listBox2.SelectedIndex = 0;
			this.listBox3.SelectedIndex = 0;
			this.listBox4.SelectedIndex = 0;
			this.listBox5.SelectedIndex = 0;
			if (TechniqueData.getSECMPDefault() != null)
			{
				this.custom_comboBox0.Text = TechniqueData.getSECMPDefault().getMotorselection();
				this.custom_comboBox1.Text = TechniqueData.getSECMPDefault().getLongtraveldirection();
				this.custom_textBox2.Text = TechniqueData.getSECMPDefault().getXdistance();
				this.custom_textBox3.Text = TechniqueData.getSECMPDefault().getYdistance();
				this.custom_textBox4.Text = TechniqueData.getSECMPDefault().getMotospeed();
				this.custom_textBox5.Text = TechniqueData.getSECMPDefault().getDistanceincrement();
				this.custom_textBox6.Text = TechniqueData.getSECMPDefault().getIncrementinterval();
				this.custom_textBox7.Text = TechniqueData.getSECMPDefault().getQuiettime();
				this.custom_checkBox8.Checked = TechniqueData.getSECMPDefault().getBacktoinitialposition();
				this.textBox10.Text = TechniqueData.getSECMPDefault().getTextBox10Text();
				// Enabled flags are restored directly rather than through the radio handlers, so
				// the WE2 inputs come back exactly as they were saved.
				this.textBox10.Enabled = TechniqueData.getSECMPDefault().getTextBox10Enabled();
				this.textBox11.Text = TechniqueData.getSECMPDefault().getTextBox11Text();
				this.textBox11.Enabled = TechniqueData.getSECMPDefault().getTextBox11Enabled();
				this.comboBox1.Text = TechniqueData.getSECMPDefault().getComboBox1Text();
				this.comboBox1.Enabled = TechniqueData.getSECMPDefault().getComboBox1Enabled();
				// Setting Checked in code raises CheckedChanged, not Click, so the radio handlers
				// do not run here and the Enabled values set above stay in place.
				this.radioButton0.Checked = TechniqueData.getSECMPDefault().getRadioButton0Checked();
				this.radioButton1.Checked = TechniqueData.getSECMPDefault().getRadioButton1Checked();
				this.radioButton2.Checked = TechniqueData.getSECMPDefault().getRadioButton2Checked();
				this.radioButton3.Checked = TechniqueData.getSECMPDefault().getRadioButton3Checked();
				this.radioButton4.Checked = TechniqueData.getSECMPDefault().getRadioButton4Checked();
				this.checkBox1.Checked = TechniqueData.getSECMPDefault().getCheckBox1Checked();
				// The restored indexes replace the 0 set at the top of this method.
				this.listBox1.SelectedIndex = TechniqueData.getSECMPDefault().getListBox1SelectedIndex();
				this.listBox2.SelectedIndex = TechniqueData.getSECMPDefault().getListBox2SelectedIndex();
				this.listBox3.SelectedIndex = TechniqueData.getSECMPDefault().getListBox3SelectedIndex();
				this.listBox4.SelectedIndex = TechniqueData.getSECMPDefault().getListBox4SelectedIndex();
				this.listBox5.SelectedIndex = TechniqueData.getSECMPDefault().getListBox5SelectedIndex();
			}
		}
		
		/// <summary>
		/// Wired to TextChanged in InitializeComponent; its body is empty, so editing the box has
		/// no effect until OK.
		/// </summary>
		private void textBox10_TextChanged(object sender, EventArgs e)
		{
		}
		
		private void custom_label2_Click(object sender, EventArgs e)
		{
		}
		
		private void custom_comboBox0_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		private void custom_comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Creates and lays out every control and wires the Click, SelectedIndexChanged and Load
		/// handlers. Layout is suspended while children are added and resumed at the end. Several
		/// WE2 and filter controls start hidden, and the Text values set here are the starting
		/// values shown when no SECMPDefault is stored.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.groupBox4 = new GroupBox();
			this.label14 = new Label();
			this.groupBox3 = new GroupBox();
			this.checkBox1 = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.radioButton4 = new RadioButton();
			this.radioButton3 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.radioButton1 = new RadioButton();
			this.radioButton0 = new RadioButton();
			this.label13 = new Label();
			this.label12 = new Label();
			this.label11 = new Label();
			this.comboBox1 = new ComboBox();
			this.textBox11 = new TextBox();
			this.textBox10 = new TextBox();
			this.groupBox1 = new GroupBox();
			this.custom_label0 = new Label();
			this.custom_comboBox0 = new ComboBox();
			this.custom_label1 = new Label();
			this.custom_comboBox1 = new ComboBox();
			this.custom_label2 = new Label();
			this.custom_textBox2 = new TextBox();
			this.custom_label3 = new Label();
			this.custom_textBox3 = new TextBox();
			this.custom_label4 = new Label();
			this.custom_textBox4 = new TextBox();
			this.custom_label5 = new Label();
			this.custom_textBox5 = new TextBox();
			this.custom_label6 = new Label();
			this.custom_textBox6 = new TextBox();
			this.custom_label7 = new Label();
			this.custom_textBox7 = new TextBox();
			this.custom_label8 = new Label();
			this.custom_checkBox8 = new CheckBox();
			this.tabPage2 = new TabPage();
			this.listBox5 = new ListBox();
			this.listBox4 = new ListBox();
			this.listBox3 = new ListBox();
			this.listBox2 = new ListBox();
			this.listBox1 = new ListBox();
			this.label19 = new Label();
			this.label18 = new Label();
			this.label17 = new Label();
			this.label16 = new Label();
			this.label15 = new Label();
			this.button2 = new Button();
			this.button1 = new Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(720, 556);
			this.tabControl1.TabIndex = 1;
			this.tabPage1.Controls.Add(this.groupBox4);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(712, 530);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Work Electrode";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Location = new Point(359, 152);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(346, 372);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Description";
			this.label14.AutoSize = true;
			this.label14.Location = new Point(7, 298);
			this.label14.Name = "label14";
			this.label14.Size = new Size(0, 12);
			this.label14.TabIndex = 1;
			this.groupBox3.Controls.Add(this.checkBox1);
			this.groupBox3.Location = new Point(359, 157);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(347, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "SWAP WE1/WE2";
			this.groupBox3.Visible = false;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(129, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(96, 16);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "SWAP WE1/WE2";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.radioButton4);
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Controls.Add(this.radioButton0);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.comboBox1);
			this.groupBox2.Controls.Add(this.textBox11);
			this.groupBox2.Controls.Add(this.textBox10);
			this.groupBox2.Location = new Point(359, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(346, 145);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "WE2";
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new Point(191, 118);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new Size(155, 16);
			this.radioButton4.TabIndex = 10;
			this.radioButton4.Text = "Open Circuit Potential";
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton4.Visible = false;
			this.radioButton4.Click += new EventHandler(radioButton4_Click);
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new Point(191, 92);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new Size(113, 16);
			this.radioButton3.TabIndex = 9;
			this.radioButton3.Text = "Difference Scan";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.Visible = false;
			this.radioButton3.Click += new EventHandler(radioButton3_Click);
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new Point(191, 66);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(47, 16);
			this.radioButton2.TabIndex = 8;
			this.radioButton2.Text = "Scan";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.Visible = false;
			this.radioButton2.Click += new EventHandler(radioButton2_Click);
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new Point(191, 40);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new Size(131, 16);
			this.radioButton1.TabIndex = 7;
			this.radioButton1.Text = "Constant Potential";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.Click += new EventHandler(radioButton1_Click);
			this.radioButton0.AutoSize = true;
			this.radioButton0.Checked = true;
			this.radioButton0.Location = new Point(191, 14);
			this.radioButton0.Name = "radioButton0";
			this.radioButton0.Size = new Size(41, 16);
			this.radioButton0.TabIndex = 6;
			this.radioButton0.TabStop = true;
			this.radioButton0.Text = "Off";
			this.radioButton0.UseVisualStyleBackColor = true;
			this.radioButton0.Click += new EventHandler(radioButton0_Click);
			this.label13.AutoSize = true;
			this.label13.Location = new Point(6, 100);
			this.label13.Name = "label13";
			this.label13.Size = new Size(71, 12);
			this.label13.TabIndex = 5;
			this.label13.Text = "Sensitivity";
			this.label13.Visible = false;
			this.label12.AutoSize = true;
			this.label12.Location = new Point(6, 67);
			this.label12.Name = "label12";
			this.label12.Size = new Size(125, 12);
			this.label12.TabIndex = 4;
			this.label12.Text = "Difference Potential";
			this.label12.Visible = false;
			this.label11.AutoSize = true;
			this.label11.Location = new Point(6, 32);
			this.label11.Name = "label11";
			this.label11.Size = new Size(113, 12);
			this.label11.TabIndex = 3;
			this.label11.Text = "Constant Potential";
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Enabled = false;
			this.comboBox1.Items.AddRange(new object[]
			{
				"",
				"100mA",
				"10mA",
				"1mA",
				"100uA",
				"10uA",
				"1uA",
				"100nA",
				"10nA",
				"1nA",
				"100pA",
				"10pA",
				"1pA"
			});
			this.comboBox1.Location = new Point(132, 97);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(57, 20);
			this.comboBox1.TabIndex = 2;
			this.comboBox1.Visible = false;
			this.textBox11.Enabled = false;
			this.textBox11.Location = new Point(132, 64);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new Size(57, 21);
			this.textBox11.TabIndex = 1;
			this.textBox11.Text = "0.";
			this.textBox11.Visible = false;
			this.textBox10.Enabled = false;
			this.textBox10.Location = new Point(132, 32);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new Size(57, 21);
			this.textBox10.TabIndex = 0;
			this.textBox10.Text = "0.";
			this.textBox10.TextChanged += new EventHandler(this.textBox10_TextChanged);
			this.groupBox1.Controls.Add(this.custom_label0);
			this.groupBox1.Controls.Add(this.custom_comboBox0);
			this.groupBox1.Controls.Add(this.custom_label1);
			this.groupBox1.Controls.Add(this.custom_comboBox1);
			this.groupBox1.Controls.Add(this.custom_label2);
			this.groupBox1.Controls.Add(this.custom_textBox2);
			this.groupBox1.Controls.Add(this.custom_label3);
			this.groupBox1.Controls.Add(this.custom_textBox3);
			this.groupBox1.Controls.Add(this.custom_label4);
			this.groupBox1.Controls.Add(this.custom_textBox4);
			this.groupBox1.Controls.Add(this.custom_label5);
			this.groupBox1.Controls.Add(this.custom_textBox5);
			this.groupBox1.Controls.Add(this.custom_label6);
			this.groupBox1.Controls.Add(this.custom_textBox6);
			this.groupBox1.Controls.Add(this.custom_label7);
			this.groupBox1.Controls.Add(this.custom_textBox7);
			this.groupBox1.Controls.Add(this.custom_label8);
			this.groupBox1.Controls.Add(this.custom_checkBox8);
			this.groupBox1.Location = new Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(347, 518);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "WE1";
			this.custom_label0.AutoSize = true;
			this.custom_label0.Location = new Point(7, 21);
			this.custom_label0.Name = "custom_label0";
			this.custom_label0.Size = new Size(95, 12);
			this.custom_label0.TabIndex = 0;
			this.custom_label0.Text = "Motor Selection";
			this.custom_comboBox0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.custom_comboBox0.Items.AddRange(new object[]
			{
				"Auto",
				"Motor",
				"Piezo"
			});
			this.custom_comboBox0.Location = new Point(192, 18);
			this.custom_comboBox0.Name = "custom_comboBox0";
			this.custom_comboBox0.Size = new Size(149, 20);
			this.custom_comboBox0.TabIndex = 9;
			this.custom_comboBox0.SelectedIndexChanged += new EventHandler(this.custom_comboBox0_SelectedIndexChanged);
			this.custom_label1.AutoSize = true;
			this.custom_label1.Location = new Point(7, 46);
			this.custom_label1.Name = "custom_label1";
			this.custom_label1.Size = new Size(131, 12);
			this.custom_label1.TabIndex = 1;
			this.custom_label1.Text = "Long Travel Direction";
			this.custom_comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.custom_comboBox1.Items.AddRange(new object[]
			{
				"X",
				"Y"
			});
			this.custom_comboBox1.Location = new Point(192, 43);
			this.custom_comboBox1.Name = "custom_comboBox1";
			this.custom_comboBox1.Size = new Size(149, 20);
			this.custom_comboBox1.TabIndex = 10;
			this.custom_comboBox1.SelectedIndexChanged += new EventHandler(this.custom_comboBox1_SelectedIndexChanged);
			this.custom_label2.AutoSize = true;
			this.custom_label2.Location = new Point(7, 71);
			this.custom_label2.Name = "custom_label2";
			this.custom_label2.Size = new Size(95, 12);
			this.custom_label2.TabIndex = 2;
			this.custom_label2.Text = "X Distance(μm)";
			this.custom_label2.Click += new EventHandler(this.custom_label2_Click);
			this.custom_textBox2.Location = new Point(192, 68);
			this.custom_textBox2.Name = "custom_textBox2";
			this.custom_textBox2.Size = new Size(149, 21);
			this.custom_textBox2.TabIndex = 11;
			this.custom_textBox2.Text = "100";
			this.custom_label3.AutoSize = true;
			this.custom_label3.Location = new Point(7, 96);
			this.custom_label3.Name = "custom_label3";
			this.custom_label3.Size = new Size(95, 12);
			this.custom_label3.TabIndex = 3;
			this.custom_label3.Text = "Y Distance(μm)";
			this.custom_textBox3.Location = new Point(192, 93);
			this.custom_textBox3.Name = "custom_textBox3";
			this.custom_textBox3.Size = new Size(149, 21);
			this.custom_textBox3.TabIndex = 12;
			this.custom_textBox3.Text = "100";
			this.custom_label4.AutoSize = true;
			this.custom_label4.Location = new Point(7, 121);
			this.custom_label4.Name = "custom_label4";
			this.custom_label4.Size = new Size(107, 12);
			this.custom_label4.TabIndex = 4;
			this.custom_label4.Text = "Moto Speed(μm/s)";
			this.custom_textBox4.Location = new Point(192, 118);
			this.custom_textBox4.Name = "custom_textBox4";
			this.custom_textBox4.Size = new Size(149, 21);
			this.custom_textBox4.TabIndex = 13;
			this.custom_textBox4.Text = "1000";
			this.custom_label5.AutoSize = true;
			this.custom_label5.Location = new Point(7, 146);
			this.custom_label5.Name = "custom_label5";
			this.custom_label5.Size = new Size(143, 12);
			this.custom_label5.TabIndex = 5;
			this.custom_label5.Text = "Distance Increment(μm)";
			this.custom_textBox5.Location = new Point(192, 141);
			this.custom_textBox5.Name = "custom_textBox5";
			this.custom_textBox5.Size = new Size(149, 21);
			this.custom_textBox5.TabIndex = 14;
			this.custom_textBox5.Text = "1";
			this.custom_label6.AutoSize = true;
			this.custom_label6.Location = new Point(7, 171);
			this.custom_label6.Name = "custom_label6";
			this.custom_label6.Size = new Size(131, 12);
			this.custom_label6.TabIndex = 6;
			this.custom_label6.Text = "Increment Interval(S)";
			this.custom_textBox6.Location = new Point(192, 168);
			this.custom_textBox6.Name = "custom_textBox6";
			this.custom_textBox6.Size = new Size(149, 21);
			this.custom_textBox6.TabIndex = 15;
			this.custom_textBox6.Text = "0.1";
			this.custom_label7.AutoSize = true;
			this.custom_label7.Location = new Point(7, 196);
			this.custom_label7.Name = "custom_label7";
			this.custom_label7.Size = new Size(83, 12);
			this.custom_label7.TabIndex = 7;
			this.custom_label7.Text = "Quiet Time(S)";
			this.custom_textBox7.Location = new Point(192, 193);
			this.custom_textBox7.Name = "custom_textBox7";
			this.custom_textBox7.Size = new Size(149, 21);
			this.custom_textBox7.TabIndex = 16;
			this.custom_textBox7.Text = "2";
			this.custom_label8.AutoSize = true;
			this.custom_label8.Location = new Point(7, 221);
			this.custom_label8.Name = "custom_label8";
			this.custom_label8.Size = new Size(149, 12);
			this.custom_label8.TabIndex = 8;
			this.custom_label8.Text = "Back to Initial Position";
			this.custom_checkBox8.AutoSize = true;
			this.custom_checkBox8.Location = new Point(192, 218);
			this.custom_checkBox8.Name = "custom_checkBox8";
			this.custom_checkBox8.Size = new Size(15, 14);
			this.custom_checkBox8.TabIndex = 17;
			this.custom_checkBox8.UseVisualStyleBackColor = true;
			this.tabPage2.Controls.Add(this.listBox5);
			this.tabPage2.Controls.Add(this.listBox4);
			this.tabPage2.Controls.Add(this.listBox3);
			this.tabPage2.Controls.Add(this.listBox2);
			this.tabPage2.Controls.Add(this.listBox1);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(712, 530);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Filter";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.listBox5.FormattingEnabled = true;
			this.listBox5.ItemHeight = 12;
			this.listBox5.Items.AddRange(new object[]
			{
				"Auto",
				"None",
				"100KHA",
				"10KHZ",
				"1KHZ",
				"100HZ",
				"10HZ",
				"1HZ",
				"0.1HZ"
			});
			this.listBox5.Location = new Point(568, 179);
			this.listBox5.Name = "listBox5";
			this.listBox5.Size = new Size(91, 172);
			this.listBox5.TabIndex = 9;
			this.listBox5.Visible = false;
			this.listBox4.FormattingEnabled = true;
			this.listBox4.ItemHeight = 12;
			this.listBox4.Items.AddRange(new object[]
			{
				"Auto",
				"None",
				"150KHA",
				"15KHZ",
				"1.5KHZ",
				"150HZ",
				"15HZ",
				"1.5HZ",
				"0.15HZ"
			});
			this.listBox4.Location = new Point(434, 179);
			this.listBox4.Name = "listBox4";
			this.listBox4.Size = new Size(91, 172);
			this.listBox4.TabIndex = 8;
			this.listBox4.Visible = false;
			this.listBox3.FormattingEnabled = true;
			this.listBox3.ItemHeight = 12;
			this.listBox3.Items.AddRange(new object[]
			{
				"Auto",
				"None",
				"100KHA",
				"10KHZ",
				"1KHZ",
				"100HZ",
				"10HZ",
				"1HZ",
				"0.1HZ"
			});
			this.listBox3.Location = new Point(299, 179);
			this.listBox3.Name = "listBox3";
			this.listBox3.Size = new Size(91, 172);
			this.listBox3.TabIndex = 7;
			this.listBox2.FormattingEnabled = true;
			this.listBox2.ItemHeight = 12;
			this.listBox2.Items.AddRange(new object[]
			{
				"Auto",
				"None",
				"150KHA",
				"15KHZ",
				"1.5KHZ",
				"150HZ",
				"15HZ",
				"1.5HZ",
				"0.15HZ"
			});
			this.listBox2.Location = new Point(164, 179);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new Size(91, 172);
			this.listBox2.TabIndex = 6;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Items.AddRange(new object[]
			{
				"Auto",
				"None",
				"100KHA",
				"10KHZ",
				"1KHZ",
				"100HZ",
				"10HZ",
				"1HZ",
				"0.1HZ"
			});
			this.listBox1.Location = new Point(29, 179);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(91, 172);
			this.listBox1.TabIndex = 5;
			this.label19.AutoSize = true;
			this.label19.Location = new Point(568, 132);
			this.label19.Name = "label19";
			this.label19.Size = new Size(107, 12);
			this.label19.TabIndex = 4;
			this.label19.Text = "WE2 Signal Filter";
			this.label19.Visible = false;
			this.label18.AutoSize = true;
			this.label18.Location = new Point(438, 132);
			this.label18.Name = "label18";
			this.label18.Size = new Size(95, 12);
			this.label18.TabIndex = 3;
			this.label18.Text = "WE2 Conv Filter";
			this.label18.Visible = false;
			this.label17.AutoSize = true;
			this.label17.Location = new Point(295, 132);
			this.label17.Name = "label17";
			this.label17.Size = new Size(107, 12);
			this.label17.TabIndex = 2;
			this.label17.Text = "WE1 Signal Filter";
			this.label16.AutoSize = true;
			this.label16.Location = new Point(164, 132);
			this.label16.Name = "label16";
			this.label16.Size = new Size(95, 12);
			this.label16.TabIndex = 1;
			this.label16.Text = "WE1 Conv Filter";
			this.label15.AutoSize = true;
			this.label15.Location = new Point(27, 132);
			this.label15.Name = "label15";
			this.label15.Size = new Size(101, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "Potential Filter";
			this.button2.Location = new Point(429, 574);
			this.button2.Name = "button2";
			this.button2.Size = new Size(75, 23);
			this.button2.TabIndex = 4;
			this.button2.Text = "CANCEL";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button1.Location = new Point(214, 574);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(729, 611);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.tabControl1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MinimizeBox = false;
			base.Name = "SECMPForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Scanning Electrochemical Microscpoe Potentiometry";
			base.Load += new EventHandler(this.SECMPForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			base.ResumeLayout(false);
		}
		
		/// <summary>
		/// Disposes the component container only on an explicit dispose, then lets Form release its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
                this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
