using System.Windows.Forms;
using TheBrain.KSNeuronLib;

namespace TheBrain.Network
{
    partial class ucNetwork
    {
        // <summary> 
        // Required designer variable.
        // </summary>
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private Label lblNeuronsValue;
        private Label lblConnections;
        private Label lblIteration;
        private PictureBox pictureBox1;
        private SquareNumberInputControl txtNeurons;
        private Label label1;
        private Button cmdNextStep;
        private Button cmdRun;
        private Button cmdBuildNetwork;
        private CheckBox chkShowHistory;
        private Label lblNeurons;
        private TabPage tabMatrix;
        public  BrainControl brainControl1;
        private TabPage tabWordCloud;
        public Gma.CodeCloud.Controls.CloudControl cloudControl1;
        public TabControlEx tabMain;
        public CheckBox chkSleep;
        private Label lblAutoFireFactor;
        private ComboBox cboAutoFire;
        private Label lblRunTime;
        private System.Windows.Forms.Timer timer1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lblEmphasis;
        private Label lblEmphasisValue;
        private Label lblIterationValue;
        private Label lblConnectionsValue;
        private Label lblHook;

        #region Component Designer generated code

        // <summary> 
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblHook = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblEmphasis = new System.Windows.Forms.Label();
            this.lblEmphasisValue = new System.Windows.Forms.Label();
            this.lblIteration = new System.Windows.Forms.Label();
            this.lblNeurons = new System.Windows.Forms.Label();
            this.lblConnections = new System.Windows.Forms.Label();
            this.lblIterationValue = new System.Windows.Forms.Label();
            this.lblNeuronsValue = new System.Windows.Forms.Label();
            this.lblConnectionsValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNeurons = new TheBrain.Network.SquareNumberInputControl();
            this.chkSleep = new System.Windows.Forms.CheckBox();
            this.lblAutoFireFactor = new System.Windows.Forms.Label();
            this.cboAutoFire = new System.Windows.Forms.ComboBox();
            this.chkShowHistory = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmdBuildNetwork = new System.Windows.Forms.Button();
            this.cmdRun = new System.Windows.Forms.Button();
            this.cmdNextStep = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblRunTime = new System.Windows.Forms.Label();
            this.tabMain = new TabControlEx();
            this.tabMatrix = new System.Windows.Forms.TabPage();
            this.brainControl1 = new TheBrain.KSNeuronLib.BrainControl();
            this.tabWordCloud = new System.Windows.Forms.TabPage();
            this.cloudControl1 = new Gma.CodeCloud.Controls.CloudControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNeurons)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabMatrix.SuspendLayout();
            this.tabWordCloud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(157)))), ((int)(((byte)(180)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblHook);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(127)))), ((int)(((byte)(154)))));
            this.splitContainer1.Panel2.Controls.Add(this.tabMain);
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(854, 430);
            this.splitContainer1.SplitterDistance = 96;
            this.splitContainer1.TabIndex = 0;
            // 
            // lblHook
            // 
            this.lblHook.AutoEllipsis = true;
            this.lblHook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHook.Font = new System.Drawing.Font("Segoe Print", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHook.ForeColor = System.Drawing.Color.Thistle;
            this.lblHook.Location = new System.Drawing.Point(609, 0);
            this.lblHook.Name = "lblHook";
            this.lblHook.Size = new System.Drawing.Size(167, 96);
            this.lblHook.TabIndex = 62;
            this.lblHook.Text = "hebb";
            this.lblHook.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblHook.UseMnemonic = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblEmphasis, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblEmphasisValue, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblIteration, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblNeurons, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblConnections, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblIterationValue, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblNeuronsValue, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblConnectionsValue, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(363, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(16, 8, 8, 0);
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(246, 96);
            this.tableLayoutPanel4.TabIndex = 61;
            // 
            // lblEmphasis
            // 
            this.lblEmphasis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmphasis.AutoEllipsis = true;
            this.lblEmphasis.BackColor = System.Drawing.Color.Transparent;
            this.lblEmphasis.ForeColor = System.Drawing.Color.LightCyan;
            this.lblEmphasis.Location = new System.Drawing.Point(19, 74);
            this.lblEmphasis.Name = "lblEmphasis";
            this.lblEmphasis.Size = new System.Drawing.Size(69, 13);
            this.lblEmphasis.TabIndex = 16;
            this.lblEmphasis.Text = "Emphasis:";
            // 
            // lblEmphasisValue
            // 
            this.lblEmphasisValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmphasisValue.AutoEllipsis = true;
            this.lblEmphasisValue.BackColor = System.Drawing.Color.Transparent;
            this.lblEmphasisValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.lblEmphasisValue.Location = new System.Drawing.Point(94, 74);
            this.lblEmphasisValue.Name = "lblEmphasisValue";
            this.lblEmphasisValue.Size = new System.Drawing.Size(141, 13);
            this.lblEmphasisValue.TabIndex = 15;
            // 
            // lblIteration
            // 
            this.lblIteration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIteration.AutoEllipsis = true;
            this.lblIteration.BackColor = System.Drawing.Color.Transparent;
            this.lblIteration.ForeColor = System.Drawing.Color.LightCyan;
            this.lblIteration.Location = new System.Drawing.Point(19, 8);
            this.lblIteration.Name = "lblIteration";
            this.lblIteration.Size = new System.Drawing.Size(69, 13);
            this.lblIteration.TabIndex = 9;
            this.lblIteration.Text = "Iteration: ";
            // 
            // lblNeurons
            // 
            this.lblNeurons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNeurons.AutoEllipsis = true;
            this.lblNeurons.BackColor = System.Drawing.Color.Transparent;
            this.lblNeurons.ForeColor = System.Drawing.Color.LightCyan;
            this.lblNeurons.Location = new System.Drawing.Point(19, 30);
            this.lblNeurons.Name = "lblNeurons";
            this.lblNeurons.Size = new System.Drawing.Size(69, 13);
            this.lblNeurons.TabIndex = 10;
            this.lblNeurons.Text = "Neurons:";
            // 
            // lblConnections
            // 
            this.lblConnections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnections.AutoEllipsis = true;
            this.lblConnections.BackColor = System.Drawing.Color.Transparent;
            this.lblConnections.ForeColor = System.Drawing.Color.LightCyan;
            this.lblConnections.Location = new System.Drawing.Point(19, 52);
            this.lblConnections.Name = "lblConnections";
            this.lblConnections.Size = new System.Drawing.Size(69, 13);
            this.lblConnections.TabIndex = 11;
            this.lblConnections.Text = "Synapses:";
            // 
            // lblIterationValue
            // 
            this.lblIterationValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIterationValue.AutoEllipsis = true;
            this.lblIterationValue.BackColor = System.Drawing.Color.Transparent;
            this.lblIterationValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.lblIterationValue.Location = new System.Drawing.Point(94, 8);
            this.lblIterationValue.Name = "lblIterationValue";
            this.lblIterationValue.Size = new System.Drawing.Size(141, 13);
            this.lblIterationValue.TabIndex = 13;
            // 
            // lblNeuronsValue
            // 
            this.lblNeuronsValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNeuronsValue.AutoEllipsis = true;
            this.lblNeuronsValue.BackColor = System.Drawing.Color.Transparent;
            this.lblNeuronsValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.lblNeuronsValue.Location = new System.Drawing.Point(94, 30);
            this.lblNeuronsValue.Name = "lblNeuronsValue";
            this.lblNeuronsValue.Size = new System.Drawing.Size(141, 13);
            this.lblNeuronsValue.TabIndex = 12;
            // 
            // lblConnectionsValue
            // 
            this.lblConnectionsValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnectionsValue.AutoEllipsis = true;
            this.lblConnectionsValue.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionsValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.lblConnectionsValue.Location = new System.Drawing.Point(94, 52);
            this.lblConnectionsValue.Name = "lblConnectionsValue";
            this.lblConnectionsValue.Size = new System.Drawing.Size(141, 13);
            this.lblConnectionsValue.TabIndex = 14;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtNeurons, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkSleep, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblAutoFireFactor, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.cboAutoFire, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.chkShowHistory, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(146, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(8, 6, 4, 4);
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(217, 96);
            this.tableLayoutPanel3.TabIndex = 60;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.LightCyan;
            this.label1.Location = new System.Drawing.Point(11, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Neurons";
            // 
            // txtNeurons
            // 
            this.txtNeurons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNeurons.Location = new System.Drawing.Point(11, 22);
            this.txtNeurons.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.txtNeurons.Maximum = new decimal(new int[] {
            99856,
            0,
            0,
            0});
            this.txtNeurons.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtNeurons.Name = "txtNeurons";
            this.txtNeurons.Size = new System.Drawing.Size(82, 20);
            this.txtNeurons.TabIndex = 4;
            this.txtNeurons.Value = new decimal(new int[] {
            32761,
            0,
            0,
            0});
            // 
            // chkSleep
            // 
            this.chkSleep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSleep.AutoSize = true;
            this.chkSleep.ForeColor = System.Drawing.Color.LightCyan;
            this.chkSleep.Location = new System.Drawing.Point(11, 63);
            this.chkSleep.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.chkSleep.Name = "chkSleep";
            this.chkSleep.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.chkSleep.Size = new System.Drawing.Size(91, 17);
            this.chkSleep.TabIndex = 6;
            this.chkSleep.Text = "Dream Mode";
            this.chkSleep.UseVisualStyleBackColor = true;
            this.chkSleep.CheckedChanged += new System.EventHandler(this.chkSleep_CheckedChanged);
            // 
            // lblAutoFireFactor
            // 
            this.lblAutoFireFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAutoFireFactor.AutoSize = true;
            this.lblAutoFireFactor.ForeColor = System.Drawing.Color.LightCyan;
            this.lblAutoFireFactor.Location = new System.Drawing.Point(108, 45);
            this.lblAutoFireFactor.Name = "lblAutoFireFactor";
            this.lblAutoFireFactor.Size = new System.Drawing.Size(102, 13);
            this.lblAutoFireFactor.TabIndex = 7;
            this.lblAutoFireFactor.Text = "Auto Fire";
            // 
            // cboAutoFire
            // 
            this.cboAutoFire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAutoFire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoFire.FormattingEnabled = true;
            this.cboAutoFire.Location = new System.Drawing.Point(108, 61);
            this.cboAutoFire.Name = "cboAutoFire";
            this.cboAutoFire.Size = new System.Drawing.Size(102, 21);
            this.cboAutoFire.TabIndex = 8;
            // 
            // chkShowHistory
            // 
            this.chkShowHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowHistory.AutoSize = true;
            this.chkShowHistory.ForeColor = System.Drawing.Color.LightCyan;
            this.chkShowHistory.Location = new System.Drawing.Point(109, 22);
            this.chkShowHistory.Margin = new System.Windows.Forms.Padding(4, 3, 3, 3);
            this.chkShowHistory.Name = "chkShowHistory";
            this.chkShowHistory.Size = new System.Drawing.Size(101, 17);
            this.chkShowHistory.TabIndex = 5;
            this.chkShowHistory.Text = "Show History";
            this.chkShowHistory.UseVisualStyleBackColor = true;
            this.chkShowHistory.CheckedChanged += new System.EventHandler(this.chkShowHistory_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.cmdBuildNetwork, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmdRun, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmdNextStep, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(146, 96);
            this.tableLayoutPanel2.TabIndex = 59;
            // 
            // cmdBuildNetwork
            // 
            this.cmdBuildNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.cmdBuildNetwork, 2);
            this.cmdBuildNetwork.Location = new System.Drawing.Point(7, 7);
            this.cmdBuildNetwork.Name = "cmdBuildNetwork";
            this.cmdBuildNetwork.Size = new System.Drawing.Size(132, 38);
            this.cmdBuildNetwork.TabIndex = 0;
            this.cmdBuildNetwork.Text = "Build Network";
            this.cmdBuildNetwork.UseVisualStyleBackColor = true;
            this.cmdBuildNetwork.Click += new System.EventHandler(this.cmdBuildNetwork_Click);
            // 
            // cmdRun
            // 
            this.cmdRun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRun.BackColor = System.Drawing.Color.YellowGreen;
            this.cmdRun.Location = new System.Drawing.Point(7, 51);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(63, 38);
            this.cmdRun.TabIndex = 1;
            this.cmdRun.Text = "Run !";
            this.cmdRun.UseVisualStyleBackColor = false;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // cmdNextStep
            // 
            this.cmdNextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNextStep.Location = new System.Drawing.Point(76, 51);
            this.cmdNextStep.Name = "cmdNextStep";
            this.cmdNextStep.Size = new System.Drawing.Size(63, 38);
            this.cmdNextStep.TabIndex = 2;
            this.cmdNextStep.Text = "Step";
            this.cmdNextStep.UseVisualStyleBackColor = true;
            this.cmdNextStep.Click += new System.EventHandler(this.cmdNextStep_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRunTime, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(776, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 4, 8, 4);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(78, 96);
            this.tableLayoutPanel1.TabIndex = 58;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::TheBrain.Properties.Resources.brain48;
            this.pictureBox1.Location = new System.Drawing.Point(7, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // lblRunTime
            // 
            this.lblRunTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRunTime.AutoEllipsis = true;
            this.lblRunTime.AutoSize = true;
            this.lblRunTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRunTime.ForeColor = System.Drawing.Color.LightCyan;
            this.lblRunTime.Location = new System.Drawing.Point(7, 70);
            this.lblRunTime.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.lblRunTime.Name = "lblRunTime";
            this.lblRunTime.Padding = new System.Windows.Forms.Padding(3);
            this.lblRunTime.Size = new System.Drawing.Size(55, 19);
            this.lblRunTime.TabIndex = 13;
            this.lblRunTime.Text = "00:00:00";
            this.lblRunTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblRunTime.UseMnemonic = false;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMatrix);
            this.tabMain.Controls.Add(this.tabWordCloud);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(854, 330);
            this.tabMain.TabIndex = 0;
            // 
            // tabMatrix
            // 
            this.tabMatrix.Controls.Add(this.brainControl1);
            this.tabMatrix.Location = new System.Drawing.Point(1, 20);
            this.tabMatrix.Name = "tabMatrix";
            this.tabMatrix.Size = new System.Drawing.Size(854, 309);
            this.tabMatrix.TabIndex = 0;
            this.tabMatrix.Text = "Neurons";
            this.tabMatrix.UseVisualStyleBackColor = true;
            // 
            // brainControl1
            // 
            this.brainControl1.BackColor = System.Drawing.Color.Black;
            this.brainControl1.brain = null;
            this.brainControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brainControl1.Location = new System.Drawing.Point(0, 0);
            this.brainControl1.Name = "brainControl1";
            this.brainControl1.ShowHistory = false;
            this.brainControl1.Size = new System.Drawing.Size(854, 309);
            this.brainControl1.TabIndex = 0;
            this.brainControl1.Text = "brainControl1";
            // 
            // tabWordCloud
            // 
            this.tabWordCloud.Controls.Add(this.cloudControl1);
            this.tabWordCloud.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabWordCloud.Location = new System.Drawing.Point(1, 20);
            this.tabWordCloud.Name = "tabWordCloud";
            this.tabWordCloud.Size = new System.Drawing.Size(854, 309);
            this.tabWordCloud.TabIndex = 1;
            this.tabWordCloud.Text = "Word Cloud";
            this.tabWordCloud.UseVisualStyleBackColor = true;
            // 
            // cloudControl1
            // 
            this.cloudControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloudControl1.HighLightOnMouseOver = true;
            this.cloudControl1.LayoutType = Gma.CodeCloud.Controls.LayoutType.Spiral;
            this.cloudControl1.Location = new System.Drawing.Point(0, 0);
            this.cloudControl1.MaxFontSize = 68;
            this.cloudControl1.MinFontSize = 6;
            this.cloudControl1.Name = "cloudControl1";
            this.cloudControl1.Palette = new System.Drawing.Color[] {
        System.Drawing.Color.DarkRed,
        System.Drawing.Color.DarkBlue,
        System.Drawing.Color.DarkGreen,
        System.Drawing.Color.Navy,
        System.Drawing.Color.DarkCyan,
        System.Drawing.Color.DarkOrange,
        System.Drawing.Color.DarkGoldenrod,
        System.Drawing.Color.DarkKhaki,
        System.Drawing.Color.Blue,
        System.Drawing.Color.Red,
        System.Drawing.Color.Green};
            this.cloudControl1.Size = new System.Drawing.Size(854, 309);
            this.cloudControl1.TabIndex = 0;
            this.cloudControl1.WeightedWords = null;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ucNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(126)))), ((int)(((byte)(148)))));
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucNetwork";
            this.Size = new System.Drawing.Size(854, 430);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNeurons)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabMatrix.ResumeLayout(false);
            this.tabWordCloud.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
