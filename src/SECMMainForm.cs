/*
 * Hosts the MDI main window and routes most menu items and toolbar buttons to a small set of
 * shared handlers. On load it picks the language and fills menu text from resources. It also hides
 * optional features per application settings, opens the device link, starts the experiment state
 * object with a stop message and stores default filter values for each technique. Run, pause and
 * stop buttons send messages to GlobalParameter.experiment_state, while the public run, pause,
 * stop and resume methods act on the controller field fm that run sets. Opening, overlaying and
 * data processing read .bin files or the active chart window and hand data to a controller chosen
 * by technique name.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ZedGraph;
using System.Data;
using System.Text;

namespace SECMGUI
{
    public partial class SECMMainForm : Form
    {
        /// <summary>
        /// Holds the chart window that a run or load fills. It is set to each newly created
        /// SecmForm, and in SaveFile to the active child when that child implements IForm.
        /// </summary>
        private IForm sf1;
        /// <summary>
        /// This controller is assigned only by run, and pause, stop and resume call into it.
        /// Loading and overlays use local controllers, so this one is left alone.
        /// </summary>
        private ExpControl fm;
        private bool isPause;//是否暂停

        //参数设置
        private void init_exp_filter() 
        {
            // Stores default filter values for every technique through the TechniqueData setters.
            // The first ten here get PotentialFilter 1 and both WE1 filters 5; the last seven get
            // 0 and 4.
            this.InitCV();
            this.InitLSV();
            this.InitSV();
            this.InitTP();
            this.InitCA();
            this.InitCC();
            this.InitOCV();
            this.InitITC();
            this.InitBE();
            this.InitMPS();
            this.InitDPV();
            this.InitNPV();
            this.InitDNPV();
            this.InitSWV();
            this.InitDPA();
            this.InitDDPA();
            this.InitTPA();
        }
        /// <summary>
        /// Each Init method builds a fresh parameter object, sets only its three filter fields and
        /// hands it to TechniqueData. All other fields keep whatever the constructor gives them.
        /// </summary>
        private void InitCV() 
        {
            CVParameter cv = new CVParameter();
            cv.PotentialFilter = 1f;
            cv.WE1ConvFilter =5f;
            cv.WE1SingleFilter = 5f;
            TechniqueData.setCVParameter(cv);
        } 
        private void InitLSV() 
        {
            LSVParameter lsv = new LSVParameter();
            lsv.PotentialFilter = 1f;
            lsv.WE1ConvFilter = 5f;
            lsv.WE1SingleFilter = 5f;
            TechniqueData.setLSVParameter(lsv);
        }
        private void InitSV() 
        {
            SVParameter sv = new SVParameter();
            sv.PotentialFilter = 1f;
            sv.WE1ConvFilter = 5f;
            sv.WE1SingleFilter = 5f;
            TechniqueData.setSVParameter(sv);
        }
        private void InitTP() 
        {
            TPParameter tp = new TPParameter();
            tp.PotentialFilter = 1f;
            tp.WE1ConvFilter = 5f;
            tp.WE1SingleFilter = 5f;
            TechniqueData.setTPParameter(tp);
        }
        private void InitCA() 
        {
            CAParameter ca = new CAParameter();
            ca.PotentialFilter = 1f;
            ca.WE1ConvFilter = 5f;
            ca.WE1SingleFilter = 5f;
            TechniqueData.setCAParameter(ca);
        }
        private void InitCC() 
        {
            CCParameter cc = new CCParameter();
            cc.PotentialFilter = 1f;
            cc.WE1ConvFilter = 5f;
            cc.WE1SingleFilter = 5f;
            TechniqueData.setCCParameter(cc);
        }
        private void InitOCV() 
        {
            OCVParameter ocv = new OCVParameter();
            ocv.PotentialFilter = 1f;
            ocv.WE1ConvFilter = 5f;
            ocv.WE1SingleFilter = 5f;
            TechniqueData.setOCVParameter(ocv);
        }
        private void InitITC() 
        {
            ITCParameter itc = new ITCParameter();
            itc.PotentialFilter = 1f;
            itc.WE1ConvFilter = 5f;
            itc.WE1SingleFilter = 5f;
            TechniqueData.setITCParameter(itc);
        }
        private void InitBE() 
        {
            BEParameter be = new BEParameter();
            be.PotentialFilter = 1f;
            be.WE1ConvFilter = 5f;
            be.WE1SingleFilter = 5f;
            TechniqueData.setBEParameter(be);
        }
        private void InitMPS() 
        {
            MPSParameter mps =new MPSParameter();
            mps.PotentialFilter = 1f;
            mps.WE1ConvFilter = 5f;
            mps.WE1SingleFilter = 5f;
            TechniqueData.setMPSParameter(mps);
        }
        /// <summary>
        /// From DPV onward the defaults change to PotentialFilter 0 and WE1 filters 4, instead of 1
        /// and 5.
        /// </summary>
        private void InitDPV() 
        {
            DPVParameter dpv = new DPVParameter();
            dpv.PotentialFilter = 0f;
            dpv.WE1ConvFilter = 4f;
            dpv.WE1SingleFilter = 4f;
            TechniqueData.setDPVParameter(dpv);
        } 
        private void InitNPV() 
        {
            NPVParameter npv = new NPVParameter();
            npv.PotentialFilter = 0f;
            npv.WE1ConvFilter = 4f;
            npv.WE1SingleFilter = 4f;
            TechniqueData.setNPVParameter(npv);
        }
        private void InitDNPV() 
        {
            DNPVParameter dnpv=new DNPVParameter();
            dnpv.PotentialFilter=0f;
            dnpv.WE1ConvFilter= 4f;
            dnpv.WE1SingleFilter=4f;
            TechniqueData.setDNPVParameter(dnpv);
        }
        private void InitSWV() 
        {
            SWVParameter swv =new SWVParameter();
            swv.PotentialFilter = 0f;
            swv.WE1ConvFilter = 4f;
            swv.WE1SingleFilter = 4f;
            TechniqueData.setSWVParameter(swv);
        }
        private void InitDPA() 
        {
            DPAParameter dpa = new DPAParameter();
            dpa.PotentialFilter = 0f;
            dpa.WE1ConvFilter = 4f;
            dpa.WE1SingleFilter = 4f;
            TechniqueData.setDPAParameter(dpa);
        }
        private void InitDDPA() 
        {
            DDPAParameter ddpa = new DDPAParameter();
            ddpa.PotentialFilter = 0f;
            ddpa.WE1ConvFilter = 4f;
            ddpa.WE1SingleFilter = 4f;
            TechniqueData.setDDPAParameter(ddpa);
        }
        private void InitTPA() 
        {
            TPAParameter tpa = new TPAParameter();
            tpa.PotentialFilter = 0f;
            tpa.WE1ConvFilter = 4f;
            tpa.WE1SingleFilter = 4f;
            TechniqueData.setTPAParameter(tpa);
        }



        /// <summary>
        /// Points to an INI file under the user's application-data folder. get_language reads it at
        /// startup and SetLanguage writes it.
        /// </summary>
        private String language_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Cymelia\\Language.set";//保存语言配置的文件路径
        /// <summary>
        /// 同时打开几个实验窗口
        /// </summary>
        private System.Collections.Generic.List<Form> techFormList = new System.Collections.Generic.List<Form>();
        /// <summary>
        /// Counter appended to new chart titles, giving EC1 and then EC2, or a technique name plus
        /// the next number. It only ever increases, even as windows close.
        /// </summary>
        private int childFormNumber = 1;//序列标识
        /// <summary>
        /// One Process object is reused for every camera start. The microscope Close item kills the
        /// program by name and then calls Close on this object.
        /// </summary>
        private Process RunProcess = new Process();//显微镜摄像头进程
        /// <summary>
        /// This is a relative path, resolved against the current directory that Form1_Load sets to
        /// the program's startup folder.
        /// </summary>
        private string FileName = "camera\\testcvMouse01.exe";//显微镜摄像头程序路径
        public SECMMainForm()
        {
            InitializeComponent();
        }

        #region 新建子窗体
        private void ShowNewForm()//建立新的窗体
        {
            
            // With no technique chosen the title starts with EC; otherwise it starts with the
            // technique name, so a technique named CV with counter 3 gives CV3. Both branches make
            // sf1 the new window.
            if (TechSetting.getTechData() == null)
            {
                SecmForm childForm = new SecmForm();
                childForm.MdiParent = this;//把窗体设为父窗体的子窗体
                childForm.Text = "EC" + childFormNumber++;//显示子窗体的标题
                childForm.Show();
                this.sf1 = childForm;
            }
            else
            {
                SecmForm childForm = new SecmForm();
                childForm.MdiParent = this;//把窗体设为父窗体的子窗体
                childForm.Text = TechSetting.getTechData().GetTechName() + childFormNumber++;//显示子窗体的标题
                childForm.Show();
                this.sf1 = childForm;
            }
            
        }
        /// <summary>
        /// This overload is used when opening a file. The full path becomes the title, and the
        /// counter is not advanced.
        /// </summary>
        private void ShowNewForm(string file_name)//建立新的窗体
        {
            SecmForm childForm = new SecmForm();
            childForm.MdiParent = this;//把窗体设为父窗体的子窗体
            childForm.Text = file_name;//显示子窗体的标题
            childForm.Show();
            this.sf1 = childForm;
        }
        #endregion
        //初始化实验
        private void init_exp_type() 
        {
        }

        #region 界面菜单选择按钮
        private void Form1_Load(object sender, EventArgs e)
        {


            // The language flag is set before init_form_resource reads any resource strings.
            get_language();
            // Makes relative paths, such as the camera program, resolve from the program folder
            // rather than from wherever the program was launched.
            Environment.CurrentDirectory = Application.StartupPath;
            init_form_resource();
            init_setting_file();
            // Creates the device connection and the experiment state object. The run, pause and
            // stop buttons send messages to that object, so it must exist before they are used.
            init_other_setting();
            init_exp_filter();//初始化所有滤波器

            


        }
        private void get_language()
        {
            INIClass ini = new INIClass(language_path);
            String read_language = ini.IniReadValue("language", "language");
            // Only the exact value EN selects English. A missing file, an empty value or anything
            // else falls back to Chinese.
            if (read_language == "EN")
            {
                ALLConfig.current_language = ALLConfig.language_mode.EN;
                englishToolStripMenuItem.Checked = true;
                chineseToolStripMenuItem.Checked = false;
            }
            else
            {
                ALLConfig.current_language = ALLConfig.language_mode.CH;
                englishToolStripMenuItem.Checked = false;
                chineseToolStripMenuItem.Checked = true;
            }

        }

        private void init_form_resource()
        {
            // Each caption comes from the resource manager. Toolbar buttons reuse the matching
            // menu item's key for their text, which shows as a tooltip on these image-only
            // buttons; for example, toolStripButton5 uses runResumeToolStripMenuItem.
            this.FileStripMenuItem.Text = ResxConfig.getRM().GetString("MenuFile");
            this.ControlStripMenuItem.Text = ResxConfig.getRM().GetString("MenuControl");
            this.SetupStripMenuItem.Text = ResxConfig.getRM().GetString("MenuSetup");
            this.GraphicsStripMenuItem.Text = ResxConfig.getRM().GetString("MenuGraphics");
            this.DataProcStripMenuItem.Text = ResxConfig.getRM().GetString("MenuDataProc");
            
            this.HelpStripMenuItem.Text = ResxConfig.getRM().GetString("MenuHelp");

            this.newFileToolStripMenuItem.Text = ResxConfig.getRM().GetString("MenuNewFile");
            this.loadFileToolStripMenuItem.Text = ResxConfig.getRM().GetString("MenuOpenFile");
            this.saveASToolStripMenuItem.Text = ResxConfig.getRM().GetString("MenuSaveAS");
            this.exitToolStripMenuItem.Text = ResxConfig.getRM().GetString("MenuExit");

            this.techniqueToolStripMenuItem.Text = ResxConfig.getRM().GetString("techniqueToolStripMenuItem");
            this.parametersToolStripMenuItem.Text = ResxConfig.getRM().GetString("parametersToolStripMenuItem");
            this.filterSettingToolStripMenuItem.Text = ResxConfig.getRM().GetString("filterSettingToolStripMenuItem");
            this.magnifySettingToolStripMenuItem.Text = ResxConfig.getRM().GetString("magnifySettingToolStripMenuItem");
            this.dummyResistanceToolStripMenuItem.Text = ResxConfig.getRM().GetString("dummyResistanceToolStripMenuItem");
            this.connectToolStripMenuItem.Text = ResxConfig.getRM().GetString("connectToolStripMenuItem");
            
            this.runResumeToolStripMenuItem.Text = ResxConfig.getRM().GetString("runResumeToolStripMenuItem");
            this.pauseToolStripMenuItem.Text = ResxConfig.getRM().GetString("pauseToolStripMenuItem");
            this.stopToolStripMenuItem.Text = ResxConfig.getRM().GetString("stopToolStripMenuItem");
            this.openCircuitPotentialToolStripMenuItem.Text = ResxConfig.getRM().GetString("openCircuitPotentialToolStripMenuItem");
            this.iRCompensationToolStripMenuItem.Text = ResxConfig.getRM().GetString("iRCompensationToolStripMenuItem");
            
            this.overlayPlotsToolStripMenuItem.Text = ResxConfig.getRM().GetString("overlayPlotsToolStripMenuItem");
            this.addDataToOverlayToolStripMenuItem.Text = ResxConfig.getRM().GetString("addDataToOverlayToolStripMenuItem");
            this.smoothToolStripMenuItem.Text = ResxConfig.getRM().GetString("smoothToolStripMenuItem");
            this.integrationToolStripMenuItem.Text = ResxConfig.getRM().GetString("integrationToolStripMenuItem");
            this.derivativesToolStripMenuItem.Text = ResxConfig.getRM().GetString("derivativesToolStripMenuItem");



            this.ToolsToolStripMenuItem.Text = ResxConfig.getRM().GetString("MenuTools");
            this.microscopeToolStripMenuItem.Text = ResxConfig.getRM().GetString("MenuMicroscope");
            this.probeMoveToolStripMenuItem.Text = ResxConfig.getRM().GetString("ProbeMove");

            this.FileStripButton.Text = ResxConfig.getRM().GetString("MenuNewFile");
            this.toolStripButton1.Text = ResxConfig.getRM().GetString("MenuOpenFile");
            this.toolStripButton2.Text = ResxConfig.getRM().GetString("MenuSaveAS");
            this.toolStripButton3.Text = ResxConfig.getRM().GetString("techniqueToolStripMenuItem");
            this.toolStripButton4.Text = ResxConfig.getRM().GetString("parametersToolStripMenuItem");
            this.toolStripButton5.Text = ResxConfig.getRM().GetString("runResumeToolStripMenuItem");
            this.toolStripButton6.Text = ResxConfig.getRM().GetString("pauseToolStripMenuItem");
            this.toolStripButton7.Text = ResxConfig.getRM().GetString("stopToolStripMenuItem");
            this.toolStripButton8.Text = ResxConfig.getRM().GetString("overlayPlotsToolStripMenuItem");
            this.toolStripButton9.Text = ResxConfig.getRM().GetString("iRCompensationToolStripMenuItem");
            this.toolStripButton11.Text = ResxConfig.getRM().GetString("smoothToolStripMenuItem");
            this.toolStripButton13.Text = ResxConfig.getRM().GetString("derivativesToolStripMenuItem");
            this.toolStripButton12.Text = ResxConfig.getRM().GetString("integrationToolStripMenuItem");

            this.languageToolStripMenuItem.Text = ResxConfig.getRM().GetString("language");
            this.englishToolStripMenuItem.Text = ResxConfig.getRM().GetString("English");
            this.chineseToolStripMenuItem.Text = ResxConfig.getRM().GetString("Chinese");

            this.definePeakToolStripMenuItem.Text = ResxConfig.getRM().GetString("DefinePeak");

            this.ExperBtn(true, false, false);
        }
        private void init_other_setting()
        {
            // Replaces ConfigData.ic with a new connection object and opens it. Connect later
            // calls OpenFile again and reports a failure there.
            IOControl_c ic = new IOControl_c();
            ConfigData.ic = ic;
            ConfigData.ic.OpenFile();

            // Builds the technique list that run, file loading and overlays later search by name.
            TechSetting.initial();
            // The state object is given this form, and then the stop message sets its starting
            // state.
            GlobalParameter.experiment_state = new ExperimentState(this);
            GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
        }
        private void init_setting_file()
        {
            // The window title and the optional iR, dummy resistor, OCV, probe move and microscope
            // items follow the application settings. The iR toolbar button and the separator
            // before Connect are toggled together with their menu items.
            this.Text = SECMGUI.Properties.Settings.Default.main_text;
            this.iRCompensationToolStripMenuItem.Visible = SECMGUI.Properties.Settings.Default.is_ir;
            this.toolStripButton9.Visible = SECMGUI.Properties.Settings.Default.is_ir;
            this.dummyResistanceToolStripMenuItem.Visible = SECMGUI.Properties.Settings.Default.is_dr;
            this.toolStripSeparator6.Visible = SECMGUI.Properties.Settings.Default.is_dr;
            this.openCircuitPotentialToolStripMenuItem.Visible = SECMGUI.Properties.Settings.Default.is_ocv;
            this.probeMoveToolStripMenuItem.Visible = SECMGUI.Properties.Settings.Default.is_pm;
            this.ToolsToolStripMenuItem.Visible = SECMGUI.Properties.Settings.Default.is_mic;
            this.microscopeToolStripMenuItem.Visible = SECMGUI.Properties.Settings.Default.is_mic;
        }
        //实验参数选择菜单  在工具栏
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal technique window that is given this form.
            TechniqueForm tf = new TechniqueForm();
            tf.setForm(this);
            tf.Show();
            
        }
        //实验运行按钮
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Without a chosen technique, the run request is ignored and no message reaches the
            // state object.
            if (TechSetting.getTechData() == null)
            {
                return;
            }
            GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.run);
        }
        public void resume() 
        {
            fm.Resume();
        }
        /// <summary>
        /// Opens a new chart window first, then looks up the controller by technique name. fm is
        /// overwritten even when the lookup returns null, and in that case nothing runs.
        /// </summary>
        public void run()//实验打开界面  一般不会出现
        {
            ShowNewForm();//创建新的窗口
            fm = reflection_manager.get_experiment(TechSetting.getTechData().GetTechName());
            if (fm != null)
            {
                fm.run(this, sf1);
            }
        }
        //实验参数配置按钮
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            getParaForm();
        }
        /// <summary>
        /// Opens the parameter form named by the technique's parameter link. Nothing happens when
        /// there is no technique or no matching form.
        /// </summary>
        public void getParaForm() 
        {
            if (TechSetting.getTechData() != null)
            {
                Form frm = reflection_manager.get_parameter_form(TechSetting.getTechData().GetParaLink());
                if (frm != null)
                {
                    frm.Show();
                }
            }
        }
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            derivativesToolStripMenuItem_Click(sender, e);
        }
        private void dummyResistanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check mark and sets GlobalParameter.UseDummyResistor as a float: 1 when
            // checked, 0 when not.
            if (dummyResistanceToolStripMenuItem.Checked)
            {
                dummyResistanceToolStripMenuItem.Checked = false;
                GlobalParameter.UseDummyResistor = 0.0f;
            }
            else {
                dummyResistanceToolStripMenuItem.Checked = true;
                GlobalParameter.UseDummyResistor = 1.0f;
            }
        }
        //文件菜单栏中的打开按钮
        private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewLoadFile();
        }
        //新建文件菜单栏
        private void newFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowNewForm();
        }
        //新建文件按钮
        private void FileStripButton_Click(object sender, EventArgs e)
        {
            // Menu items and toolbar buttons share work by calling one another's handlers, so each
            // action has a single implementation.
            newFileToolStripMenuItem_Click(sender, e);
        }
        //实验技术
        private void techniqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton3_Click(sender, e);
        }
        //实验参数
        private void parametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton4_Click(sender, e);
        }
        //实验运行
        private void runResumeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton5_Click(sender, e);
        }
        //实验暂停
        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton6_Click(sender, e);
        }
        //实验停止
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton7_Click(sender, e);
        }
        #endregion
       
        //运行摄像头程序
        public void CreateCramera() 
        {
            //运行显微镜摄像头程序
            RunProcess.StartInfo.FileName = FileName;
            // Shell execute must be off for the streams to be redirected. The camera program runs
            // without a window, with its input, output and error captured by this process.
            RunProcess.StartInfo.UseShellExecute = false;
            RunProcess.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息
            RunProcess.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
            RunProcess.StartInfo.RedirectStandardError = true;//重定向标准错误输出
            RunProcess.StartInfo.CreateNoWindow = true;//不显示程序窗口
            RunProcess.Start();//启动程序
        }
        public bool KillProcess(string name) 
        {
            // Kills only the first process whose name starts with the given text and returns true;
            // it returns false when none match. Process names carry no .exe suffix, so
            // testcvMouse01 matches the camera program.
            foreach (Process proc in Process.GetProcesses()) 
            {
                if (proc.ProcessName.StartsWith(name)) 
                {
                    proc.Kill();
                    return true;
                }
            }
            return false;
        }
        //显微镜菜单里面的打开
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            CreateCramera();
        }
        //显微镜菜单里面的关闭
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Kills by name first, then Close frees the resources held by RunProcess.
            KillProcess("testcvMouse01");
            RunProcess.Close();
        }
        //关闭窗口事件
        private void SECMMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels closing while TechniqueData reports that the experiment has not stopped.
            if (!TechniqueData.getStopped())
            {
                MessageBox.Show("Please terminate experiment before close this window.", "Warning", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }
        //运行探针移动程序
        private void probeMoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new PMForm().ShowDialog();
        }
        //保存文件按钮
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            SaveFile();
        }
        private void SaveFile()
        {
            // sf1 is overwritten here, so it follows the active window until a new chart window is
            // created.
            sf1=this.ActiveMdiChild as IForm;
            // There is nothing to save when no chart window is active (none, or an overlay).
            if (sf1 == null)
            {
                return;
            }
           
            SaveFileDialog fDialog = new SaveFileDialog();
            fDialog.Filter = "数据文件|*.bin";
            fDialog.AddExtension = true;
            fDialog.Title = "保存文件";
            fDialog.RestoreDirectory = true;
            fDialog.FilterIndex = 0;
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                String file = fDialog.FileName.ToString();
                String[] str = file.Split('.');
                // The extension test splits on dots and compares the last part exactly. data.bin
                // saves data.bin and a text export data.bin.txt, while a name whose last part is
                // not exactly bin, such as data.BIN, becomes data.BIN.bin with export
                // data.BIN.bin.txt.
                if (str[str.Length - 1].Equals("bin"))
                {
                    this.sf1.getControl().Save(fDialog.FileName);
                    this.sf1.getControl().Export(fDialog.FileName+".txt");
                }
                else 
                {
                    this.sf1.getControl().Save(fDialog.FileName + ".bin");
                    this.sf1.getControl().Export(fDialog.FileName + ".bin" + ".txt");
                }

            }
        }
        public void NewSaveOneFile(string filename) 
        {
            SaveLoad.save(filename);
        }
        
        private void saveIntoFileTxt(string aline, FileStream fs)
        {
            // Text is encoded as GB2312 before writing, so the bytes are not UTF-8.
            byte[] bline = System.Text.Encoding.GetEncoding("gb2312").GetBytes(aline);
            fs.Write(bline, 0, bline.Length);
        }
        public void saveIntoFileBin(string str, BinaryWriter ww)
        {
            // BinaryWriter.Write(string) writes a length prefix before the bytes, matching the
            // ReadString calls that read file headers below.
            ww.Write(str);
        }
        /// <summary>
        /// Each double takes 8 bytes. The three-value overload below adds a second Y value for
        /// files with two series.
        /// </summary>
        public void saveIntoFileBin(double x, double y, System.IO.BinaryWriter ww)
        {
            ww.Write(x);
            ww.Write(y);
        }
        public void saveIntoFileBin(double x, double y, double y2, System.IO.BinaryWriter ww)
        {
            ww.Write(x);
            ww.Write(y);
            ww.Write(y2);
        }

        //界面上停止按钮
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Stop, like run and pause, only sends a message to the state object rather than
            // calling fm directly.
            GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
        }
        public void stop()
        {
            //停止实验
            fm.Stop();
        }
        public void get_ir_parameter()
        {
        }
        //打开文件按钮
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            NewLoadFile();
        }
         /// <summary>
         /// Loads through SaveLoad, which fills SaveLoadConfig.Tech. The technique list is then
         /// rebuilt and searched by that name, and the new window loads the experiment itself. The
         /// menus and toolbar call NewLoadFile instead.
         /// </summary>
         private void OldLoadFile()
        {
            OpenFileDialog fDialog = new OpenFileDialog();
            fDialog.Filter = "数据文件|*.bin";
            fDialog.AddExtension = true;
            fDialog.FilterIndex = 13;
            fDialog.Title = "打开文件";
            fDialog.RestoreDirectory = true;
            fDialog.Multiselect = false;
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                SaveLoad.load(fDialog.FileName);
                TechSetting.initial();//从现有文件中读取实验
                TechData temp = new TechData();
                for (int i = 0; i < TechSetting.techList.Count; i++)
                {
                    // When nothing matches, the method keeps a blank TechData, which becomes the
                    // current technique.
                    if (SaveLoadConfig.Tech == TechSetting.techList[i].GetTechName())
                    {
                        temp = TechSetting.techList[i];
                        break;
                    }
                }
                TechSetting.setTechData(temp);
                ShowNewForm();//建立新的窗口
                this.sf1.LoadExperiment();
            }
        }
        private void NewLoadFile()
        {
            OpenFileDialog fDialog = new OpenFileDialog();
            fDialog.Filter = "数据文件|*.bin";
            fDialog.AddExtension = true;
            fDialog.FilterIndex = 13;
            fDialog.Title = "打开文件";
            fDialog.RestoreDirectory = true;
            fDialog.Multiselect = false;
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                load_one_file(fDialog.FileName);
            }
        }
        /// <summary>
        /// Reads the technique name and float data from a file, upgrades older layouts, selects the
        /// technique by name, and opens a chart window titled with the path, filled by that
        /// technique's controller. The Open menu, the toolbar and drag and drop all use this
        /// method.
        /// </summary>
        private void load_one_file(String file_name)
        {
            String tech = "";
            List<float> list_float = new List<float>();
            string error = "";
            new FileSaveLoad().loaddata(file_name, ref tech, ref list_float, ref error);
            // When the first reader returns no technique name, the file is reread from the start
            // with file_v1tov2 into a fresh list.
            if (tech == "")
            {
                list_float = new List<float>();
                new file_version().file_v1tov2(file_name, ref tech, ref list_float);
            }
            // The error string doubles as a version marker: IMP data reported as version2.0 is
            // converted in place by imp_v2_to_v3.
            if (tech == "IMP" && error=="version2.0")
            {
                new file_version().imp_v2_to_v3(ref list_float);
            }
            // The technique list is rebuilt before the name search, so a name missing from it
            // leaves a blank TechData as the current technique.
            TechSetting.initial();//从现有文件中读取实验

            TechData temp = new TechData();
            for (int i = 0; i < TechSetting.techList.Count; i++)
            {
                if (tech == TechSetting.techList[i].GetTechName())
                {
                    temp = TechSetting.techList[i];
                    break;
                }
            }
            TechSetting.setTechData(temp);

            // This is a local controller, so the field fm that pause, stop and resume use is not
            // replaced.
            ExpControl fm = reflection_manager.get_experiment(TechSetting.getTechData().GetTechName());
            // A technique with no controller opens nothing.
            if (fm == null)
            {
                return;
            }
            
            ShowNewForm(file_name);//建立新的窗口
            
            // sf1 is the window that ShowNewForm just created, so the controller fills that
            // window.
            fm.Load(list_float, this, sf1);
        }


        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            //暂停
            GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.pause);
        }
        public void pause()
        {
            fm.Pause();
        }
        //实验按钮是否可以使用
        public void ExperBtn(bool run,bool pause,bool stop) {
        }

        public void setStop() 
        {
        }



        //界面上iR补偿按钮
        private void iRCompensationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new IRTestForm().ShowDialog();
        }

        //第一个参数 ,false表示Dummy不可用
        public void isDR(bool ause) {
            // Enables or disables the dummy resistor menu item without changing its check mark or
            // GlobalParameter.UseDummyResistor.
            this.dummyResistanceToolStripMenuItem.Enabled = ause;
        }




        //数据处理
        private void smoothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toDataproc("Smooth",1);
        }
        private void toDataproc(string name, int flag)
        {
            // Acts only when the active child's type name is SecmForm, so overlays and an empty
            // workspace are ignored. The dialog is modal, so processing starts after it closes.
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.GetType().Name == "SecmForm")
            {
                DataProcForm dpf = new DataProcForm();
                dpf.setName(name);
                dpf.ShowDialog();
                while (dpf.IsDisposed) ;
                Console.WriteLine(flag);
                SecmForm secm_form = (SecmForm)this.ActiveMdiChild;
                // The chart's primary and second series are processed with the same flag and
                // handed back to the window together.
                secm_form.DataProc(getAfterList(secm_form.getList(), flag), getAfterList(secm_form.getList2(), flag));
            }
        }
        /// <summary>
        /// Takes only the Y values of the points, ignoring X, and runs DataProc with
        /// GlobalParameter.distance. Flag 1 smooths, 2 differentiates and any other value
        /// integrates. A null or empty list returns an empty list without running any DataProc
        /// method.
        /// </summary>
        private List<double> getAfterList(PointPairList alist, int flag)
        {
            DataProc dp = new DataProc();
            List<double> after_list = new List<double>();
            if (alist != null && alist.Count > 0)
            {
                List<double> temp = new List<double>();
                for (int i = 0; i < alist.Count; i++)
                {
                    temp.Add(alist[i].Y);
                }
                Console.WriteLine("temp" + temp.Count);
                if (flag == 1)
                {
                    after_list = dp.Smooth(temp, GlobalParameter.distance);
                }
                else if (flag == 2)
                {
                    after_list = dp.Derivatives(temp, GlobalParameter.distance);
                }
                else
                {
                    after_list = dp.Integration(temp, GlobalParameter.distance);
                }
            }
            Console.WriteLine(after_list.Count);
            return after_list;
        }
        /// <summary>
        /// form打开菜单栏  derivative
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void derivativesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toDataproc("Derivatives",2);
        }
        private void integrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toDataproc("Integration",3);
        }

        /// <summary>
        /// form打开菜单栏  overlayPlots功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void overlayPlotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnOverlay();
        }
        /// <summary>
        /// Builds an overlay window from several .bin files of one technique. The files are picked
        /// and their technique names compared, and the first file's technique becomes the current
        /// one. Each file's floats are then read, and the controller fills the overlay before it is
        /// shown as an MDI child.
        /// </summary>
        private void OnOverlay()
        {
            OverlayForm overlay = new OverlayForm();
            FormConfig fc = new FormConfig();
            List<String> filepath_list = getFileList();
            // Cancelling the dialog returns an empty list, which ends the method here.
            if (filepath_list.Count < 1)
                return;
            if (!checkFile(filepath_list))
            {
                MessageBox.Show("实验类型不一致！");
                return;
            }
            //加载一个实验
            String tech = getTechNameForFile(filepath_list[0]);
            // This changes the program's current technique to the files' technique, which later
            // runs and parameter forms will use.
            TechSetting.setTechData(this.lookup_tech(tech));
            overlay.set_name_list(filepath_list);
            
            string error = "";
            List<List<float>> float_list_list = new List<List<float>>();
            for (int i = 0; i < filepath_list.Count; i++)
            {
                String tech1 = "";
                List<float> list_float = new List<float>();
                // Each file's floats go into their own inner list, in the same order as the name
                // list given to the overlay.
                new FileSaveLoad().loaddata(filepath_list[i], ref tech1, ref list_float, ref error);
                float_list_list.Add(list_float);
            }
            // A local controller, so the field fm that pause, stop and resume act on stays with
            // the run. A technique with no controller overlays nothing.
            ExpControl fm = reflection_manager.get_experiment(TechSetting.getTechData().GetTechName());
            if (fm == null)
            {
                return;
            }
            fm.OnOverlay(float_list_list, this, overlay);
            overlay.MdiParent = this;
            overlay.Text = "overlay";
            overlay.Show();


        }
        /// <summary>
        /// Uses a multi-select dialog. It returns paths in the order the dialog reports them, or an
        /// empty list on cancel.
        /// </summary>
        private List<String> getFileList() 
        {
            List<String> filepath_list=new List<String>();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "bin文件|*.bin|所有文件|*.*";
            ofd.AddExtension = true;
            ofd.FilterIndex = 13;
            ofd.Title = "打开文件";
            ofd.RestoreDirectory = true;
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in ofd.FileNames)
                {
                    filepath_list.Add(file);
                }
                return filepath_list;
            }
            else
            {
                return filepath_list;
            }
        }

        /// <summary>
        /// Expects at least one path; both callers return early on an empty list. Returns true when
        /// every file's technique name equals the first file's, so a single file always passes.
        /// </summary>
        private bool checkFile(List<String> file_list) 
        {
            String tech=this.getTechNameForFile(file_list[0]);
            for (int i = 1; i < file_list.Count; i++) 
            {
                if (tech != this.getTechNameForFile(file_list[i])) 
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the technique list and returns the entry with an equal name, or a new blank
        /// TechData when none matches.
        /// </summary>
        private TechData lookup_tech(String tech_name)
        {
            TechSetting.initial();//从现有文件中读取实验
            List<TechData> techs=TechSetting.techList;
            TechData temp = new TechData();
            for (int i = 0; i < techs.Count; i++)
            {
                if (tech_name == techs[i].GetTechName())
                {
                    temp = techs[i];
                    break;
                }
            }
            return temp;
        }
        /// <summary>
        /// The file header starts with two length-prefixed strings, and the second one is the
        /// technique name. The first is read and discarded.
        /// </summary>
        private String getTechNameForFile(String file_name)
        {
            FileStream fs = new FileStream(file_name, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            br.ReadString();
            String name = br.ReadString();
            br.Close();
            fs.Close();
            return name;
        }

        /// <summary>
        /// After the two strings, the header holds a bool for a second Y series, an Int32 count,
        /// then that many name and float pairs. Sensitivity stores an index into
        /// GlobalParameter.sensitivity_list, so the listed entry is shown instead; for example, 2
        /// shows the third entry.
        /// </summary>
        private void getTechForFormConfig(String file_name,ref List<String> ExpPara,ref FormConfig fc)
        {
            FileStream fs = new FileStream(file_name,FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            br.ReadString();
            br.ReadString();
            bool isY2 = br.ReadBoolean();
            int parametersNumber = br.ReadInt32();
            fc.setIsY2(isY2);
            for (int i = 0; i < parametersNumber; i++)
            {
                String variableName = br.ReadString();
                float variableContent = br.ReadSingle();
                if (variableName == "Sensitivity")
                {
                    ExpPara.Add(variableName + " = " + GlobalParameter.sensitivity_list[(int)variableContent]);
                }
                else 
                {
                    ExpPara.Add(variableName + " = " + variableContent.ToString());

                }
            }
            br.Close();
            fs.Close();
        }
        /// <summary>
        /// Skips the same header, then reads X,Y float pairs until the stream ends, with a Y2 after
        /// each pair when the header flag is set.
        /// </summary>
        private void getFileData(String file_name,OverlayForm of,FormConfig fc)
        {
            FileStream fs = new FileStream(file_name, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            br.ReadString();
            br.ReadString();
            bool isY2 = br.ReadBoolean();
            int parametersNumber = br.ReadInt32();
            for(int i=0;i<parametersNumber;i++){
                br.ReadString();
                br.ReadSingle();
            }
            of.NewOverlay();
            if(isY2)
                of.NewOverlay2();
            // Reaching the end of the file raises EndOfStreamException, which is the loop's normal
            // exit. The finally block closes both the reader and the stream.
            try {
                while (true) {
                    float X = br.ReadSingle();
                    float Y = br.ReadSingle();
                    of.addOverlayPoint(X, Y);
                    if (isY2) 
                    {
                        float Y2 = br.ReadSingle();
                        of.addOverlayPoint2(X, Y2);
                        fc.setIsY2(isY2);
                    }
                }
            }
            catch(EndOfStreamException){
            }
            finally{
                br.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// 添加数据到overlay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addDataToOverlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs an overlay as the active window; with a chart window or nothing active, the
            // method does nothing.
            OverlayForm of = this.ActiveMdiChild as OverlayForm;
            if (of == null) 
            {
                return;
            }
            FormConfig fc = of.getFC();

            List<String> filepath_list = getFileList();
            if (filepath_list.Count < 1)
                return;

            if (!checkFile(filepath_list))
            {
                MessageBox.Show("实验类型不一致！");
                return;
            }

            //加载一个实验
            if (of.getTech() != this.getTechNameForFile(filepath_list[0])) 
            {
                // Shows the overlay's technique name, then the mismatch message, before giving up.
                MessageBox.Show(of.getTech());
                MessageBox.Show("实验类型不一致！");
                return;
            }
            // File names are added before the data is read, which keeps names and data series in
            // the same order.
            of.add_file_names(filepath_list);
            List<List<float>> float_list_list = new List<List<float>>();
            for (int i = 0; i < filepath_list.Count; i++)
            {
                String error = "";
                String tech1 = "";
                List<float> list_float = new List<float>();
                new FileSaveLoad().loaddata(filepath_list[i], ref tech1, ref list_float, ref error);
                float_list_list.Add(list_float);
            }
            // Uses the overlay's technique, which the files match after the checks above (the
            // current technique may have changed since). The controller is local, as in OnOverlay.
            ExpControl fm = reflection_manager.get_experiment(of.getTech());
            fm.AddOverlay(float_list_list, this, of);
            of.Refresh();
        }


        #region 连接按钮。查询硬件
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // When OpenFile returns nonzero, no command is sent and the link error is shown.
            if (ConfigData.ic.OpenFile() != 0)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error") );
                return;
            }
            send_for_connect();
            bool temp=this.read_for_connect();
            if (temp)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_sucessful") );
            }
            else 
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error_1") );
            }
        }
        private void send_for_connect()
        {
            Data_stream ds = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7101),ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        private bool read_for_connect() 
        {
            // Shortens GlobalParameter.timeout to 0.5 for this one read and restores the old value
            // on every return path. Success needs a reply that decodes to the same command 7101
            // that send_for_connect wrote; a read error or a different command gives false.
            float timeout_temp=GlobalParameter.timeout;
            GlobalParameter.timeout = 0.5f;
            Data_stream ds=new Data_stream();
            send_command read_com = new send_command();
            int ret=ConfigData.ic.ReadFile(ref ds);
            if (ret != 0)
            {
                GlobalParameter.timeout = timeout_temp;
                return false;
            }
            new Protocol_Analysis_up().decode_send_command(ref read_com, ds);
            if ((int)read_com.m_command != 7101)
            {
                GlobalParameter.timeout = timeout_temp;
                return false;
            }
            GlobalParameter.timeout = timeout_temp;
            return true;
        }
        #endregion

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            OnOverlay();
        }

        #region 另存为、退出按钮
        //保存文件按钮
        private void saveASToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void ControlStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 以下都是快捷按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            iRCompensationToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            smoothToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            integrationToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Each of these setters enables or disables a toolbar button together with its menu item,
        /// keeping both entry points in step.
        /// </summary>
        public void set_run_button(bool ause) 
        {
            Console.WriteLine("run button");
            toolStripButton5.Enabled = ause;
            runResumeToolStripMenuItem.Enabled = ause;
        }
        public void set_pause_button(bool ause) 
        {
            toolStripButton6.Enabled = ause;
            pauseToolStripMenuItem.Enabled = ause;
        }
        public void set_stop_button(bool ause) 
        {
            toolStripButton7.Enabled = ause;
            stopToolStripMenuItem.Enabled = ause;
        }
        public void set_load_file_button(bool ause) 
        {
            toolStripButton1.Enabled = ause;
            loadFileToolStripMenuItem.Enabled = ause;
        }
        public void set_save_file_button(bool ause) 
        {
            toolStripButton2.Enabled = ause;
            saveASToolStripMenuItem.Enabled = ause;
        }
        public void set_technique_button(bool ause) 
        {
            toolStripButton3.Enabled = ause;
            techniqueToolStripMenuItem.Enabled = ause;
        }
        public void set_parameter_button(bool ause) 
        {
            toolStripButton4.Enabled = ause;
            parametersToolStripMenuItem.Enabled = ause;
        }

        /// <summary>
        /// language part
        /// </summary>
        #region language setting part

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The choice is stored for the next start. Menu text already loaded stays in the
            // current language, because only init_form_resource sets it.
            ALLConfig.current_language=ALLConfig.language_mode.EN;
            this.englishToolStripMenuItem.Checked = true;
            this.chineseToolStripMenuItem.Checked = false;
            MessageBox.Show("Next time will be effective!");
            SetLanguage("EN");

        }

        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ALLConfig.current_language = ALLConfig.language_mode.CH;
            this.englishToolStripMenuItem.Checked = false;
            this.chineseToolStripMenuItem.Checked = true;
            SetLanguage("CH");
            MessageBox.Show("下次生效");
        }

        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Writes the language code to the INI file that get_language reads at startup.
        /// </summary>
        private void SetLanguage(string l)
        {
            INIClass ini = new INIClass(language_path);
            Console.WriteLine(language_path);
            ini.IniWriteValue("Language", "Language", l);

        }
        #endregion


        private void findGuessPeakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Peak search runs only on a SecmForm. Both peak-finding menu items start hidden, and
            // nothing here shows them.
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.GetType().Name == "SecmForm")
            {
                SecmForm secm_form = (SecmForm)this.ActiveMdiChild;
                secm_form.find_guess_peak();
            }

        }

        private void findSPeakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.GetType().Name == "SecmForm")
            {
                SecmForm secm_form = (SecmForm)this.ActiveMdiChild;
                secm_form.find_s_peak();
            }
        }

        private void definePeakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            if (this.ActiveMdiChild == null) 
            {
                return;
            }

            // The modal peak dialog closes first. GlobalParameter.peakdata is then applied to the
            // active chart, and peak() is called on it.
            if (this.ActiveMdiChild.GetType().Name == "SecmForm")
            {
                DefinePeakForm dpf = new DefinePeakForm();
                dpf.ShowDialog();
                while (dpf.IsDisposed) ;
                SecmForm secm_form = (SecmForm)this.ActiveMdiChild;
                secm_form.set_peak(GlobalParameter.peakdata);
                secm_form.peak();
            }
        }


        #region 拖动文件打开
        /// <summary>
        /// The designer attaches this handler to both DragEnter and DragDrop. Files load one by one
        /// through load_one_file. An exception stops the loop and shows one message, and files
        /// loaded before it stay open.
        /// </summary>
        private void SECMMainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Array files = (System.Array)e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < files.Length; i++)
                {
                    load_one_file(files.GetValue(i).ToString());
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("OpenFileError"));
            }
        }
        #endregion






        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Shows the application's product version.
            MessageBox.Show("verson "+Application.ProductVersion.ToString());
        }



    }
}
