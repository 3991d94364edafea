namespace VGMA_v._0._2
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDigitizer = new System.Windows.Forms.TabPage();
            this.pbDigitizer = new System.Windows.Forms.PictureBox();
            this.panelTab1Right = new System.Windows.Forms.Panel();
            this.bAddSample = new System.Windows.Forms.Button();
            this.lbSample1 = new System.Windows.Forms.ListBox();
            this.tpVectorComparison = new System.Windows.Forms.TabPage();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTab1Main = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbZoom1 = new System.Windows.Forms.TextBox();
            this.bZoomOut1 = new System.Windows.Forms.Button();
            this.bZoomIn1 = new System.Windows.Forms.Button();
            this.bPlotScalebar = new System.Windows.Forms.Button();
            this.bPlotVectors = new System.Windows.Forms.Button();
            this.bMoveLM = new System.Windows.Forms.Button();
            this.bPlotLM = new System.Windows.Forms.Button();
            this.cmsDigitizerPB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.missingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inapplicableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDigitizerPBVector = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inapplicableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeVectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbVectors = new System.Windows.Forms.ListBox();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbScale = new System.Windows.Forms.TextBox();
            this.cmsLBSample1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importInapplicablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSampleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bAnalyze = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelTab2Right = new System.Windows.Forms.Panel();
            this.lbSample2 = new System.Windows.Forms.ListBox();
            this.pbVectorComp = new System.Windows.Forms.PictureBox();
            this.tbPlotAllCols = new System.Windows.Forms.TextBox();
            this.bPlotAll = new System.Windows.Forms.Button();
            this.tpPairwiseAnalysis = new System.Windows.Forms.TabPage();
            this.dgwPairwise = new System.Windows.Forms.DataGridView();
            this.tbSampleName = new System.Windows.Forms.TextBox();
            this.cbNumb = new System.Windows.Forms.CheckBox();
            this.cbLand = new System.Windows.Forms.CheckBox();
            this.cbVect = new System.Windows.Forms.CheckBox();
            this.cbPict = new System.Windows.Forms.CheckBox();
            this.cmsLBVectors1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.normalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.inapplicableToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cbDebW = new System.Windows.Forms.CheckBox();
            this.tbVectorName = new System.Windows.Forms.TextBox();
            this.pbPairCorrPlot = new System.Windows.Forms.PictureBox();
            this.pbPairDraw1 = new System.Windows.Forms.PictureBox();
            this.tpNexus = new System.Windows.Forms.TabPage();
            this.bNexusPAUP = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rbMethodPairAngl3 = new System.Windows.Forms.RadioButton();
            this.rbMethodPairAngl2 = new System.Windows.Forms.RadioButton();
            this.rbMethodPairAngl1 = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rbMethodScalRat3 = new System.Windows.Forms.RadioButton();
            this.rbMethodScalRat2 = new System.Windows.Forms.RadioButton();
            this.rbMethodScalRat1 = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbMethodSingAngl3 = new System.Windows.Forms.RadioButton();
            this.rbMethodSingAngl2 = new System.Windows.Forms.RadioButton();
            this.rbMethodSingAngl1 = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbMethodSingScal3 = new System.Windows.Forms.RadioButton();
            this.rbMethodSingScal2 = new System.Windows.Forms.RadioButton();
            this.rbMethodSingScal1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbWeightPairAngl = new System.Windows.Forms.TextBox();
            this.tbWeightScalRat = new System.Windows.Forms.TextBox();
            this.tbWeightSingAngl = new System.Windows.Forms.TextBox();
            this.tbWeightSingScal = new System.Windows.Forms.TextBox();
            this.tbWeightVectAppl = new System.Windows.Forms.TextBox();
            this.cbPairAngl = new System.Windows.Forms.CheckBox();
            this.cbScalRat = new System.Windows.Forms.CheckBox();
            this.cbSingAngl = new System.Windows.Forms.CheckBox();
            this.cbSingScal = new System.Windows.Forms.CheckBox();
            this.cbVectApplicabl = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rbMethodVectDiff3 = new System.Windows.Forms.RadioButton();
            this.rbMethodVectDiff2 = new System.Windows.Forms.RadioButton();
            this.rbMethodVectDiff1 = new System.Windows.Forms.RadioButton();
            this.tbWeightVectDiff = new System.Windows.Forms.TextBox();
            this.cbVectDiff = new System.Windows.Forms.CheckBox();
            this.bMoveSampleDown = new System.Windows.Forms.Button();
            this.bMoveSampleUp = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panelTab1Vectors = new System.Windows.Forms.Panel();
            this.panelTab1Sample = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panelLBVector = new System.Windows.Forms.Panel();
            this.panelLBSample = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbNCharPVec = new System.Windows.Forms.TextBox();
            this.tbNCharPAng = new System.Windows.Forms.TextBox();
            this.tbNCharPSca = new System.Windows.Forms.TextBox();
            this.tbNCharSAng = new System.Windows.Forms.TextBox();
            this.tbNCharSSca = new System.Windows.Forms.TextBox();
            this.tbNCharAppl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerAutosave = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.trackBarRotate = new System.Windows.Forms.TrackBar();
            this.cbVect2 = new System.Windows.Forms.CheckBox();
            this.cbLand2 = new System.Windows.Forms.CheckBox();
            this.cbNumb2 = new System.Windows.Forms.CheckBox();
            this.tbResolution = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarZoom = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbLineWdth = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.comboBoxPairDraw5 = new System.Windows.Forms.ComboBox();
            this.comboBoxPairDraw4 = new System.Windows.Forms.ComboBox();
            this.comboBoxPairDraw3 = new System.Windows.Forms.ComboBox();
            this.comboBoxPairDraw2 = new System.Windows.Forms.ComboBox();
            this.comboBoxPairDraw1 = new System.Windows.Forms.ComboBox();
            this.pbPairDraw5 = new System.Windows.Forms.PictureBox();
            this.pbPairDraw4 = new System.Windows.Forms.PictureBox();
            this.pbPairDraw3 = new System.Windows.Forms.PictureBox();
            this.pbPairDraw2 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.bSelectSampleGroupColor = new System.Windows.Forms.Button();
            this.colorDialogSampleGroup = new System.Windows.Forms.ColorDialog();
            this.bPlotContour = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.bPairwiseVectors = new System.Windows.Forms.Button();
            this.bPairwiseAngles = new System.Windows.Forms.Button();
            this.bPairwiseScalars = new System.Windows.Forms.Button();
            this.cbShowAllValues = new System.Windows.Forms.CheckBox();
            this.tbPlotGuideline = new System.Windows.Forms.TextBox();
            this.bPlotGuideline = new System.Windows.Forms.Button();
            this.cbGuidelines = new System.Windows.Forms.CheckBox();
            this.bNexusMrBayes = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tpDigitizer.SuspendLayout();
            this.panelTab1Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDigitizer)).BeginInit();
            this.panelTab1Right.SuspendLayout();
            this.panelTab1Vectors.SuspendLayout();
            this.panelLBVector.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panelTab1Sample.SuspendLayout();
            this.panelLBSample.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel3.SuspendLayout();
            this.cmsDigitizerPB.SuspendLayout();
            this.cmsDigitizerPBVector.SuspendLayout();
            this.cmsLBSample1.SuspendLayout();
            this.cmsLBVectors1.SuspendLayout();
            this.tpVectorComparison.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVectorComp)).BeginInit();
            this.panelTab2Right.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).BeginInit();
            this.panel1.SuspendLayout();
            this.tpPairwiseAnalysis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPairwise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairCorrPlot)).BeginInit();
            this.panel17.SuspendLayout();
            this.tpNexus.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDigitizer);
            this.tabControl1.Controls.Add(this.tpVectorComparison);
            this.tabControl1.Controls.Add(this.tpPairwiseAnalysis);
            this.tabControl1.Controls.Add(this.tpNexus);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1400, 800);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpDigitizer
            // 
            this.tpDigitizer.Controls.Add(this.panelTab1Main);
            this.tpDigitizer.Controls.Add(this.panelTab1Right);
            this.tpDigitizer.Controls.Add(this.panel3);
            this.tpDigitizer.Location = new System.Drawing.Point(4, 25);
            this.tpDigitizer.Name = "tpDigitizer";
            this.tpDigitizer.Size = new System.Drawing.Size(1392, 771);
            this.tpDigitizer.TabIndex = 0;
            this.tpDigitizer.Text = "Digitizer";
            this.tpDigitizer.UseVisualStyleBackColor = true;
            // 
            // panelTab1Main
            // 
            this.panelTab1Main.AutoScroll = true;
            this.panelTab1Main.Controls.Add(this.pbDigitizer);
            this.panelTab1Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTab1Main.Location = new System.Drawing.Point(0, 36);
            this.panelTab1Main.Name = "panelTab1Main";
            this.panelTab1Main.Size = new System.Drawing.Size(1092, 735);
            this.panelTab1Main.TabIndex = 0;
            // 
            // pbDigitizer
            // 
            this.pbDigitizer.Location = new System.Drawing.Point(0, 0);
            this.pbDigitizer.Name = "pbDigitizer";
            this.pbDigitizer.Size = new System.Drawing.Size(100, 100);
            this.pbDigitizer.TabIndex = 0;
            this.pbDigitizer.TabStop = false;
            this.pbDigitizer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbDigitizer_MouseClick);
            // 
            // panelTab1Right
            // 
            this.panelTab1Right.Controls.Add(this.panelTab1Vectors);
            this.panelTab1Right.Controls.Add(this.panelTab1Sample);
            this.panelTab1Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTab1Right.Location = new System.Drawing.Point(1092, 36);
            this.panelTab1Right.Name = "panelTab1Right";
            this.panelTab1Right.Size = new System.Drawing.Size(300, 735);
            this.panelTab1Right.TabIndex = 1;
            // 
            // panelTab1Vectors
            // 
            this.panelTab1Vectors.Controls.Add(this.panelLBVector);
            this.panelTab1Vectors.Controls.Add(this.panel16);
            this.panelTab1Vectors.Controls.Add(this.panel15);
            this.panelTab1Vectors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTab1Vectors.Location = new System.Drawing.Point(0, 367);
            this.panelTab1Vectors.Name = "panelTab1Vectors";
            this.panelTab1Vectors.Size = new System.Drawing.Size(300, 368);
            this.panelTab1Vectors.TabIndex = 0;
            // 
            // panelLBVector
            // 
            this.panelLBVector.Controls.Add(this.lbVectors);
            this.panelLBVector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLBVector.Location = new System.Drawing.Point(0, 30);
            this.panelLBVector.Name = "panelLBVector";
            this.panelLBVector.Size = new System.Drawing.Size(300, 302);
            this.panelLBVector.TabIndex = 0;
            // 
            // lbVectors
            // 
            this.lbVectors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVectors.ContextMenuStrip = this.cmsLBVectors1;
            this.lbVectors.FormattingEnabled = true;
            this.lbVectors.IntegralHeight = false;
            this.lbVectors.ItemHeight = 16;
            this.lbVectors.Location = new System.Drawing.Point(3, 0);
            this.lbVectors.Name = "lbVectors";
            this.lbVectors.Size = new System.Drawing.Size(294, 297);
            this.lbVectors.TabIndex = 0;
            this.lbVectors.SelectedIndexChanged += new System.EventHandler(this.lbVectors_SelectedIndexChanged);
            this.lbVectors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbVectors_MouseDown);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.cbDebW);
            this.panel16.Controls.Add(this.bAnalyze);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 332);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(300, 36);
            this.panel16.TabIndex = 1;
            // 
            // bAnalyze
            // 
            this.bAnalyze.Location = new System.Drawing.Point(3, 5);
            this.bAnalyze.Name = "bAnalyze";
            this.bAnalyze.Size = new System.Drawing.Size(100, 26);
            this.bAnalyze.TabIndex = 0;
            this.bAnalyze.Text = "Analyze";
            this.bAnalyze.UseVisualStyleBackColor = true;
            this.bAnalyze.Click += new System.EventHandler(this.bAnalyze_Click);
            // 
            // cbDebW
            // 
            this.cbDebW.AutoSize = true;
            this.cbDebW.Location = new System.Drawing.Point(112, 8);
            this.cbDebW.Name = "cbDebW";
            this.cbDebW.Size = new System.Drawing.Size(176, 21);
            this.cbDebW.TabIndex = 1;
            this.cbDebW.Text = "Show aligned shapes";
            this.cbDebW.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.tbVectorName);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(300, 30);
            this.panel15.TabIndex = 2;
            // 
            // tbVectorName
            // 
            this.tbVectorName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVectorName.Location = new System.Drawing.Point(3, 4);
            this.tbVectorName.Name = "tbVectorName";
            this.tbVectorName.Size = new System.Drawing.Size(294, 22);
            this.tbVectorName.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbVectorName, "Vector name");
            this.tbVectorName.Leave += new System.EventHandler(this.tbVectorName_Leave);
            // 
            // panelTab1Sample
            // 
            this.panelTab1Sample.Controls.Add(this.panelLBSample);
            this.panelTab1Sample.Controls.Add(this.panel13);
            this.panelTab1Sample.Controls.Add(this.panel14);
            this.panelTab1Sample.Controls.Add(this.panel12);
            this.panelTab1Sample.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTab1Sample.Location = new System.Drawing.Point(0, 0);
            this.panelTab1Sample.Name = "panelTab1Sample";
            this.panelTab1Sample.Size = new System.Drawing.Size(300, 367);
            this.panelTab1Sample.TabIndex = 1;
            // 
            // panelLBSample
            // 
            this.panelLBSample.Controls.Add(this.lbSample1);
            this.panelLBSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLBSample.Location = new System.Drawing.Point(0, 32);
            this.panelLBSample.Name = "panelLBSample";
            this.panelLBSample.Size = new System.Drawing.Size(300, 271);
            this.panelLBSample.TabIndex = 0;
            // 
            // lbSample1
            // 
            this.lbSample1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSample1.ContextMenuStrip = this.cmsLBSample1;
            this.lbSample1.FormattingEnabled = true;
            this.lbSample1.IntegralHeight = false;
            this.lbSample1.ItemHeight = 16;
            this.lbSample1.Location = new System.Drawing.Point(3, 0);
            this.lbSample1.Name = "lbSample1";
            this.lbSample1.Size = new System.Drawing.Size(294, 266);
            this.lbSample1.TabIndex = 0;
            this.lbSample1.SelectedIndexChanged += new System.EventHandler(this.lbSample1_SelectedIndexChanged);
            this.lbSample1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbSample1_MouseDown);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.tbSampleName);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(0, 303);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(300, 30);
            this.panel13.TabIndex = 1;
            // 
            // tbSampleName
            // 
            this.tbSampleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSampleName.Location = new System.Drawing.Point(3, 4);
            this.tbSampleName.Name = "tbSampleName";
            this.tbSampleName.Size = new System.Drawing.Size(294, 22);
            this.tbSampleName.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbSampleName, "Sample name");
            this.tbSampleName.TextChanged += new System.EventHandler(this.tbSampleName_TextChanged);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.tbScale);
            this.panel14.Controls.Add(this.bSelectSampleGroupColor);
            this.panel14.Controls.Add(this.comboBoxGroup);
            this.panel14.Controls.Add(this.label7);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 333);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(300, 34);
            this.panel14.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Group:";
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Location = new System.Drawing.Point(55, 5);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(140, 24);
            this.comboBoxGroup.TabIndex = 1;
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            this.comboBoxGroup.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGroup_SelectionChangeCommitted);
            this.comboBoxGroup.DropDown += new System.EventHandler(this.comboBoxGroup_DropDown);
            this.comboBoxGroup.TextUpdate += new System.EventHandler(this.comboBoxGroup_TextUpdate);
            // 
            // bSelectSampleGroupColor
            // 
            this.bSelectSampleGroupColor.Location = new System.Drawing.Point(198, 3);
            this.bSelectSampleGroupColor.Name = "bSelectSampleGroupColor";
            this.bSelectSampleGroupColor.Size = new System.Drawing.Size(29, 29);
            this.bSelectSampleGroupColor.TabIndex = 2;
            this.bSelectSampleGroupColor.Text = "";
            this.bSelectSampleGroupColor.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.bSelectSampleGroupColor, "Group colour");
            this.bSelectSampleGroupColor.Click += new System.EventHandler(this.bSelectSampleGroupColor_Click);
            // 
            // tbScale
            // 
            this.tbScale.Location = new System.Drawing.Point(233, 6);
            this.tbScale.Name = "tbScale";
            this.tbScale.Size = new System.Drawing.Size(64, 22);
            this.tbScale.TabIndex = 3;
            this.tbScale.Text = "1";
            this.toolTip1.SetToolTip(this.tbScale, "Length of the scale bar");
            this.tbScale.Leave += new System.EventHandler(this.tbScale_Leave);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.bMoveSampleDown);
            this.panel12.Controls.Add(this.bMoveSampleUp);
            this.panel12.Controls.Add(this.bAddSample);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(300, 32);
            this.panel12.TabIndex = 3;
            // 
            // bAddSample
            // 
            this.bAddSample.Location = new System.Drawing.Point(3, 3);
            this.bAddSample.Name = "bAddSample";
            this.bAddSample.Size = new System.Drawing.Size(100, 26);
            this.bAddSample.TabIndex = 0;
            this.bAddSample.Text = "Add sample";
            this.bAddSample.UseVisualStyleBackColor = true;
            this.bAddSample.Click += new System.EventHandler(this.bAddSample_Click);
            // 
            // bMoveSampleUp
            // 
            this.bMoveSampleUp.Location = new System.Drawing.Point(109, 3);
            this.bMoveSampleUp.Name = "bMoveSampleUp";
            this.bMoveSampleUp.Size = new System.Drawing.Size(60, 26);
            this.bMoveSampleUp.TabIndex = 1;
            this.bMoveSampleUp.Text = "Up";
            this.bMoveSampleUp.UseVisualStyleBackColor = true;
            this.bMoveSampleUp.Click += new System.EventHandler(this.bMoveSampleUp_Click);
            // 
            // bMoveSampleDown
            // 
            this.bMoveSampleDown.Location = new System.Drawing.Point(175, 3);
            this.bMoveSampleDown.Name = "bMoveSampleDown";
            this.bMoveSampleDown.Size = new System.Drawing.Size(60, 26);
            this.bMoveSampleDown.TabIndex = 2;
            this.bMoveSampleDown.Text = "Down";
            this.bMoveSampleDown.UseVisualStyleBackColor = true;
            this.bMoveSampleDown.Click += new System.EventHandler(this.bMoveSampleDown_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbGuidelines);
            this.panel3.Controls.Add(this.cbPict);
            this.panel3.Controls.Add(this.cbVect);
            this.panel3.Controls.Add(this.cbNumb);
            this.panel3.Controls.Add(this.cbLand);
            this.panel3.Controls.Add(this.tbPlotGuideline);
            this.panel3.Controls.Add(this.bPlotGuideline);
            this.panel3.Controls.Add(this.bPlotContour);
            this.panel3.Controls.Add(this.bPlotScalebar);
            this.panel3.Controls.Add(this.bPlotVectors);
            this.panel3.Controls.Add(this.bMoveLM);
            this.panel3.Controls.Add(this.bPlotLM);
            this.panel3.Controls.Add(this.tbZoom1);
            this.panel3.Controls.Add(this.bZoomOut1);
            this.panel3.Controls.Add(this.bZoomIn1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1392, 36);
            this.panel3.TabIndex = 2;
            // 
            // bZoomIn1
            // 
            this.bZoomIn1.Location = new System.Drawing.Point(3, 5);
            this.bZoomIn1.Name = "bZoomIn1";
            this.bZoomIn1.Size = new System.Drawing.Size(30, 26);
            this.bZoomIn1.TabIndex = 0;
            this.bZoomIn1.Text = "+";
            this.bZoomIn1.UseVisualStyleBackColor = true;
            this.bZoomIn1.Click += new System.EventHandler(this.bZoomIn1_Click);
            // 
            // bZoomOut1
            // 
            this.bZoomOut1.Location = new System.Drawing.Point(36, 5);
            this.bZoomOut1.Name = "bZoomOut1";
            this.bZoomOut1.Size = new System.Drawing.Size(30, 26);
            this.bZoomOut1.TabIndex = 1;
            this.bZoomOut1.Text = "-";
            this.bZoomOut1.UseVisualStyleBackColor = true;
            this.bZoomOut1.Click += new System.EventHandler(this.bZoomOut1_Click);
            // 
            // tbZoom1
            // 
            this.tbZoom1.Location = new System.Drawing.Point(69, 7);
            this.tbZoom1.Name = "tbZoom1";
            this.tbZoom1.ReadOnly = true;
            this.tbZoom1.Size = new System.Drawing.Size(50, 22);
            this.tbZoom1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.tbZoom1, "Zoom");
            // 
            // bPlotLM
            // 
            this.bPlotLM.Location = new System.Drawing.Point(130, 5);
            this.bPlotLM.Name = "bPlotLM";
            this.bPlotLM.Size = new System.Drawing.Size(90, 26);
            this.bPlotLM.TabIndex = 3;
            this.bPlotLM.Text = "Landmarks";
            this.bPlotLM.UseVisualStyleBackColor = true;
            this.bPlotLM.Click += new System.EventHandler(this.bPlotLM_Click);
            // 
            // bMoveLM
            // 
            this.bMoveLM.Location = new System.Drawing.Point(223, 5);
            this.bMoveLM.Name = "bMoveLM";
            this.bMoveLM.Size = new System.Drawing.Size(90, 26);
            this.bMoveLM.TabIndex = 4;
            this.bMoveLM.Text = "Move LM";
            this.bMoveLM.UseVisualStyleBackColor = true;
            this.bMoveLM.Click += new System.EventHandler(this.bMoveLM_Click);
            // 
            // bPlotVectors
            // 
            this.bPlotVectors.Location = new System.Drawing.Point(316, 5);
            this.bPlotVectors.Name = "bPlotVectors";
            this.bPlotVectors.Size = new System.Drawing.Size(90, 26);
            this.bPlotVectors.TabIndex = 5;
            this.bPlotVectors.Text = "Vectors";
            this.bPlotVectors.UseVisualStyleBackColor = true;
            this.bPlotVectors.Click += new System.EventHandler(this.bPlotVectors_Click);
            // 
            // bPlotScalebar
            // 
            this.bPlotScalebar.Location = new System.Drawing.Point(409, 5);
            this.bPlotScalebar.Name = "bPlotScalebar";
            this.bPlotScalebar.Size = new System.Drawing.Size(90, 26);
            this.bPlotScalebar.TabIndex = 6;
            this.bPlotScalebar.Text = "Scale bar";
            this.bPlotScalebar.UseVisualStyleBackColor = true;
            this.bPlotScalebar.Click += new System.EventHandler(this.bPlotScalebar_Click);
            // 
            // bPlotContour
            // 
            this.bPlotContour.Location = new System.Drawing.Point(502, 5);
            this.bPlotContour.Name = "bPlotContour";
            this.bPlotContour.Size = new System.Drawing.Size(90, 26);
            this.bPlotContour.TabIndex = 7;
            this.bPlotContour.Text = "Contour";
            this.bPlotContour.UseVisualStyleBackColor = true;
            this.bPlotContour.Click += new System.EventHandler(this.bPlotContour_Click);
            // 
            // bPlotGuideline
            // 
            this.bPlotGuideline.Location = new System.Drawing.Point(595, 5);
            this.bPlotGuideline.Name = "bPlotGuideline";
            this.bPlotGuideline.Size = new System.Drawing.Size(90, 26);
            this.bPlotGuideline.TabIndex = 8;
            this.bPlotGuideline.Text = "Guideline";
            this.bPlotGuideline.UseVisualStyleBackColor = true;
            this.bPlotGuideline.Click += new System.EventHandler(this.bPlotGuideline_Click);
            // 
            // tbPlotGuideline
            // 
            this.tbPlotGuideline.Location = new System.Drawing.Point(688, 7);
            this.tbPlotGuideline.Name = "tbPlotGuideline";
            this.tbPlotGuideline.Size = new System.Drawing.Size(30, 22);
            this.tbPlotGuideline.TabIndex = 9;
            this.tbPlotGuideline.Text = "3";
            this.toolTip1.SetToolTip(this.tbPlotGuideline, "Number of cross lines for a new guideline");
            // 
            // cbLand
            // 
            this.cbLand.AutoSize = true;
            this.cbLand.Checked = true;
            this.cbLand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLand.Location = new System.Drawing.Point(735, 8);
            this.cbLand.Name = "cbLand";
            this.cbLand.Size = new System.Drawing.Size(96, 21);
            this.cbLand.TabIndex = 10;
            this.cbLand.Text = "Landmarks";
            this.cbLand.UseVisualStyleBackColor = true;
            this.cbLand.CheckedChanged += new System.EventHandler(this.cbLand_CheckedChanged);
            // 
            // cbNumb
            // 
            this.cbNumb.AutoSize = true;
            this.cbNumb.Checked = true;
            this.cbNumb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNumb.Location = new System.Drawing.Point(835, 8);
            this.cbNumb.Name = "cbNumb";
            this.cbNumb.Size = new System.Drawing.Size(80, 21);
            this.cbNumb.TabIndex = 11;
            this.cbNumb.Text = "Numbers";
            this.cbNumb.UseVisualStyleBackColor = true;
            this.cbNumb.CheckedChanged += new System.EventHandler(this.cbNumb_CheckedChanged);
            // 
            // cbVect
            // 
            this.cbVect.AutoSize = true;
            this.cbVect.Checked = true;
            this.cbVect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVect.Location = new System.Drawing.Point(925, 8);
            this.cbVect.Name = "cbVect";
            this.cbVect.Size = new System.Drawing.Size(80, 21);
            this.cbVect.TabIndex = 12;
            this.cbVect.Text = "Vectors";
            this.cbVect.UseVisualStyleBackColor = true;
            this.cbVect.CheckedChanged += new System.EventHandler(this.cbVect_CheckedChanged);
            // 
            // cbPict
            // 
            this.cbPict.AutoSize = true;
            this.cbPict.Checked = true;
            this.cbPict.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPict.Location = new System.Drawing.Point(1005, 8);
            this.cbPict.Name = "cbPict";
            this.cbPict.Size = new System.Drawing.Size(80, 21);
            this.cbPict.TabIndex = 13;
            this.cbPict.Text = "Picture";
            this.cbPict.UseVisualStyleBackColor = true;
            this.cbPict.CheckedChanged += new System.EventHandler(this.cbPict_CheckedChanged);
            // 
            // cbGuidelines
            // 
            this.cbGuidelines.AutoSize = true;
            this.cbGuidelines.Checked = true;
            this.cbGuidelines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGuidelines.Location = new System.Drawing.Point(1085, 8);
            this.cbGuidelines.Name = "cbGuidelines";
            this.cbGuidelines.Size = new System.Drawing.Size(104, 21);
            this.cbGuidelines.TabIndex = 14;
            this.cbGuidelines.Text = "Guidelines";
            this.cbGuidelines.UseVisualStyleBackColor = true;
            this.cbGuidelines.CheckedChanged += new System.EventHandler(this.cbGuidelines_CheckedChanged);
            // 
            // cmsDigitizerPB
            // 
            this.cmsDigitizerPB.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDigitizerPB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem,
            this.missingToolStripMenuItem,
            this.inapplicableToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.cmsDigitizerPB.Name = "cmsDigitizerPB";
            this.cmsDigitizerPB.Size = new System.Drawing.Size(161, 100);
            this.cmsDigitizerPB.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsDigitizerPB_Closed);
            this.cmsDigitizerPB.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsDigitizerPB_ItemClicked);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.normalToolStripMenuItem.Text = "Normal";
            // 
            // missingToolStripMenuItem
            // 
            this.missingToolStripMenuItem.Name = "missingToolStripMenuItem";
            this.missingToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.missingToolStripMenuItem.Text = "Missing";
            // 
            // inapplicableToolStripMenuItem
            // 
            this.inapplicableToolStripMenuItem.Name = "inapplicableToolStripMenuItem";
            this.inapplicableToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.inapplicableToolStripMenuItem.Text = "Inapplicable";
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // cmsDigitizerPBVector
            // 
            this.cmsDigitizerPBVector.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDigitizerPBVector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inapplicableToolStripMenuItem1,
            this.removeVectorToolStripMenuItem});
            this.cmsDigitizerPBVector.Name = "cmsDigitizerPBVector";
            this.cmsDigitizerPBVector.Size = new System.Drawing.Size(171, 52);
            this.cmsDigitizerPBVector.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsDigitizerPBVector_Closed);
            this.cmsDigitizerPBVector.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsDigitizerPBVector_ItemClicked);
            // 
            // inapplicableToolStripMenuItem1
            // 
            this.inapplicableToolStripMenuItem1.Name = "inapplicableToolStripMenuItem1";
            this.inapplicableToolStripMenuItem1.Size = new System.Drawing.Size(170, 24);
            this.inapplicableToolStripMenuItem1.Text = "Inapplicable";
            // 
            // removeVectorToolStripMenuItem
            // 
            this.removeVectorToolStripMenuItem.Name = "removeVectorToolStripMenuItem";
            this.removeVectorToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
            this.removeVectorToolStripMenuItem.Text = "Remove Vector";
            // 
            // cmsLBSample1
            // 
            this.cmsLBSample1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsLBSample1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importInapplicablesToolStripMenuItem,
            this.removeSampleToolStripMenuItem});
            this.cmsLBSample1.Name = "cmsLBSample1";
            this.cmsLBSample1.Size = new System.Drawing.Size(211, 52);
            this.cmsLBSample1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLBSample1_ItemClicked);
            // 
            // importInapplicablesToolStripMenuItem
            // 
            this.importInapplicablesToolStripMenuItem.Name = "importInapplicablesToolStripMenuItem";
            this.importInapplicablesToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.importInapplicablesToolStripMenuItem.Text = "Import Inapplicables";
            // 
            // removeSampleToolStripMenuItem
            // 
            this.removeSampleToolStripMenuItem.Name = "removeSampleToolStripMenuItem";
            this.removeSampleToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.removeSampleToolStripMenuItem.Text = "Remove Sample";
            // 
            // cmsLBVectors1
            // 
            this.cmsLBVectors1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsLBVectors1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem1,
            this.inapplicableToolStripMenuItem2,
            this.removeToolStripMenuItem1});
            this.cmsLBVectors1.Name = "cmsLBVectors1";
            this.cmsLBVectors1.Size = new System.Drawing.Size(161, 76);
            this.cmsLBVectors1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLBVectors1_ItemClicked);
            // 
            // normalToolStripMenuItem1
            // 
            this.normalToolStripMenuItem1.Name = "normalToolStripMenuItem1";
            this.normalToolStripMenuItem1.Size = new System.Drawing.Size(160, 24);
            this.normalToolStripMenuItem1.Text = "Normal";
            // 
            // inapplicableToolStripMenuItem2
            // 
            this.inapplicableToolStripMenuItem2.Name = "inapplicableToolStripMenuItem2";
            this.inapplicableToolStripMenuItem2.Size = new System.Drawing.Size(160, 24);
            this.inapplicableToolStripMenuItem2.Text = "Inapplicable";
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(160, 24);
            this.removeToolStripMenuItem1.Text = "Remove";
            // 
            // tpVectorComparison
            // 
            this.tpVectorComparison.Controls.Add(this.panel6);
            this.tpVectorComparison.Controls.Add(this.panelTab2Right);
            this.tpVectorComparison.Location = new System.Drawing.Point(4, 25);
            this.tpVectorComparison.Name = "tpVectorComparison";
            this.tpVectorComparison.Size = new System.Drawing.Size(1392, 771);
            this.tpVectorComparison.TabIndex = 1;
            this.tpVectorComparison.Text = "Vector comparison";
            this.tpVectorComparison.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pbVectorComp);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1142, 771);
            this.panel6.TabIndex = 0;
            // 
            // pbVectorComp
            // 
            this.pbVectorComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbVectorComp.Location = new System.Drawing.Point(0, 0);
            this.pbVectorComp.Name = "pbVectorComp";
            this.pbVectorComp.Size = new System.Drawing.Size(1142, 771);
            this.pbVectorComp.TabIndex = 0;
            this.pbVectorComp.TabStop = false;
            // 
            // panelTab2Right
            // 
            this.panelTab2Right.Controls.Add(this.panel5);
            this.panelTab2Right.Controls.Add(this.panel1);
            this.panelTab2Right.Controls.Add(this.panel4);
            this.panelTab2Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTab2Right.Location = new System.Drawing.Point(1142, 0);
            this.panelTab2Right.Name = "panelTab2Right";
            this.panelTab2Right.Size = new System.Drawing.Size(250, 771);
            this.panelTab2Right.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbSample2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 250);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(250, 451);
            this.panel5.TabIndex = 0;
            // 
            // lbSample2
            // 
            this.lbSample2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSample2.FormattingEnabled = true;
            this.lbSample2.IntegralHeight = false;
            this.lbSample2.ItemHeight = 16;
            this.lbSample2.Location = new System.Drawing.Point(0, 0);
            this.lbSample2.Name = "lbSample2";
            this.lbSample2.Size = new System.Drawing.Size(250, 451);
            this.lbSample2.TabIndex = 0;
            this.lbSample2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbSample2_MouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bPlotAll);
            this.panel1.Controls.Add(this.tbResolution);
            this.panel1.Controls.Add(this.tbPlotAllCols);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 701);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 70);
            this.panel1.TabIndex = 1;
            // 
            // tbPlotAllCols
            // 
            this.tbPlotAllCols.Location = new System.Drawing.Point(3, 8);
            this.tbPlotAllCols.Name = "tbPlotAllCols";
            this.tbPlotAllCols.Size = new System.Drawing.Size(50, 22);
            this.tbPlotAllCols.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbPlotAllCols, "Number of columns");
            // 
            // tbResolution
            // 
            this.tbResolution.Location = new System.Drawing.Point(59, 8);
            this.tbResolution.Name = "tbResolution";
            this.tbResolution.Size = new System.Drawing.Size(60, 22);
            this.tbResolution.TabIndex = 1;
            this.tbResolution.Text = "1000";
            this.toolTip1.SetToolTip(this.tbResolution, "Cell size in pixels");
            this.tbResolution.TextChanged += new System.EventHandler(this.tbResolution_TextChanged);
            // 
            // bPlotAll
            // 
            this.bPlotAll.Location = new System.Drawing.Point(125, 6);
            this.bPlotAll.Name = "bPlotAll";
            this.bPlotAll.Size = new System.Drawing.Size(100, 26);
            this.bPlotAll.TabIndex = 2;
            this.bPlotAll.Text = "Plot all";
            this.bPlotAll.UseVisualStyleBackColor = true;
            this.bPlotAll.Click += new System.EventHandler(this.bPlotAll_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbNumb2);
            this.panel4.Controls.Add(this.cbVect2);
            this.panel4.Controls.Add(this.cbLand2);
            this.panel4.Controls.Add(this.tbLineWdth);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.trackBarZoom);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.trackBarRotate);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(250, 250);
            this.panel4.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Rotation";
            // 
            // trackBarRotate
            // 
            this.trackBarRotate.Location = new System.Drawing.Point(3, 22);
            this.trackBarRotate.Maximum = 180;
            this.trackBarRotate.Minimum = -180;
            this.trackBarRotate.Name = "trackBarRotate";
            this.trackBarRotate.Size = new System.Drawing.Size(244, 56);
            this.trackBarRotate.TabIndex = 1;
            this.trackBarRotate.TickFrequency = 30;
            this.trackBarRotate.Scroll += new System.EventHandler(this.trackBarRotate_Scroll);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "Zoom";
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Location = new System.Drawing.Point(3, 92);
            this.trackBarZoom.Maximum = 100;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(244, 56);
            this.trackBarZoom.TabIndex = 3;
            this.trackBarZoom.TickFrequency = 10;
            this.trackBarZoom.Value = 50;
            this.trackBarZoom.Scroll += new System.EventHandler(this.trackBarZoom_Scroll);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "Line width";
            // 
            // tbLineWdth
            // 
            this.tbLineWdth.Location = new System.Drawing.Point(90, 145);
            this.tbLineWdth.Name = "tbLineWdth";
            this.tbLineWdth.Size = new System.Drawing.Size(50, 22);
            this.tbLineWdth.TabIndex = 5;
            this.tbLineWdth.Text = "3";
            this.tbLineWdth.TextChanged += new System.EventHandler(this.tbLineWdth_TextChanged);
            // 
            // cbLand2
            // 
            this.cbLand2.AutoSize = true;
            this.cbLand2.Checked = true;
            this.cbLand2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLand2.Location = new System.Drawing.Point(3, 172);
            this.cbLand2.Name = "cbLand2";
            this.cbLand2.Size = new System.Drawing.Size(96, 21);
            this.cbLand2.TabIndex = 6;
            this.cbLand2.Text = "Landmarks";
            this.cbLand2.UseVisualStyleBackColor = true;
            this.cbLand2.CheckedChanged += new System.EventHandler(this.cbLand2_CheckedChanged);
            // 
            // cbVect2
            // 
            this.cbVect2.AutoSize = true;
            this.cbVect2.Checked = true;
            this.cbVect2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVect2.Location = new System.Drawing.Point(3, 197);
            this.cbVect2.Name = "cbVect2";
            this.cbVect2.Size = new System.Drawing.Size(80, 21);
            this.cbVect2.TabIndex = 7;
            this.cbVect2.Text = "Vectors";
            this.cbVect2.UseVisualStyleBackColor = true;
            this.cbVect2.CheckedChanged += new System.EventHandler(this.cbVect2_CheckedChanged);
            // 
            // cbNumb2
            // 
            this.cbNumb2.AutoSize = true;
            this.cbNumb2.Checked = true;
            this.cbNumb2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNumb2.Location = new System.Drawing.Point(3, 222);
            this.cbNumb2.Name = "cbNumb2";
            this.cbNumb2.Size = new System.Drawing.Size(80, 21);
            this.cbNumb2.TabIndex = 8;
            this.cbNumb2.Text = "Numbers";
            this.cbNumb2.UseVisualStyleBackColor = true;
            this.cbNumb2.CheckedChanged += new System.EventHandler(this.cbNumb2_CheckedChanged);
            // 
            // tpPairwiseAnalysis
            // 
            this.tpPairwiseAnalysis.Controls.Add(this.splitContainer1);
            this.tpPairwiseAnalysis.Controls.Add(this.panel17);
            this.tpPairwiseAnalysis.Location = new System.Drawing.Point(4, 25);
            this.tpPairwiseAnalysis.Name = "tpPairwiseAnalysis";
            this.tpPairwiseAnalysis.Size = new System.Drawing.Size(1392, 771);
            this.tpPairwiseAnalysis.TabIndex = 2;
            this.tpPairwiseAnalysis.Text = "Pairwise analysis";
            this.tpPairwiseAnalysis.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 36);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPairDraw5);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPairDraw4);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPairDraw3);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPairDraw2);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPairDraw1);
            this.splitContainer1.Panel1.Controls.Add(this.pbPairDraw5);
            this.splitContainer1.Panel1.Controls.Add(this.pbPairDraw4);
            this.splitContainer1.Panel1.Controls.Add(this.pbPairDraw3);
            this.splitContainer1.Panel1.Controls.Add(this.pbPairDraw2);
            this.splitContainer1.Panel1.Controls.Add(this.pbPairDraw1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1392, 735);
            this.splitContainer1.SplitterDistance = 367;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // pbPairDraw1
            // 
            this.pbPairDraw1.Location = new System.Drawing.Point(0, 0);
            this.pbPairDraw1.Name = "pbPairDraw1";
            this.pbPairDraw1.Size = new System.Drawing.Size(277, 337);
            this.pbPairDraw1.TabIndex = 0;
            this.pbPairDraw1.TabStop = false;
            // 
            // pbPairDraw2
            // 
            this.pbPairDraw2.Location = new System.Drawing.Point(278, 0);
            this.pbPairDraw2.Name = "pbPairDraw2";
            this.pbPairDraw2.Size = new System.Drawing.Size(277, 337);
            this.pbPairDraw2.TabIndex = 1;
            this.pbPairDraw2.TabStop = false;
            // 
            // pbPairDraw3
            // 
            this.pbPairDraw3.Location = new System.Drawing.Point(556, 0);
            this.pbPairDraw3.Name = "pbPairDraw3";
            this.pbPairDraw3.Size = new System.Drawing.Size(277, 337);
            this.pbPairDraw3.TabIndex = 2;
            this.pbPairDraw3.TabStop = false;
            // 
            // pbPairDraw4
            // 
            this.pbPairDraw4.Location = new System.Drawing.Point(834, 0);
            this.pbPairDraw4.Name = "pbPairDraw4";
            this.pbPairDraw4.Size = new System.Drawing.Size(277, 337);
            this.pbPairDraw4.TabIndex = 3;
            this.pbPairDraw4.TabStop = false;
            // 
            // pbPairDraw5
            // 
            this.pbPairDraw5.Location = new System.Drawing.Point(1112, 0);
            this.pbPairDraw5.Name = "pbPairDraw5";
            this.pbPairDraw5.Size = new System.Drawing.Size(277, 337);
            this.pbPairDraw5.TabIndex = 4;
            this.pbPairDraw5.TabStop = false;
            // 
            // comboBoxPairDraw1
            // 
            this.comboBoxPairDraw1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPairDraw1.FormattingEnabled = true;
            this.comboBoxPairDraw1.Location = new System.Drawing.Point(4, 339);
            this.comboBoxPairDraw1.Name = "comboBoxPairDraw1";
            this.comboBoxPairDraw1.Size = new System.Drawing.Size(270, 24);
            this.comboBoxPairDraw1.TabIndex = 5;
            this.comboBoxPairDraw1.SelectedIndexChanged += new System.EventHandler(this.comboBoxPairDraw1_SelectedIndexChanged);
            // 
            // comboBoxPairDraw2
            // 
            this.comboBoxPairDraw2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPairDraw2.FormattingEnabled = true;
            this.comboBoxPairDraw2.Location = new System.Drawing.Point(282, 339);
            this.comboBoxPairDraw2.Name = "comboBoxPairDraw2";
            this.comboBoxPairDraw2.Size = new System.Drawing.Size(270, 24);
            this.comboBoxPairDraw2.TabIndex = 6;
            this.comboBoxPairDraw2.SelectedIndexChanged += new System.EventHandler(this.comboBoxPairDraw2_SelectedIndexChanged);
            // 
            // comboBoxPairDraw3
            // 
            this.comboBoxPairDraw3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPairDraw3.FormattingEnabled = true;
            this.comboBoxPairDraw3.Location = new System.Drawing.Point(560, 339);
            this.comboBoxPairDraw3.Name = "comboBoxPairDraw3";
            this.comboBoxPairDraw3.Size = new System.Drawing.Size(270, 24);
            this.comboBoxPairDraw3.TabIndex = 7;
            this.comboBoxPairDraw3.SelectedIndexChanged += new System.EventHandler(this.comboBoxPairDraw3_SelectedIndexChanged);
            // 
            // comboBoxPairDraw4
            // 
            this.comboBoxPairDraw4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPairDraw4.FormattingEnabled = true;
            this.comboBoxPairDraw4.Location = new System.Drawing.Point(838, 339);
            this.comboBoxPairDraw4.Name = "comboBoxPairDraw4";
            this.comboBoxPairDraw4.Size = new System.Drawing.Size(270, 24);
            this.comboBoxPairDraw4.TabIndex = 8;
            this.comboBoxPairDraw4.SelectedIndexChanged += new System.EventHandler(this.comboBoxPairDraw4_SelectedIndexChanged);
            // 
            // comboBoxPairDraw5
            // 
            this.comboBoxPairDraw5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPairDraw5.FormattingEnabled = true;
            this.comboBoxPairDraw5.Location = new System.Drawing.Point(1116, 339);
            this.comboBoxPairDraw5.Name = "comboBoxPairDraw5";
            this.comboBoxPairDraw5.Size = new System.Drawing.Size(270, 24);
            this.comboBoxPairDraw5.TabIndex = 9;
            this.comboBoxPairDraw5.SelectedIndexChanged += new System.EventHandler(this.comboBoxPairDraw5_SelectedIndexChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dgwPairwise);
            this.splitContainer2.Panel2.Controls.Add(this.pbPairCorrPlot);
            this.splitContainer2.Size = new System.Drawing.Size(1392, 364);
            this.splitContainer2.SplitterDistance = 1028;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // dgwPairwise
            // 
            this.dgwPairwise.AllowUserToAddRows = false;
            this.dgwPairwise.AllowUserToDeleteRows = false;
            this.dgwPairwise.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwPairwise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwPairwise.Location = new System.Drawing.Point(0, 0);
            this.dgwPairwise.Name = "dgwPairwise";
            this.dgwPairwise.ReadOnly = true;
            this.dgwPairwise.Size = new System.Drawing.Size(1028, 364);
            this.dgwPairwise.TabIndex = 0;
            this.dgwPairwise.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwPairwise_CellMouseClick);
            // 
            // pbPairCorrPlot
            // 
            this.pbPairCorrPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPairCorrPlot.Location = new System.Drawing.Point(0, 0);
            this.pbPairCorrPlot.Name = "pbPairCorrPlot";
            this.pbPairCorrPlot.Size = new System.Drawing.Size(360, 364);
            this.pbPairCorrPlot.TabIndex = 0;
            this.pbPairCorrPlot.TabStop = false;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.cbShowAllValues);
            this.panel17.Controls.Add(this.bPairwiseVectors);
            this.panel17.Controls.Add(this.bPairwiseAngles);
            this.panel17.Controls.Add(this.bPairwiseScalars);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(1392, 36);
            this.panel17.TabIndex = 0;
            // 
            // bPairwiseScalars
            // 
            this.bPairwiseScalars.Location = new System.Drawing.Point(3, 5);
            this.bPairwiseScalars.Name = "bPairwiseScalars";
            this.bPairwiseScalars.Size = new System.Drawing.Size(90, 26);
            this.bPairwiseScalars.TabIndex = 0;
            this.bPairwiseScalars.Text = "Scalars";
            this.bPairwiseScalars.UseVisualStyleBackColor = true;
            this.bPairwiseScalars.Click += new System.EventHandler(this.bPairwiseScalars_Click);
            // 
            // bPairwiseAngles
            // 
            this.bPairwiseAngles.Location = new System.Drawing.Point(96, 5);
            this.bPairwiseAngles.Name = "bPairwiseAngles";
            this.bPairwiseAngles.Size = new System.Drawing.Size(90, 26);
            this.bPairwiseAngles.TabIndex = 1;
            this.bPairwiseAngles.Text = "Angles";
            this.bPairwiseAngles.UseVisualStyleBackColor = true;
            this.bPairwiseAngles.Click += new System.EventHandler(this.bPairwiseAngles_Click);
            // 
            // bPairwiseVectors
            // 
            this.bPairwiseVectors.Location = new System.Drawing.Point(189, 5);
            this.bPairwiseVectors.Name = "bPairwiseVectors";
            this.bPairwiseVectors.Size = new System.Drawing.Size(90, 26);
            this.bPairwiseVectors.TabIndex = 2;
            this.bPairwiseVectors.Text = "Vectors";
            this.bPairwiseVectors.UseVisualStyleBackColor = true;
            this.bPairwiseVectors.Click += new System.EventHandler(this.bPairwiseVectors_Click);
            // 
            // cbShowAllValues
            // 
            this.cbShowAllValues.AutoSize = true;
            this.cbShowAllValues.Location = new System.Drawing.Point(295, 8);
            this.cbShowAllValues.Name = "cbShowAllValues";
            this.cbShowAllValues.Size = new System.Drawing.Size(144, 21);
            this.cbShowAllValues.TabIndex = 3;
            this.cbShowAllValues.Text = "Show all values";
            this.cbShowAllValues.UseVisualStyleBackColor = true;
            // 
            // tpNexus
            // 
            this.tpNexus.Controls.Add(this.panel2);
            this.tpNexus.Location = new System.Drawing.Point(4, 25);
            this.tpNexus.Name = "tpNexus";
            this.tpNexus.Size = new System.Drawing.Size(1392, 771);
            this.tpNexus.TabIndex = 3;
            this.tpNexus.Text = "Nexus";
            this.tpNexus.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bNexusMrBayes);
            this.panel2.Controls.Add(this.bNexusPAUP);
            this.panel2.Controls.Add(this.panel11);
            this.panel2.Controls.Add(this.tbWeightVectDiff);
            this.panel2.Controls.Add(this.tbNCharPVec);
            this.panel2.Controls.Add(this.cbVectDiff);
            this.panel2.Controls.Add(this.panel10);
            this.panel2.Controls.Add(this.tbWeightPairAngl);
            this.panel2.Controls.Add(this.tbNCharPAng);
            this.panel2.Controls.Add(this.cbPairAngl);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.tbWeightScalRat);
            this.panel2.Controls.Add(this.tbNCharPSca);
            this.panel2.Controls.Add(this.cbScalRat);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.tbWeightSingAngl);
            this.panel2.Controls.Add(this.tbNCharSAng);
            this.panel2.Controls.Add(this.cbSingAngl);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.tbWeightSingScal);
            this.panel2.Controls.Add(this.tbNCharSSca);
            this.panel2.Controls.Add(this.cbSingScal);
            this.panel2.Controls.Add(this.tbWeightVectAppl);
            this.panel2.Controls.Add(this.tbNCharAppl);
            this.panel2.Controls.Add(this.cbVectApplicabl);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1392, 771);
            this.panel2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(215, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Characters";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(295, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Weight";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Method";
            // 
            // cbVectApplicabl
            // 
            this.cbVectApplicabl.AutoSize = true;
            this.cbVectApplicabl.Checked = true;
            this.cbVectApplicabl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVectApplicabl.Location = new System.Drawing.Point(10, 37);
            this.cbVectApplicabl.Name = "cbVectApplicabl";
            this.cbVectApplicabl.Size = new System.Drawing.Size(184, 21);
            this.cbVectApplicabl.TabIndex = 3;
            this.cbVectApplicabl.Text = "Vector applicability";
            this.cbVectApplicabl.UseVisualStyleBackColor = true;
            // 
            // tbNCharAppl
            // 
            this.tbNCharAppl.Location = new System.Drawing.Point(215, 35);
            this.tbNCharAppl.Name = "tbNCharAppl";
            this.tbNCharAppl.ReadOnly = true;
            this.tbNCharAppl.Size = new System.Drawing.Size(60, 22);
            this.tbNCharAppl.TabIndex = 4;
            // 
            // tbWeightVectAppl
            // 
            this.tbWeightVectAppl.Location = new System.Drawing.Point(295, 35);
            this.tbWeightVectAppl.Name = "tbWeightVectAppl";
            this.tbWeightVectAppl.Size = new System.Drawing.Size(80, 22);
            this.tbWeightVectAppl.TabIndex = 5;
            // 
            // cbSingScal
            // 
            this.cbSingScal.AutoSize = true;
            this.cbSingScal.Checked = true;
            this.cbSingScal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSingScal.Location = new System.Drawing.Point(10, 71);
            this.cbSingScal.Name = "cbSingScal";
            this.cbSingScal.Size = new System.Drawing.Size(192, 21);
            this.cbSingScal.TabIndex = 6;
            this.cbSingScal.Text = "Single vector scalars";
            this.cbSingScal.UseVisualStyleBackColor = true;
            // 
            // tbNCharSSca
            // 
            this.tbNCharSSca.Location = new System.Drawing.Point(215, 69);
            this.tbNCharSSca.Name = "tbNCharSSca";
            this.tbNCharSSca.ReadOnly = true;
            this.tbNCharSSca.Size = new System.Drawing.Size(60, 22);
            this.tbNCharSSca.TabIndex = 7;
            // 
            // tbWeightSingScal
            // 
            this.tbWeightSingScal.Location = new System.Drawing.Point(295, 69);
            this.tbWeightSingScal.Name = "tbWeightSingScal";
            this.tbWeightSingScal.Size = new System.Drawing.Size(80, 22);
            this.tbWeightSingScal.TabIndex = 8;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbMethodSingScal3);
            this.panel7.Controls.Add(this.rbMethodSingScal2);
            this.panel7.Controls.Add(this.rbMethodSingScal1);
            this.panel7.Location = new System.Drawing.Point(390, 66);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(450, 28);
            this.panel7.TabIndex = 9;
            // 
            // rbMethodSingScal1
            // 
            this.rbMethodSingScal1.AutoSize = true;
            this.rbMethodSingScal1.Location = new System.Drawing.Point(3, 4);
            this.rbMethodSingScal1.Name = "rbMethodSingScal1";
            this.rbMethodSingScal1.Size = new System.Drawing.Size(120, 21);
            this.rbMethodSingScal1.TabIndex = 0;
            this.rbMethodSingScal1.Text = "Ratio to max";
            this.rbMethodSingScal1.UseVisualStyleBackColor = true;
            // 
            // rbMethodSingScal2
            // 
            this.rbMethodSingScal2.AutoSize = true;
            this.rbMethodSingScal2.Checked = true;
            this.rbMethodSingScal2.Location = new System.Drawing.Point(153, 4);
            this.rbMethodSingScal2.Name = "rbMethodSingScal2";
            this.rbMethodSingScal2.Size = new System.Drawing.Size(96, 21);
            this.rbMethodSingScal2.TabIndex = 1;
            this.rbMethodSingScal2.TabStop = true;
            this.rbMethodSingScal2.Text = "Min - max";
            this.rbMethodSingScal2.UseVisualStyleBackColor = true;
            // 
            // rbMethodSingScal3
            // 
            this.rbMethodSingScal3.AutoSize = true;
            this.rbMethodSingScal3.Location = new System.Drawing.Point(303, 4);
            this.rbMethodSingScal3.Name = "rbMethodSingScal3";
            this.rbMethodSingScal3.Size = new System.Drawing.Size(128, 21);
            this.rbMethodSingScal3.TabIndex = 2;
            this.rbMethodSingScal3.Text = "Log min - max";
            this.rbMethodSingScal3.UseVisualStyleBackColor = true;
            // 
            // cbSingAngl
            // 
            this.cbSingAngl.AutoSize = true;
            this.cbSingAngl.Checked = true;
            this.cbSingAngl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSingAngl.Location = new System.Drawing.Point(10, 105);
            this.cbSingAngl.Name = "cbSingAngl";
            this.cbSingAngl.Size = new System.Drawing.Size(184, 21);
            this.cbSingAngl.TabIndex = 10;
            this.cbSingAngl.Text = "Single vector angles";
            this.cbSingAngl.UseVisualStyleBackColor = true;
            // 
            // tbNCharSAng
            // 
            this.tbNCharSAng.Location = new System.Drawing.Point(215, 103);
            this.tbNCharSAng.Name = "tbNCharSAng";
            this.tbNCharSAng.ReadOnly = true;
            this.tbNCharSAng.Size = new System.Drawing.Size(60, 22);
            this.tbNCharSAng.TabIndex = 11;
            // 
            // tbWeightSingAngl
            // 
            this.tbWeightSingAngl.Location = new System.Drawing.Point(295, 103);
            this.tbWeightSingAngl.Name = "tbWeightSingAngl";
            this.tbWeightSingAngl.Size = new System.Drawing.Size(80, 22);
            this.tbWeightSingAngl.TabIndex = 12;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rbMethodSingAngl3);
            this.panel8.Controls.Add(this.rbMethodSingAngl2);
            this.panel8.Controls.Add(this.rbMethodSingAngl1);
            this.panel8.Location = new System.Drawing.Point(390, 100);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(450, 28);
            this.panel8.TabIndex = 13;
            // 
            // rbMethodSingAngl1
            // 
            this.rbMethodSingAngl1.AutoSize = true;
            this.rbMethodSingAngl1.Location = new System.Drawing.Point(3, 4);
            this.rbMethodSingAngl1.Name = "rbMethodSingAngl1";
            this.rbMethodSingAngl1.Size = new System.Drawing.Size(112, 21);
            this.rbMethodSingAngl1.TabIndex = 0;
            this.rbMethodSingAngl1.Text = "Full circle";
            this.rbMethodSingAngl1.UseVisualStyleBackColor = true;
            // 
            // rbMethodSingAngl2
            // 
            this.rbMethodSingAngl2.AutoSize = true;
            this.rbMethodSingAngl2.Checked = true;
            this.rbMethodSingAngl2.Location = new System.Drawing.Point(153, 4);
            this.rbMethodSingAngl2.Name = "rbMethodSingAngl2";
            this.rbMethodSingAngl2.Size = new System.Drawing.Size(96, 21);
            this.rbMethodSingAngl2.TabIndex = 1;
            this.rbMethodSingAngl2.TabStop = true;
            this.rbMethodSingAngl2.Text = "Min - max";
            this.rbMethodSingAngl2.UseVisualStyleBackColor = true;
            // 
            // rbMethodSingAngl3
            // 
            this.rbMethodSingAngl3.AutoSize = true;
            this.rbMethodSingAngl3.Location = new System.Drawing.Point(303, 4);
            this.rbMethodSingAngl3.Name = "rbMethodSingAngl3";
            this.rbMethodSingAngl3.Size = new System.Drawing.Size(96, 21);
            this.rbMethodSingAngl3.TabIndex = 2;
            this.rbMethodSingAngl3.Text = "Not coded";
            this.rbMethodSingAngl3.UseVisualStyleBackColor = true;
            // 
            // cbScalRat
            // 
            this.cbScalRat.AutoSize = true;
            this.cbScalRat.Checked = true;
            this.cbScalRat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbScalRat.Location = new System.Drawing.Point(10, 139);
            this.cbScalRat.Name = "cbScalRat";
            this.cbScalRat.Size = new System.Drawing.Size(128, 21);
            this.cbScalRat.TabIndex = 14;
            this.cbScalRat.Text = "Scalar ratios";
            this.cbScalRat.UseVisualStyleBackColor = true;
            // 
            // tbNCharPSca
            // 
            this.tbNCharPSca.Location = new System.Drawing.Point(215, 137);
            this.tbNCharPSca.Name = "tbNCharPSca";
            this.tbNCharPSca.ReadOnly = true;
            this.tbNCharPSca.Size = new System.Drawing.Size(60, 22);
            this.tbNCharPSca.TabIndex = 15;
            // 
            // tbWeightScalRat
            // 
            this.tbWeightScalRat.Location = new System.Drawing.Point(295, 137);
            this.tbWeightScalRat.Name = "tbWeightScalRat";
            this.tbWeightScalRat.Size = new System.Drawing.Size(80, 22);
            this.tbWeightScalRat.TabIndex = 16;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rbMethodScalRat3);
            this.panel9.Controls.Add(this.rbMethodScalRat2);
            this.panel9.Controls.Add(this.rbMethodScalRat1);
            this.panel9.Location = new System.Drawing.Point(390, 134);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(450, 28);
            this.panel9.TabIndex = 17;
            // 
            // rbMethodScalRat1
            // 
            this.rbMethodScalRat1.AutoSize = true;
            this.rbMethodScalRat1.Location = new System.Drawing.Point(3, 4);
            this.rbMethodScalRat1.Name = "rbMethodScalRat1";
            this.rbMethodScalRat1.Size = new System.Drawing.Size(120, 21);
            this.rbMethodScalRat1.TabIndex = 0;
            this.rbMethodScalRat1.Text = "Ratio to max";
            this.rbMethodScalRat1.UseVisualStyleBackColor = true;
            // 
            // rbMethodScalRat2
            // 
            this.rbMethodScalRat2.AutoSize = true;
            this.rbMethodScalRat2.Checked = true;
            this.rbMethodScalRat2.Location = new System.Drawing.Point(153, 4);
            this.rbMethodScalRat2.Name = "rbMethodScalRat2";
            this.rbMethodScalRat2.Size = new System.Drawing.Size(96, 21);
            this.rbMethodScalRat2.TabIndex = 1;
            this.rbMethodScalRat2.TabStop = true;
            this.rbMethodScalRat2.Text = "Min - max";
            this.rbMethodScalRat2.UseVisualStyleBackColor = true;
            // 
            // rbMethodScalRat3
            // 
            this.rbMethodScalRat3.AutoSize = true;
            this.rbMethodScalRat3.Location = new System.Drawing.Point(303, 4);
            this.rbMethodScalRat3.Name = "rbMethodScalRat3";
            this.rbMethodScalRat3.Size = new System.Drawing.Size(128, 21);
            this.rbMethodScalRat3.TabIndex = 2;
            this.rbMethodScalRat3.Text = "Log min - max";
            this.rbMethodScalRat3.UseVisualStyleBackColor = true;
            // 
            // cbPairAngl
            // 
            this.cbPairAngl.AutoSize = true;
            this.cbPairAngl.Checked = true;
            this.cbPairAngl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPairAngl.Location = new System.Drawing.Point(10, 173);
            this.cbPairAngl.Name = "cbPairAngl";
            this.cbPairAngl.Size = new System.Drawing.Size(112, 21);
            this.cbPairAngl.TabIndex = 18;
            this.cbPairAngl.Text = "Pair angles";
            this.cbPairAngl.UseVisualStyleBackColor = true;
            // 
            // tbNCharPAng
            // 
            this.tbNCharPAng.Location = new System.Drawing.Point(215, 171);
            this.tbNCharPAng.Name = "tbNCharPAng";
            this.tbNCharPAng.ReadOnly = true;
            this.tbNCharPAng.Size = new System.Drawing.Size(60, 22);
            this.tbNCharPAng.TabIndex = 19;
            // 
            // tbWeightPairAngl
            // 
            this.tbWeightPairAngl.Location = new System.Drawing.Point(295, 171);
            this.tbWeightPairAngl.Name = "tbWeightPairAngl";
            this.tbWeightPairAngl.Size = new System.Drawing.Size(80, 22);
            this.tbWeightPairAngl.TabIndex = 20;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rbMethodPairAngl3);
            this.panel10.Controls.Add(this.rbMethodPairAngl2);
            this.panel10.Controls.Add(this.rbMethodPairAngl1);
            this.panel10.Location = new System.Drawing.Point(390, 168);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(450, 28);
            this.panel10.TabIndex = 21;
            // 
            // rbMethodPairAngl1
            // 
            this.rbMethodPairAngl1.AutoSize = true;
            this.rbMethodPairAngl1.Location = new System.Drawing.Point(3, 4);
            this.rbMethodPairAngl1.Name = "rbMethodPairAngl1";
            this.rbMethodPairAngl1.Size = new System.Drawing.Size(112, 21);
            this.rbMethodPairAngl1.TabIndex = 0;
            this.rbMethodPairAngl1.Text = "Full circle";
            this.rbMethodPairAngl1.UseVisualStyleBackColor = true;
            // 
            // rbMethodPairAngl2
            // 
            this.rbMethodPairAngl2.AutoSize = true;
            this.rbMethodPairAngl2.Checked = true;
            this.rbMethodPairAngl2.Location = new System.Drawing.Point(153, 4);
            this.rbMethodPairAngl2.Name = "rbMethodPairAngl2";
            this.rbMethodPairAngl2.Size = new System.Drawing.Size(96, 21);
            this.rbMethodPairAngl2.TabIndex = 1;
            this.rbMethodPairAngl2.TabStop = true;
            this.rbMethodPairAngl2.Text = "Min - max";
            this.rbMethodPairAngl2.UseVisualStyleBackColor = true;
            // 
            // rbMethodPairAngl3
            // 
            this.rbMethodPairAngl3.AutoSize = true;
            this.rbMethodPairAngl3.Location = new System.Drawing.Point(303, 4);
            this.rbMethodPairAngl3.Name = "rbMethodPairAngl3";
            this.rbMethodPairAngl3.Size = new System.Drawing.Size(96, 21);
            this.rbMethodPairAngl3.TabIndex = 2;
            this.rbMethodPairAngl3.Text = "Not coded";
            this.rbMethodPairAngl3.UseVisualStyleBackColor = true;
            // 
            // cbVectDiff
            // 
            this.cbVectDiff.AutoSize = true;
            this.cbVectDiff.Checked = true;
            this.cbVectDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVectDiff.Location = new System.Drawing.Point(10, 207);
            this.cbVectDiff.Name = "cbVectDiff";
            this.cbVectDiff.Size = new System.Drawing.Size(168, 21);
            this.cbVectDiff.TabIndex = 22;
            this.cbVectDiff.Text = "Vector differences";
            this.cbVectDiff.UseVisualStyleBackColor = true;
            // 
            // tbNCharPVec
            // 
            this.tbNCharPVec.Location = new System.Drawing.Point(215, 205);
            this.tbNCharPVec.Name = "tbNCharPVec";
            this.tbNCharPVec.ReadOnly = true;
            this.tbNCharPVec.Size = new System.Drawing.Size(60, 22);
            this.tbNCharPVec.TabIndex = 23;
            // 
            // tbWeightVectDiff
            // 
            this.tbWeightVectDiff.Location = new System.Drawing.Point(295, 205);
            this.tbWeightVectDiff.Name = "tbWeightVectDiff";
            this.tbWeightVectDiff.Size = new System.Drawing.Size(80, 22);
            this.tbWeightVectDiff.TabIndex = 24;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rbMethodVectDiff3);
            this.panel11.Controls.Add(this.rbMethodVectDiff2);
            this.panel11.Controls.Add(this.rbMethodVectDiff1);
            this.panel11.Location = new System.Drawing.Point(390, 202);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(450, 28);
            this.panel11.TabIndex = 25;
            // 
            // rbMethodVectDiff1
            // 
            this.rbMethodVectDiff1.AutoSize = true;
            this.rbMethodVectDiff1.Location = new System.Drawing.Point(3, 4);
            this.rbMethodVectDiff1.Name = "rbMethodVectDiff1";
            this.rbMethodVectDiff1.Size = new System.Drawing.Size(120, 21);
            this.rbMethodVectDiff1.TabIndex = 0;
            this.rbMethodVectDiff1.Text = "Ratio to max";
            this.rbMethodVectDiff1.UseVisualStyleBackColor = true;
            // 
            // rbMethodVectDiff2
            // 
            this.rbMethodVectDiff2.AutoSize = true;
            this.rbMethodVectDiff2.Checked = true;
            this.rbMethodVectDiff2.Location = new System.Drawing.Point(153, 4);
            this.rbMethodVectDiff2.Name = "rbMethodVectDiff2";
            this.rbMethodVectDiff2.Size = new System.Drawing.Size(96, 21);
            this.rbMethodVectDiff2.TabIndex = 1;
            this.rbMethodVectDiff2.TabStop = true;
            this.rbMethodVectDiff2.Text = "Min - max";
            this.rbMethodVectDiff2.UseVisualStyleBackColor = true;
            // 
            // rbMethodVectDiff3
            // 
            this.rbMethodVectDiff3.AutoSize = true;
            this.rbMethodVectDiff3.Location = new System.Drawing.Point(303, 4);
            this.rbMethodVectDiff3.Name = "rbMethodVectDiff3";
            this.rbMethodVectDiff3.Size = new System.Drawing.Size(96, 21);
            this.rbMethodVectDiff3.TabIndex = 2;
            this.rbMethodVectDiff3.Text = "Not coded";
            this.rbMethodVectDiff3.UseVisualStyleBackColor = true;
            // 
            // bNexusPAUP
            // 
            this.bNexusPAUP.Location = new System.Drawing.Point(10, 250);
            this.bNexusPAUP.Name = "bNexusPAUP";
            this.bNexusPAUP.Size = new System.Drawing.Size(160, 30);
            this.bNexusPAUP.TabIndex = 26;
            this.bNexusPAUP.Text = "Export for PAUP";
            this.bNexusPAUP.UseVisualStyleBackColor = true;
            this.bNexusPAUP.Click += new System.EventHandler(this.bNexusPAUP_Click);
            // 
            // bNexusMrBayes
            // 
            this.bNexusMrBayes.Location = new System.Drawing.Point(180, 250);
            this.bNexusMrBayes.Name = "bNexusMrBayes";
            this.bNexusMrBayes.Size = new System.Drawing.Size(160, 30);
            this.bNexusMrBayes.TabIndex = 27;
            this.bNexusMrBayes.Text = "Export for MrBayes";
            this.bNexusMrBayes.UseVisualStyleBackColor = true;
            this.bNexusMrBayes.Click += new System.EventHandler(this.bNexusMrBayes_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1400, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(133, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 828);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1400, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 16);
            // 
            // timerAutosave
            // 
            this.timerAutosave.Enabled = true;
            this.timerAutosave.Interval = 60000;
            this.timerAutosave.Tick += new System.EventHandler(this.timerAutosave_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 850);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "VGMA v.0.2.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.tabControl1.ResumeLayout(false);
            this.tpDigitizer.ResumeLayout(false);
            this.panelTab1Main.ResumeLayout(false);
            this.panelTab1Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDigitizer)).EndInit();
            this.panelTab1Right.ResumeLayout(false);
            this.panelTab1Vectors.ResumeLayout(false);
            this.panelLBVector.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panelTab1Sample.ResumeLayout(false);
            this.panelLBSample.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.cmsDigitizerPB.ResumeLayout(false);
            this.cmsDigitizerPBVector.ResumeLayout(false);
            this.cmsLBSample1.ResumeLayout(false);
            this.cmsLBVectors1.ResumeLayout(false);
            this.tpVectorComparison.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbVectorComp)).EndInit();
            this.panelTab2Right.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpPairwiseAnalysis.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairDraw5)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwPairwise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPairCorrPlot)).EndInit();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tpNexus.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
