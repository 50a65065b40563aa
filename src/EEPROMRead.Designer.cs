namespace I2C_Adapter_V1.x
{
    partial class EEPROMRead
    {
        //--- Part, I2C address and process state ---//
        private int rowCountSet = 0;                  // 16-byte rows in the part
        private int deviceChipSelCnt = 0;             // 3: A0-A2, 2: A1-A2, 21: A0-A1, 1: A2, 0: none
        private int deviceAddByteCnt = 0;             // memory address bytes
        private int pageWriteCnt = 0;                 // page size in bytes, 0: no programming driver
        private byte i2CDeviceAddressByte = 0;
        private string i2CDeviceAddressStr = "";
        private string i2CDevAddWriteStr = "";
        private string i2CDevAddReadStr = "";
        private string i2CDevAddReadStrBLK0 = "";
        private string i2CDevAddReadStrBLK1 = "";
        private string i2CDevAddReadStrBLK2 = "";
        private string i2CDevAddReadStrBLK3 = "";
        private string i2CDevAddReadStrBLK4 = "";
        private string i2CDevAddReadStrBLK5 = "";
        private string i2CDevAddReadStrBLK6 = "";
        private string i2CDevAddReadStrBLK7 = "";
        private EEPROMstate EEPROMCurrentState = EEPROMstate.Stop;
        private bool bufferActive = false;            // the buffer holds data
        private int bufferRowWritePosition = 0;       // next row to read / verify
        private int verificationErrorByteCNT = 0;
        private int i2cProgAddress = 0;               // next address to program
        private int i2cProgAddressPointer = 0;
        private uint deviceCodeInt = 0;
        private string cellHexStr = "00";             // cell value before editing
        private string saveString = "";
        private System.Text.StringBuilder eEpromDatStorSB = new System.Text.StringBuilder();
        private static readonly char[] HEX_CHARS = "0123456789ABCDEF".ToCharArray();
        public static volatile bool eEPROMStopTimer = false;
        public static bool programDeviceFlag = false;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem binaryOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sRecordOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hEXOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem binarySaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sRecordSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hEXSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDataAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label manufactureLabel;
        private System.Windows.Forms.ComboBox manufactureComboBox;
        private System.Windows.Forms.Label EEPROMLabel;
        private System.Windows.Forms.ComboBox EEPROMcomboBox;
        private System.Windows.Forms.Label memorySizeLabel;
        private System.Windows.Forms.TextBox memorySizeTextBox;
        private System.Windows.Forms.Label deviceCodeLabel;
        private System.Windows.Forms.TextBox deviceCodeTextBox;
        private System.Windows.Forms.Label chipSelectLabel;
        private System.Windows.Forms.NumericUpDown cS0_UpDown;
        private System.Windows.Forms.NumericUpDown cS1_UpDown;
        private System.Windows.Forms.NumericUpDown cS2_UpDown;
        private System.Windows.Forms.Label fillValueLabel;
        private System.Windows.Forms.TextBox fillValueTextBox;
        private System.Windows.Forms.Button preFillbutton;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button programButton;
        private System.Windows.Forms.Button verifyButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button oKbutton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox statusTextBox;
        private System.Windows.Forms.ProgressBar statusProgressBar;
        private MyDataGridView.DataGridViewEx dataGridView1;
        private System.Windows.Forms.Timer eEPROMReadTimer;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public EEPROMRead()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binaryOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sRecordOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hEXOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binarySaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sRecordSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hEXSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDataAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manufactureLabel = new System.Windows.Forms.Label();
            this.manufactureComboBox = new System.Windows.Forms.ComboBox();
            this.EEPROMLabel = new System.Windows.Forms.Label();
            this.EEPROMcomboBox = new System.Windows.Forms.ComboBox();
            this.memorySizeLabel = new System.Windows.Forms.Label();
            this.memorySizeTextBox = new System.Windows.Forms.TextBox();
            this.deviceCodeLabel = new System.Windows.Forms.Label();
            this.deviceCodeTextBox = new System.Windows.Forms.TextBox();
            this.chipSelectLabel = new System.Windows.Forms.Label();
            this.cS0_UpDown = new System.Windows.Forms.NumericUpDown();
            this.cS1_UpDown = new System.Windows.Forms.NumericUpDown();
            this.cS2_UpDown = new System.Windows.Forms.NumericUpDown();
            this.fillValueLabel = new System.Windows.Forms.Label();
            this.fillValueTextBox = new System.Windows.Forms.TextBox();
            this.preFillbutton = new System.Windows.Forms.Button();
            this.runButton = new System.Windows.Forms.Button();
            this.programButton = new System.Windows.Forms.Button();
            this.verifyButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.oKbutton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.statusProgressBar = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new MyDataGridView.DataGridViewEx();
            this.eEPROMReadTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cS0_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cS1_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cS2_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveDataAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.binaryOpenToolStripMenuItem,
            this.sRecordOpenToolStripMenuItem,
            this.hEXOpenToolStripMenuItem});
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open";
            // 
            // binaryOpenToolStripMenuItem
            // 
            this.binaryOpenToolStripMenuItem.Name = "binaryOpenToolStripMenuItem";
            this.binaryOpenToolStripMenuItem.Text = "Binary";
            this.binaryOpenToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_BinaryFileRead_Click);
            // 
            // sRecordOpenToolStripMenuItem
            // 
            this.sRecordOpenToolStripMenuItem.Name = "sRecordOpenToolStripMenuItem";
            this.sRecordOpenToolStripMenuItem.Text = "S-Record";
            this.sRecordOpenToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_SRecordRead_Click);
            // 
            // hEXOpenToolStripMenuItem
            // 
            this.hEXOpenToolStripMenuItem.Name = "hEXOpenToolStripMenuItem";
            this.hEXOpenToolStripMenuItem.Text = "Intel HEX";
            this.hEXOpenToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_HEXFileRead_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.binarySaveToolStripMenuItem,
            this.sRecordSaveToolStripMenuItem,
            this.hEXSaveToolStripMenuItem});
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save As";
            // 
            // binarySaveToolStripMenuItem
            // 
            this.binarySaveToolStripMenuItem.Name = "binarySaveToolStripMenuItem";
            this.binarySaveToolStripMenuItem.Text = "Binary";
            this.binarySaveToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenu_BinaryFileWrite_Click);
            // 
            // sRecordSaveToolStripMenuItem
            // 
            this.sRecordSaveToolStripMenuItem.Name = "sRecordSaveToolStripMenuItem";
            this.sRecordSaveToolStripMenuItem.Text = "S-Record";
            this.sRecordSaveToolStripMenuItem.Click += new System.EventHandler(this.toolStripItem_SRecordFileWrite_Click);
            // 
            // hEXSaveToolStripMenuItem
            // 
            this.hEXSaveToolStripMenuItem.Name = "hEXSaveToolStripMenuItem";
            this.hEXSaveToolStripMenuItem.Text = "Intel HEX";
            this.hEXSaveToolStripMenuItem.Click += new System.EventHandler(this.ToolStripItem_HEXFileWrite_Click);
            // 
            // saveDataAsToolStripMenuItem
            // 
            this.saveDataAsToolStripMenuItem.Name = "saveDataAsToolStripMenuItem";
            this.saveDataAsToolStripMenuItem.Text = "Save Data As Text";
            this.saveDataAsToolStripMenuItem.Click += new System.EventHandler(this.saveDataAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // manufactureLabel
            // 
            this.manufactureLabel.AutoSize = true;
            this.manufactureLabel.Location = new System.Drawing.Point(12, 34);
            this.manufactureLabel.Name = "manufactureLabel";
            this.manufactureLabel.Size = new System.Drawing.Size(70, 13);
            this.manufactureLabel.TabIndex = 1;
            this.manufactureLabel.Text = "Manufacture";
            // 
            // manufactureComboBox
            // 
            this.manufactureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.manufactureComboBox.Items.AddRange(new object[] {
            "Atmel",
            "Microchip",
            "ST Micro",
            "Generic",
            "NXP",
            "Block Read"});
            this.manufactureComboBox.Location = new System.Drawing.Point(12, 50);
            this.manufactureComboBox.Name = "manufactureComboBox";
            this.manufactureComboBox.Size = new System.Drawing.Size(110, 21);
            this.manufactureComboBox.TabIndex = 2;
            this.manufactureComboBox.SelectedIndexChanged += new System.EventHandler(this.manufactureComboBox_SelectedIndexChanged);
            // 
            // EEPROMLabel
            // 
            this.EEPROMLabel.AutoSize = true;
            this.EEPROMLabel.Location = new System.Drawing.Point(132, 34);
            this.EEPROMLabel.Name = "EEPROMLabel";
            this.EEPROMLabel.Size = new System.Drawing.Size(50, 13);
            this.EEPROMLabel.TabIndex = 3;
            this.EEPROMLabel.Text = "EEPROM";
            // 
            // EEPROMcomboBox
            // 
            this.EEPROMcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EEPROMcomboBox.Location = new System.Drawing.Point(132, 50);
            this.EEPROMcomboBox.Name = "EEPROMcomboBox";
            this.EEPROMcomboBox.Size = new System.Drawing.Size(120, 21);
            this.EEPROMcomboBox.TabIndex = 4;
            this.EEPROMcomboBox.SelectedIndexChanged += new System.EventHandler(this.EEPROMcomboBox_SelectedIndexChanged);
            // 
            // memorySizeLabel
            // 
            this.memorySizeLabel.AutoSize = true;
            this.memorySizeLabel.Location = new System.Drawing.Point(262, 34);
            this.memorySizeLabel.Name = "memorySizeLabel";
            this.memorySizeLabel.Size = new System.Drawing.Size(68, 13);
            this.memorySizeLabel.TabIndex = 5;
            this.memorySizeLabel.Text = "Size (Bytes)";
            // 
            // memorySizeTextBox
            // 
            this.memorySizeTextBox.Location = new System.Drawing.Point(262, 50);
            this.memorySizeTextBox.Name = "memorySizeTextBox";
            this.memorySizeTextBox.ReadOnly = true;
            this.memorySizeTextBox.Size = new System.Drawing.Size(60, 20);
            this.memorySizeTextBox.TabIndex = 6;
            this.memorySizeTextBox.TabStop = false;
            // 
            // deviceCodeLabel
            // 
            this.deviceCodeLabel.AutoSize = true;
            this.deviceCodeLabel.Location = new System.Drawing.Point(332, 34);
            this.deviceCodeLabel.Name = "deviceCodeLabel";
            this.deviceCodeLabel.Size = new System.Drawing.Size(69, 13);
            this.deviceCodeLabel.TabIndex = 7;
            this.deviceCodeLabel.Text = "Device Code";
            // 
            // deviceCodeTextBox
            // 
            this.deviceCodeTextBox.Location = new System.Drawing.Point(332, 50);
            this.deviceCodeTextBox.MaxLength = 1;
            this.deviceCodeTextBox.Name = "deviceCodeTextBox";
            this.deviceCodeTextBox.ReadOnly = true;
            this.deviceCodeTextBox.Size = new System.Drawing.Size(40, 20);
            this.deviceCodeTextBox.TabIndex = 8;
            this.deviceCodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.deviceCodeTextBox_Validating);
            // 
            // chipSelectLabel
            // 
            this.chipSelectLabel.AutoSize = true;
            this.chipSelectLabel.Location = new System.Drawing.Point(412, 34);
            this.chipSelectLabel.Name = "chipSelectLabel";
            this.chipSelectLabel.Size = new System.Drawing.Size(110, 13);
            this.chipSelectLabel.TabIndex = 9;
            this.chipSelectLabel.Text = "Chip Select  A0  A1  A2";
            // 
            // cS0_UpDown
            // 
            this.cS0_UpDown.Location = new System.Drawing.Point(412, 50);
            this.cS0_UpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cS0_UpDown.Name = "cS0_UpDown";
            this.cS0_UpDown.Size = new System.Drawing.Size(34, 20);
            this.cS0_UpDown.TabIndex = 10;
            // 
            // cS1_UpDown
            // 
            this.cS1_UpDown.Location = new System.Drawing.Point(452, 50);
            this.cS1_UpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cS1_UpDown.Name = "cS1_UpDown";
            this.cS1_UpDown.Size = new System.Drawing.Size(34, 20);
            this.cS1_UpDown.TabIndex = 11;
            // 
            // cS2_UpDown
            // 
            this.cS2_UpDown.Location = new System.Drawing.Point(492, 50);
            this.cS2_UpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cS2_UpDown.Name = "cS2_UpDown";
            this.cS2_UpDown.Size = new System.Drawing.Size(34, 20);
            this.cS2_UpDown.TabIndex = 12;
            // 
            // fillValueLabel
            // 
            this.fillValueLabel.AutoSize = true;
            this.fillValueLabel.Location = new System.Drawing.Point(552, 34);
            this.fillValueLabel.Name = "fillValueLabel";
            this.fillValueLabel.Size = new System.Drawing.Size(50, 13);
            this.fillValueLabel.TabIndex = 13;
            this.fillValueLabel.Text = "Fill Value";
            // 
            // fillValueTextBox
            // 
            this.fillValueTextBox.Location = new System.Drawing.Point(552, 50);
            this.fillValueTextBox.MaxLength = 2;
            this.fillValueTextBox.Name = "fillValueTextBox";
            this.fillValueTextBox.Size = new System.Drawing.Size(40, 20);
            this.fillValueTextBox.TabIndex = 14;
            this.fillValueTextBox.Text = "ff";
            this.fillValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.fillValueTextBox_Validating);
            // 
            // preFillbutton
            // 
            this.preFillbutton.Location = new System.Drawing.Point(598, 48);
            this.preFillbutton.Name = "preFillbutton";
            this.preFillbutton.Size = new System.Drawing.Size(75, 23);
            this.preFillbutton.TabIndex = 15;
            this.preFillbutton.Text = "Pre-Fill";
            this.preFillbutton.UseVisualStyleBackColor = true;
            this.preFillbutton.Click += new System.EventHandler(this.preFillbutton_Click);
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(697, 80);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 17;
            this.runButton.Text = "Read";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // programButton
            // 
            this.programButton.Location = new System.Drawing.Point(697, 109);
            this.programButton.Name = "programButton";
            this.programButton.Size = new System.Drawing.Size(75, 23);
            this.programButton.TabIndex = 18;
            this.programButton.Text = "Program";
            this.programButton.UseVisualStyleBackColor = true;
            this.programButton.Click += new System.EventHandler(this.programButton_Click);
            // 
            // verifyButton
            // 
            this.verifyButton.Location = new System.Drawing.Point(697, 138);
            this.verifyButton.Name = "verifyButton";
            this.verifyButton.Size = new System.Drawing.Size(75, 23);
            this.verifyButton.TabIndex = 19;
            this.verifyButton.Text = "Verify";
            this.verifyButton.UseVisualStyleBackColor = true;
            this.verifyButton.Click += new System.EventHandler(this.verifyButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(697, 167);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 20;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // oKbutton
            // 
            this.oKbutton.Location = new System.Drawing.Point(697, 467);
            this.oKbutton.Name = "oKbutton";
            this.oKbutton.Size = new System.Drawing.Size(75, 23);
            this.oKbutton.TabIndex = 21;
            this.oKbutton.Text = "OK";
            this.oKbutton.UseVisualStyleBackColor = true;
            this.oKbutton.Click += new System.EventHandler(this.oKbutton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(697, 496);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 22;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // statusTextBox
            // 
            this.statusTextBox.Location = new System.Drawing.Point(12, 498);
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.Size = new System.Drawing.Size(330, 20);
            this.statusTextBox.TabIndex = 23;
            this.statusTextBox.TabStop = false;
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Location = new System.Drawing.Point(352, 498);
            this.statusProgressBar.Name = "statusProgressBar";
            this.statusProgressBar.Size = new System.Drawing.Size(320, 20);
            this.statusProgressBar.TabIndex = 24;
            // 
            // dataGridView1: 16 hex byte columns, a narrow read-only column 16, 16 ASCII columns
            // 
            for (int i = 0; i < 33; i++)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                if (i < 16)
                {
                    column.HeaderText = System.String.Format("{0:x1}", i);
                    column.MaxInputLength = 2;
                    column.Width = 24;
                }
                else if (i == 16)
                {
                    column.ReadOnly = true;
                    column.Width = 8;
                }
                else
                {
                    column.HeaderText = System.String.Format("{0:x1}", i - 17);
                    column.MaxInputLength = 1;
                    column.Width = 16;
                }
                this.dataGridView1.Columns.Add(column);
            }
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.dataGridView1.Location = new System.Drawing.Point(12, 80);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.Size = new System.Drawing.Size(660, 408);
            this.dataGridView1.TabIndex = 16;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // eEPROMReadTimer
            // 
            this.eEPROMReadTimer.Interval = 10;
            this.eEPROMReadTimer.Tick += new System.EventHandler(this.eEPROMReadTimer_Tick);
            // 
            // EEPROMRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 531);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusProgressBar);
            this.Controls.Add(this.statusTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.oKbutton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.verifyButton);
            this.Controls.Add(this.programButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.preFillbutton);
            this.Controls.Add(this.fillValueTextBox);
            this.Controls.Add(this.fillValueLabel);
            this.Controls.Add(this.cS2_UpDown);
            this.Controls.Add(this.cS1_UpDown);
            this.Controls.Add(this.cS0_UpDown);
            this.Controls.Add(this.chipSelectLabel);
            this.Controls.Add(this.deviceCodeTextBox);
            this.Controls.Add(this.deviceCodeLabel);
            this.Controls.Add(this.memorySizeTextBox);
            this.Controls.Add(this.memorySizeLabel);
            this.Controls.Add(this.EEPROMcomboBox);
            this.Controls.Add(this.EEPROMLabel);
            this.Controls.Add(this.manufactureComboBox);
            this.Controls.Add(this.manufactureLabel);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EEPROMRead";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EEPROM Read / Program / Verify";
            this.Load += new System.EventHandler(this.EEPROMRead_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EEPROMRead_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cS0_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cS1_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cS2_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
