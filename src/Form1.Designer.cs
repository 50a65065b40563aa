namespace I2C_Adapter_V1.x
{
    partial class Form1
    {
        //--- Settings and flags shared with the other windows and USBIO ---//
        public static volatile bool stopFlg = false;
        public static volatile bool upDateTimer_StopFlg = false;
        public static int MessageConMode = 0;               // 1: Insert, 2: Edit
        public static bool MessLog_DisableMessLooping = false;
        internal static USBIO usbio = new USBIO();           // the program's one JI-300 connection

        public static bool MessLog_Auto_RadioButton_Fsave = true;
        public static decimal MessLog_Hours_UpDown_Fsave = 0;
        public static decimal MessLog_Minutes_UpDown_Fsave = 0;
        public static decimal MessLog_Seconds_UpDown_Fsave = 0;
        public static bool MessLog_Run_CheckBox_Fsave = true;
        public static bool MessLog_TimeStamp_CheckBox_Fsave = true;
        public static bool MessLog_Message_CheckBox_Fsave = true;
        public static bool MessLog_Address_CheckBox_Fsave = true;
        public static bool MessLog_HEXData_CheckBox_Fsave = true;
        public static bool MessLog_ASCIIData_CheckBox_Fsave = true;
        public static bool MessLog_Status_CheckBox_Fsave = true;
        public static bool MessLog_Text_RadioButton_Fsave = true;

        public static bool EEPROMReadFormOpen = false;
        public static string blkReadAddrCode_Global = "";
        public static string manufactureComboBox_Global = "";
        public static string EEPROMcomboBox_Global = "";
        public static string cS0_UpDown_Global = "0";
        public static string cS1_UpDown_Global = "0";
        public static string cS2_UpDown_Global = "0";
        public static string fillValueTextBox_Global = "ff";
        public static string saveBufferData_Global = "";

        //--- Message run and logging ---//
        private int messRunNumber = 0;
        private string messLogFileName = null;              // set while logging
        private System.Text.StringBuilder messLogLines = new System.Text.StringBuilder();
        private MessageLoggingClass messageLogging = new MessageLoggingClass();

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eEPROMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messageLoggingToolStripMenuItem;
        private System.Windows.Forms.ListView messageListView;
        private System.Windows.Forms.ColumnHeader msgNumColumnHeader;
        private System.Windows.Forms.ColumnHeader addrColumnHeader;
        private System.Windows.Forms.ColumnHeader dataColumnHeader;
        private System.Windows.Forms.ColumnHeader statusColumnHeader;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.CheckBox loopCheckBox;
        private System.Windows.Forms.CheckBox logCheckBox;
        private System.Windows.Forms.Timer upDateTimer;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageListView = new System.Windows.Forms.ListView();
            this.msgNumColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.addrColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dataColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.statusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.runButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.loopCheckBox = new System.Windows.Forms.CheckBox();
            this.logCheckBox = new System.Windows.Forms.CheckBox();
            this.upDateTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eEPROMToolStripMenuItem,
            this.messageLoggingToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // eEPROMToolStripMenuItem
            // 
            this.eEPROMToolStripMenuItem.Name = "eEPROMToolStripMenuItem";
            this.eEPROMToolStripMenuItem.Text = "EEPROM Read / Program / Verify...";
            this.eEPROMToolStripMenuItem.Click += new System.EventHandler(this.eEPROMToolStripMenuItem_Click);
            // 
            // messageLoggingToolStripMenuItem
            // 
            this.messageLoggingToolStripMenuItem.Name = "messageLoggingToolStripMenuItem";
            this.messageLoggingToolStripMenuItem.Text = "Message Logging...";
            this.messageLoggingToolStripMenuItem.Click += new System.EventHandler(this.messageLoggingToolStripMenuItem_Click);
            // 
            // messageListView
            // 
            this.messageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.msgNumColumnHeader,
            this.addrColumnHeader,
            this.dataColumnHeader,
            this.statusColumnHeader});
            this.messageListView.FullRowSelect = true;
            this.messageListView.GridLines = true;
            this.messageListView.HideSelection = false;
            this.messageListView.Location = new System.Drawing.Point(12, 36);
            this.messageListView.MultiSelect = false;
            this.messageListView.Name = "messageListView";
            this.messageListView.Size = new System.Drawing.Size(560, 280);
            this.messageListView.TabIndex = 1;
            this.messageListView.UseCompatibleStateImageBehavior = false;
            this.messageListView.View = System.Windows.Forms.View.Details;
            this.messageListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.messageListView_MouseUp);
            // 
            // msgNumColumnHeader
            // 
            this.msgNumColumnHeader.Text = "Msg #";
            this.msgNumColumnHeader.Width = 50;
            // 
            // addrColumnHeader
            // 
            this.addrColumnHeader.Text = "Addr";
            this.addrColumnHeader.Width = 50;
            // 
            // dataColumnHeader
            // 
            this.dataColumnHeader.Text = "Data";
            this.dataColumnHeader.Width = 370;
            // 
            // statusColumnHeader
            // 
            this.statusColumnHeader.Text = "Status";
            this.statusColumnHeader.Width = 80;
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(12, 326);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 2;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(93, 326);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 3;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // loopCheckBox
            // 
            this.loopCheckBox.AutoSize = true;
            this.loopCheckBox.Location = new System.Drawing.Point(184, 330);
            this.loopCheckBox.Name = "loopCheckBox";
            this.loopCheckBox.Size = new System.Drawing.Size(50, 17);
            this.loopCheckBox.TabIndex = 4;
            this.loopCheckBox.Text = "Loop";
            this.loopCheckBox.UseVisualStyleBackColor = true;
            // 
            // logCheckBox
            // 
            this.logCheckBox.AutoSize = true;
            this.logCheckBox.Location = new System.Drawing.Point(244, 330);
            this.logCheckBox.Name = "logCheckBox";
            this.logCheckBox.Size = new System.Drawing.Size(44, 17);
            this.logCheckBox.TabIndex = 5;
            this.logCheckBox.Text = "Log";
            this.logCheckBox.UseVisualStyleBackColor = true;
            this.logCheckBox.CheckedChanged += new System.EventHandler(this.logCheckBox_CheckedChanged);
            // 
            // upDateTimer
            // 
            this.upDateTimer.Interval = 100;
            this.upDateTimer.Tick += new System.EventHandler(this.upDateTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.logCheckBox);
            this.Controls.Add(this.loopCheckBox);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.messageListView);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "JI-300 USB to I2C Adapter";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
