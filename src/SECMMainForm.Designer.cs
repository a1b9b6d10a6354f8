using System;
using System.Collections.Generic;
using System.Drawing;

namespace SECMGUI
{
    partial class SECMMainForm
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SECMMainForm));
            this.menuStripFile = new System.Windows.Forms.MenuStrip();
            this.FileStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetupStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.techniqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.filterSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magnifySettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dummyResistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.probeMoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ControlStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runResumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.openCircuitPotentialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iRCompensationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GraphicsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overlayPlotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDataToOverlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definePeakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProcStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.derivativesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.integrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findGuessPeakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findSPeakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microscopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.FileStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.menuStripFile.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripFile
            // 
            this.menuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileStripMenuItem,
            this.SetupStripMenuItem,
            this.ControlStripMenuItem,
            this.GraphicsStripMenuItem,
            this.DataProcStripMenuItem,
            this.languageToolStripMenuItem,
            this.ToolsToolStripMenuItem,
            this.HelpStripMenuItem});
            this.menuStripFile.Location = new System.Drawing.Point(0, 0);
            this.menuStripFile.Name = "menuStripFile";
            this.menuStripFile.Padding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.menuStripFile.Size = new System.Drawing.Size(1451, 30);
            this.menuStripFile.TabIndex = 0;
            this.menuStripFile.Text = "menuStrip1";
            // 
            // FileStripMenuItem
            // 
            this.FileStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileToolStripMenuItem,
            this.loadFileToolStripMenuItem,
            this.saveASToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.FileStripMenuItem.Name = "FileStripMenuItem";
            this.FileStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.FileStripMenuItem.Text = "&File";
            // 
            // newFileToolStripMenuItem
            // 
            this.newFileToolStripMenuItem.Name = "newFileToolStripMenuItem";
            this.newFileToolStripMenuItem.Size = new System.Drawing.Size(135, 24);
            this.newFileToolStripMenuItem.Text = "New File";
            this.newFileToolStripMenuItem.Click += new System.EventHandler(this.newFileToolStripMenuItem_Click);
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(135, 24);
            this.loadFileToolStripMenuItem.Text = "LoadFile";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripMenuItem_Click);
            // 
            // saveASToolStripMenuItem
            // 
            this.saveASToolStripMenuItem.Name = "saveASToolStripMenuItem";
            this.saveASToolStripMenuItem.Size = new System.Drawing.Size(135, 24);
            this.saveASToolStripMenuItem.Text = "Save AS";
            this.saveASToolStripMenuItem.Click += new System.EventHandler(this.saveASToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(135, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // SetupStripMenuItem
            // 
            this.SetupStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.techniqueToolStripMenuItem,
            this.parametersToolStripMenuItem,
            this.toolStripSeparator5,
            this.filterSettingToolStripMenuItem,
            this.magnifySettingToolStripMenuItem,
            this.dummyResistanceToolStripMenuItem,
            this.toolStripSeparator6,
            this.connectToolStripMenuItem,
            this.probeMoveToolStripMenuItem});
            this.SetupStripMenuItem.Name = "SetupStripMenuItem";
            this.SetupStripMenuItem.Size = new System.Drawing.Size(59, 24);
            this.SetupStripMenuItem.Text = "&Setup";
            // 
            // techniqueToolStripMenuItem
            // 
            this.techniqueToolStripMenuItem.Name = "techniqueToolStripMenuItem";
            this.techniqueToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.techniqueToolStripMenuItem.Text = "Technique";
            this.techniqueToolStripMenuItem.Click += new System.EventHandler(this.techniqueToolStripMenuItem_Click);
            // 
            // parametersToolStripMenuItem
            // 
            this.parametersToolStripMenuItem.Name = "parametersToolStripMenuItem";
            this.parametersToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.parametersToolStripMenuItem.Text = "Parameters";
            this.parametersToolStripMenuItem.Click += new System.EventHandler(this.parametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(200, 6);
            // 
            // filterSettingToolStripMenuItem
            // 
            this.filterSettingToolStripMenuItem.Name = "filterSettingToolStripMenuItem";
            this.filterSettingToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.filterSettingToolStripMenuItem.Text = "Filter Setting";
            this.filterSettingToolStripMenuItem.Visible = false;
            // 
            // magnifySettingToolStripMenuItem
            // 
            this.magnifySettingToolStripMenuItem.Name = "magnifySettingToolStripMenuItem";
            this.magnifySettingToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.magnifySettingToolStripMenuItem.Text = "Magnify Setting";
            this.magnifySettingToolStripMenuItem.Visible = false;
            // 
            // dummyResistanceToolStripMenuItem
            // 
            this.dummyResistanceToolStripMenuItem.Name = "dummyResistanceToolStripMenuItem";
            this.dummyResistanceToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.dummyResistanceToolStripMenuItem.Text = "Dummy Resistance";
            this.dummyResistanceToolStripMenuItem.Click += new System.EventHandler(this.dummyResistanceToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(200, 6);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // probeMoveToolStripMenuItem
            // 
            this.probeMoveToolStripMenuItem.Name = "probeMoveToolStripMenuItem";
            this.probeMoveToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
            this.probeMoveToolStripMenuItem.Text = "Probe Move";
            this.probeMoveToolStripMenuItem.Visible = false;
            this.probeMoveToolStripMenuItem.Click += new System.EventHandler(this.probeMoveToolStripMenuItem_Click);
            // 
            // ControlStripMenuItem
            // 
            this.ControlStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runResumeToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripSeparator7,
            this.openCircuitPotentialToolStripMenuItem,
            this.iRCompensationToolStripMenuItem});
            this.ControlStripMenuItem.Name = "ControlStripMenuItem";
            this.ControlStripMenuItem.Size = new System.Drawing.Size(70, 24);
            this.ControlStripMenuItem.Text = "&Control";
            this.ControlStripMenuItem.Click += new System.EventHandler(this.ControlStripMenuItem_Click);
            // 
            // runResumeToolStripMenuItem
            // 
            this.runResumeToolStripMenuItem.Name = "runResumeToolStripMenuItem";
            this.runResumeToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.runResumeToolStripMenuItem.Text = "Run/Resume";
            this.runResumeToolStripMenuItem.Click += new System.EventHandler(this.runResumeToolStripMenuItem_Click);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.pauseToolStripMenuItem.Text = "Pause";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(220, 6);
            // 
            // openCircuitPotentialToolStripMenuItem
            // 
            this.openCircuitPotentialToolStripMenuItem.Name = "openCircuitPotentialToolStripMenuItem";
            this.openCircuitPotentialToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.openCircuitPotentialToolStripMenuItem.Text = "Open Circuit Potential";
            this.openCircuitPotentialToolStripMenuItem.Click += new System.EventHandler(this.openCircuitPotentialToolStripMenuItem_Click);
            // 
            // iRCompensationToolStripMenuItem
            // 
            this.iRCompensationToolStripMenuItem.Name = "iRCompensationToolStripMenuItem";
            this.iRCompensationToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.iRCompensationToolStripMenuItem.Text = "iR Compensation";
            this.iRCompensationToolStripMenuItem.Click += new System.EventHandler(this.iRCompensationToolStripMenuItem_Click);
            // 
            // GraphicsStripMenuItem
            // 
            this.GraphicsStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlayPlotsToolStripMenuItem,
            this.addDataToOverlayToolStripMenuItem,
            this.definePeakToolStripMenuItem});
            this.GraphicsStripMenuItem.Name = "GraphicsStripMenuItem";
            this.GraphicsStripMenuItem.Size = new System.Drawing.Size(78, 24);
            this.GraphicsStripMenuItem.Text = "&Graphics";
            // 
            // overlayPlotsToolStripMenuItem
            // 
            this.overlayPlotsToolStripMenuItem.Name = "overlayPlotsToolStripMenuItem";
            this.overlayPlotsToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.overlayPlotsToolStripMenuItem.Text = "Overlay Plots....";
            this.overlayPlotsToolStripMenuItem.Click += new System.EventHandler(this.overlayPlotsToolStripMenuItem_Click);
            // 
            // addDataToOverlayToolStripMenuItem
            // 
            this.addDataToOverlayToolStripMenuItem.Name = "addDataToOverlayToolStripMenuItem";
            this.addDataToOverlayToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.addDataToOverlayToolStripMenuItem.Text = "Add Data to Overlay";
            this.addDataToOverlayToolStripMenuItem.Click += new System.EventHandler(this.addDataToOverlayToolStripMenuItem_Click);
            // 
            // definePeakToolStripMenuItem
            // 
            this.definePeakToolStripMenuItem.Name = "definePeakToolStripMenuItem";
            this.definePeakToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.definePeakToolStripMenuItem.Text = "Define Peak";
            this.definePeakToolStripMenuItem.Click += new System.EventHandler(this.definePeakToolStripMenuItem_Click);
            // 
            // DataProcStripMenuItem
            // 
            this.DataProcStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smoothToolStripMenuItem,
            this.derivativesToolStripMenuItem,
            this.integrationToolStripMenuItem,
            this.findGuessPeakToolStripMenuItem,
            this.findSPeakToolStripMenuItem});
            this.DataProcStripMenuItem.Name = "DataProcStripMenuItem";
            this.DataProcStripMenuItem.Size = new System.Drawing.Size(82, 24);
            this.DataProcStripMenuItem.Text = "&DataProc";
            // 
            // smoothToolStripMenuItem
            // 
            this.smoothToolStripMenuItem.Name = "smoothToolStripMenuItem";
            this.smoothToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.smoothToolStripMenuItem.Text = "Smooth...";
            this.smoothToolStripMenuItem.Click += new System.EventHandler(this.smoothToolStripMenuItem_Click);
            // 
            // derivativesToolStripMenuItem
            // 
            this.derivativesToolStripMenuItem.Name = "derivativesToolStripMenuItem";
            this.derivativesToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.derivativesToolStripMenuItem.Text = "Derivatives...";
            this.derivativesToolStripMenuItem.Click += new System.EventHandler(this.derivativesToolStripMenuItem_Click);
            // 
            // integrationToolStripMenuItem
            // 
            this.integrationToolStripMenuItem.Name = "integrationToolStripMenuItem";
            this.integrationToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.integrationToolStripMenuItem.Text = "Integration...";
            this.integrationToolStripMenuItem.Click += new System.EventHandler(this.integrationToolStripMenuItem_Click);
            // 
            // findGuessPeakToolStripMenuItem
            // 
            this.findGuessPeakToolStripMenuItem.Name = "findGuessPeakToolStripMenuItem";
            this.findGuessPeakToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.findGuessPeakToolStripMenuItem.Text = "Find Guess Peak";
            this.findGuessPeakToolStripMenuItem.Visible = false;
            this.findGuessPeakToolStripMenuItem.Click += new System.EventHandler(this.findGuessPeakToolStripMenuItem_Click);
            // 
            // findSPeakToolStripMenuItem
            // 
            this.findSPeakToolStripMenuItem.Name = "findSPeakToolStripMenuItem";
            this.findSPeakToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.findSPeakToolStripMenuItem.Text = "Find S Peak";
            this.findSPeakToolStripMenuItem.Visible = false;
            this.findSPeakToolStripMenuItem.Click += new System.EventHandler(this.findSPeakToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(86, 24);
            this.languageToolStripMenuItem.Text = "Language";
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(129, 24);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Checked = true;
            this.chineseToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            this.chineseToolStripMenuItem.Size = new System.Drawing.Size(129, 24);
            this.chineseToolStripMenuItem.Text = "Chinese";
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            // 
            // ToolsToolStripMenuItem
            // 
            this.ToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.microscopeToolStripMenuItem});
            this.ToolsToolStripMenuItem.Name = "ToolsToolStripMenuItem";
            this.ToolsToolStripMenuItem.Size = new System.Drawing.Size(57, 24);
            this.ToolsToolStripMenuItem.Text = "Tools";
            this.ToolsToolStripMenuItem.Visible = false;
            // 
            // microscopeToolStripMenuItem
            // 
            this.microscopeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.microscopeToolStripMenuItem.Name = "microscopeToolStripMenuItem";
            this.microscopeToolStripMenuItem.Size = new System.Drawing.Size(155, 24);
            this.microscopeToolStripMenuItem.Text = "microscope";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(114, 24);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(114, 24);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // HelpStripMenuItem
            // 
            this.HelpStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.HelpStripMenuItem.Name = "HelpStripMenuItem";
            this.HelpStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.HelpStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(119, 24);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileStripButton,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripSeparator2,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripSeparator3,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripSeparator4,
            this.toolStripButton11,
            this.toolStripButton13,
            this.toolStripButton12});
            this.toolStrip1.Location = new System.Drawing.Point(0, 30);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1451, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // FileStripButton
            // 
            this.FileStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FileStripButton.Image = ((System.Drawing.Image)(resources.GetObject("FileStripButton.Image")));
            this.FileStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FileStripButton.Name = "FileStripButton";
            this.FileStripButton.Size = new System.Drawing.Size(36, 36);
            this.FileStripButton.Text = "toolStripButton1";
            this.FileStripButton.Click += new System.EventHandler(this.FileStripButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton6.Text = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton7.Text = "toolStripButton7";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton8.Text = "toolStripButton8";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton9.Text = "toolStripButton9";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton10.Text = "toolStripButton10";
            this.toolStripButton10.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton11.Text = "toolStripButton11";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton13.Text = "toolStripButton13";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton12.Text = "toolStripButton12";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // SECMMainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1451, 749);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStripFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripFile;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SECMMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "                 ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SECMMainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SECMMainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SECMMainForm_DragDrop);
            this.menuStripFile.ResumeLayout(false);
            this.menuStripFile.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripFile;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetupStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ControlStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GraphicsStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DataProcStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpStripMenuItem;
        private System.Windows.Forms.ToolStripButton FileStripButton;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripMenuItem newFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveASToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem techniqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem filterSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem magnifySettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dummyResistanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runResumeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem openCircuitPotentialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iRCompensationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overlayPlotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDataToOverlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smoothToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem derivativesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem integrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem microscopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem probeMoveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findGuessPeakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findSPeakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definePeakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;


    }
}
