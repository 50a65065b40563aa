namespace I2C_Adapter_V1.x
{
    partial class MessageLoggingForm
    {
        private System.Windows.Forms.Button oKbutton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox ConfigurationGroupBox;
        private System.Windows.Forms.RadioButton MessLog_Auto_RadioButton;
        private System.Windows.Forms.RadioButton MessLog_Scheduled_RadioButton;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.NumericUpDown MessLog_Minutes_UpDown;
        private System.Windows.Forms.Label labelHours;
        private System.Windows.Forms.NumericUpDown MessLog_Hours_UpDown;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.NumericUpDown MessLog_Seconds_UpDown;
        private System.Windows.Forms.Label labelColon2;
        private System.Windows.Forms.Label labelColon1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton MessLog_Excel_RadioButton;
        private System.Windows.Forms.RadioButton MessLog_Text_RadioButton;
        private System.Windows.Forms.CheckBox MessLog_HEXData_CheckBox;
        private System.Windows.Forms.CheckBox MessLog_Status_CheckBox;
        private System.Windows.Forms.CheckBox MessLog_Run_CheckBox;
        private System.Windows.Forms.CheckBox MessLog_ASCIIData_CheckBox;
        private System.Windows.Forms.CheckBox MessLog_TimeStamp_CheckBox;
        private System.Windows.Forms.CheckBox MessLog_Message_CheckBox;
        private System.Windows.Forms.CheckBox MessLog_Address_CheckBox;
        private System.ComponentModel.IContainer components = null;

        public MessageLoggingForm()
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
            this.oKbutton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ConfigurationGroupBox = new System.Windows.Forms.GroupBox();
            this.labelColon2 = new System.Windows.Forms.Label();
            this.labelColon1 = new System.Windows.Forms.Label();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.MessLog_Seconds_UpDown = new System.Windows.Forms.NumericUpDown();
            this.MessLog_Minutes_UpDown = new System.Windows.Forms.NumericUpDown();
            this.labelHours = new System.Windows.Forms.Label();
            this.MessLog_Hours_UpDown = new System.Windows.Forms.NumericUpDown();
            this.MessLog_Auto_RadioButton = new System.Windows.Forms.RadioButton();
            this.MessLog_Scheduled_RadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MessLog_Excel_RadioButton = new System.Windows.Forms.RadioButton();
            this.MessLog_Text_RadioButton = new System.Windows.Forms.RadioButton();
            this.MessLog_HEXData_CheckBox = new System.Windows.Forms.CheckBox();
            this.MessLog_Status_CheckBox = new System.Windows.Forms.CheckBox();
            this.MessLog_Run_CheckBox = new System.Windows.Forms.CheckBox();
            this.MessLog_ASCIIData_CheckBox = new System.Windows.Forms.CheckBox();
            this.MessLog_TimeStamp_CheckBox = new System.Windows.Forms.CheckBox();
            this.MessLog_Message_CheckBox = new System.Windows.Forms.CheckBox();
            this.MessLog_Address_CheckBox = new System.Windows.Forms.CheckBox();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MessLog_Seconds_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessLog_Minutes_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessLog_Hours_UpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oKbutton
            // 
            this.oKbutton.Location = new System.Drawing.Point(552, 273);
            this.oKbutton.Name = "oKbutton";
            this.oKbutton.Size = new System.Drawing.Size(75, 23);
            this.oKbutton.TabIndex = 36;
            this.oKbutton.Text = "OK";
            this.oKbutton.UseVisualStyleBackColor = true;
            this.oKbutton.Click += new System.EventHandler(this.oKbutton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(552, 302);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 35;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Controls.Add(this.labelColon2);
            this.ConfigurationGroupBox.Controls.Add(this.labelColon1);
            this.ConfigurationGroupBox.Controls.Add(this.labelSeconds);
            this.ConfigurationGroupBox.Controls.Add(this.labelMinutes);
            this.ConfigurationGroupBox.Controls.Add(this.MessLog_Seconds_UpDown);
            this.ConfigurationGroupBox.Controls.Add(this.MessLog_Minutes_UpDown);
            this.ConfigurationGroupBox.Controls.Add(this.labelHours);
            this.ConfigurationGroupBox.Controls.Add(this.MessLog_Hours_UpDown);
            this.ConfigurationGroupBox.Controls.Add(this.MessLog_Auto_RadioButton);
            this.ConfigurationGroupBox.Controls.Add(this.MessLog_Scheduled_RadioButton);
            this.ConfigurationGroupBox.Location = new System.Drawing.Point(30, 12);
            this.ConfigurationGroupBox.Name = "ConfigurationGroupBox";
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(230, 140);
            this.ConfigurationGroupBox.TabIndex = 37;
            this.ConfigurationGroupBox.TabStop = false;
            this.ConfigurationGroupBox.Text = "Logging Behavior";
            // 
            // labelColon2
            // 
            this.labelColon2.AutoSize = true;
            this.labelColon2.Enabled = false;
            this.labelColon2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColon2.Location = new System.Drawing.Point(156, 88);
            this.labelColon2.Name = "labelColon2";
            this.labelColon2.Size = new System.Drawing.Size(11, 13);
            this.labelColon2.TabIndex = 40;
            this.labelColon2.Text = ":";
            // 
            // labelColon1
            // 
            this.labelColon1.AutoSize = true;
            this.labelColon1.Enabled = false;
            this.labelColon1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColon1.Location = new System.Drawing.Point(105, 88);
            this.labelColon1.Name = "labelColon1";
            this.labelColon1.Size = new System.Drawing.Size(11, 13);
            this.labelColon1.TabIndex = 39;
            this.labelColon1.Text = ":";
            // 
            // labelSeconds
            // 
            this.labelSeconds.AutoSize = true;
            this.labelSeconds.Enabled = false;
            this.labelSeconds.Location = new System.Drawing.Point(162, 71);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelSeconds.TabIndex = 42;
            this.labelSeconds.Text = "Seconds";
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Enabled = false;
            this.labelMinutes.Location = new System.Drawing.Point(115, 71);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(44, 13);
            this.labelMinutes.TabIndex = 40;
            this.labelMinutes.Text = "Minutes";
            // 
            // MessLog_Seconds_UpDown
            // 
            this.MessLog_Seconds_UpDown.Enabled = false;
            this.MessLog_Seconds_UpDown.Location = new System.Drawing.Point(169, 87);
            this.MessLog_Seconds_UpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MessLog_Seconds_UpDown.Name = "MessLog_Seconds_UpDown";
            this.MessLog_Seconds_UpDown.Size = new System.Drawing.Size(35, 20);
            this.MessLog_Seconds_UpDown.TabIndex = 43;
            this.MessLog_Seconds_UpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MessLog_Seconds_UpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // MessLog_Minutes_UpDown
            // 
            this.MessLog_Minutes_UpDown.Enabled = false;
            this.MessLog_Minutes_UpDown.Location = new System.Drawing.Point(119, 87);
            this.MessLog_Minutes_UpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MessLog_Minutes_UpDown.Name = "MessLog_Minutes_UpDown";
            this.MessLog_Minutes_UpDown.Size = new System.Drawing.Size(35, 20);
            this.MessLog_Minutes_UpDown.TabIndex = 41;
            this.MessLog_Minutes_UpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MessLog_Minutes_UpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.Enabled = false;
            this.labelHours.Location = new System.Drawing.Point(68, 71);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(35, 13);
            this.labelHours.TabIndex = 38;
            this.labelHours.Text = "Hours";
            // 
            // MessLog_Hours_UpDown
            // 
            this.MessLog_Hours_UpDown.Enabled = false;
            this.MessLog_Hours_UpDown.Location = new System.Drawing.Point(68, 87);
            this.MessLog_Hours_UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.MessLog_Hours_UpDown.Name = "MessLog_Hours_UpDown";
            this.MessLog_Hours_UpDown.Size = new System.Drawing.Size(35, 20);
            this.MessLog_Hours_UpDown.TabIndex = 39;
            this.MessLog_Hours_UpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MessLog_Hours_UpDown.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // MessLog_Auto_RadioButton
            // 
            this.MessLog_Auto_RadioButton.Checked = true;
            this.MessLog_Auto_RadioButton.Location = new System.Drawing.Point(44, 19);
            this.MessLog_Auto_RadioButton.Name = "MessLog_Auto_RadioButton";
            this.MessLog_Auto_RadioButton.Size = new System.Drawing.Size(72, 24);
            this.MessLog_Auto_RadioButton.TabIndex = 3;
            this.MessLog_Auto_RadioButton.TabStop = true;
            this.MessLog_Auto_RadioButton.Text = "Auto";
            // 
            // MessLog_Scheduled_RadioButton
            // 
            this.MessLog_Scheduled_RadioButton.Location = new System.Drawing.Point(44, 42);
            this.MessLog_Scheduled_RadioButton.Name = "MessLog_Scheduled_RadioButton";
            this.MessLog_Scheduled_RadioButton.Size = new System.Drawing.Size(120, 24);
            this.MessLog_Scheduled_RadioButton.TabIndex = 2;
            this.MessLog_Scheduled_RadioButton.Text = "Scheduled Interval";
            this.MessLog_Scheduled_RadioButton.CheckedChanged += new System.EventHandler(this.MessLog_Scheduled_RadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.MessLog_Excel_RadioButton);
            this.groupBox1.Controls.Add(this.MessLog_Text_RadioButton);
            this.groupBox1.Controls.Add(this.MessLog_HEXData_CheckBox);
            this.groupBox1.Controls.Add(this.MessLog_Status_CheckBox);
            this.groupBox1.Controls.Add(this.MessLog_Run_CheckBox);
            this.groupBox1.Controls.Add(this.MessLog_ASCIIData_CheckBox);
            this.groupBox1.Controls.Add(this.MessLog_TimeStamp_CheckBox);
            this.groupBox1.Controls.Add(this.MessLog_Message_CheckBox);
            this.groupBox1.Controls.Add(this.MessLog_Address_CheckBox);
            this.groupBox1.Location = new System.Drawing.Point(30, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 169);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output Format";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Log the following data: ";
            // 
            // MessLog_Excel_RadioButton
            // 
            this.MessLog_Excel_RadioButton.AutoSize = true;
            this.MessLog_Excel_RadioButton.Location = new System.Drawing.Point(15, 134);
            this.MessLog_Excel_RadioButton.Name = "MessLog_Excel_RadioButton";
            this.MessLog_Excel_RadioButton.Size = new System.Drawing.Size(183, 17);
            this.MessLog_Excel_RadioButton.TabIndex = 10;
            this.MessLog_Excel_RadioButton.Text = "Excel - Comma delimited text data";
            this.MessLog_Excel_RadioButton.UseVisualStyleBackColor = true;
            // 
            // MessLog_Text_RadioButton
            // 
            this.MessLog_Text_RadioButton.AutoSize = true;
            this.MessLog_Text_RadioButton.Checked = true;
            this.MessLog_Text_RadioButton.Location = new System.Drawing.Point(15, 111);
            this.MessLog_Text_RadioButton.Name = "MessLog_Text_RadioButton";
            this.MessLog_Text_RadioButton.Size = new System.Drawing.Size(210, 17);
            this.MessLog_Text_RadioButton.TabIndex = 9;
            this.MessLog_Text_RadioButton.TabStop = true;
            this.MessLog_Text_RadioButton.Text = "Text - Collimated text data with headers";
            this.MessLog_Text_RadioButton.UseVisualStyleBackColor = true;
            // 
            // MessLog_HEXData_CheckBox
            // 
            this.MessLog_HEXData_CheckBox.AutoSize = true;
            this.MessLog_HEXData_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_HEXData_CheckBox.Checked = true;
            this.MessLog_HEXData_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_HEXData_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_HEXData_CheckBox.Location = new System.Drawing.Point(295, 54);
            this.MessLog_HEXData_CheckBox.Name = "MessLog_HEXData_CheckBox";
            this.MessLog_HEXData_CheckBox.Size = new System.Drawing.Size(67, 31);
            this.MessLog_HEXData_CheckBox.TabIndex = 5;
            this.MessLog_HEXData_CheckBox.Text = "HEX Data";
            this.MessLog_HEXData_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessLog_Status_CheckBox
            // 
            this.MessLog_Status_CheckBox.AutoSize = true;
            this.MessLog_Status_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_Status_CheckBox.Checked = true;
            this.MessLog_Status_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_Status_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_Status_CheckBox.Location = new System.Drawing.Point(448, 54);
            this.MessLog_Status_CheckBox.Name = "MessLog_Status_CheckBox";
            this.MessLog_Status_CheckBox.Size = new System.Drawing.Size(47, 31);
            this.MessLog_Status_CheckBox.TabIndex = 7;
            this.MessLog_Status_CheckBox.Text = "Status";
            this.MessLog_Status_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessLog_Run_CheckBox
            // 
            this.MessLog_Run_CheckBox.AutoSize = true;
            this.MessLog_Run_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_Run_CheckBox.Checked = true;
            this.MessLog_Run_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_Run_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_Run_CheckBox.Location = new System.Drawing.Point(19, 54);
            this.MessLog_Run_CheckBox.Name = "MessLog_Run_CheckBox";
            this.MessLog_Run_CheckBox.Size = new System.Drawing.Size(46, 31);
            this.MessLog_Run_CheckBox.TabIndex = 1;
            this.MessLog_Run_CheckBox.Text = "Run #";
            this.MessLog_Run_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessLog_ASCIIData_CheckBox
            // 
            this.MessLog_ASCIIData_CheckBox.AutoSize = true;
            this.MessLog_ASCIIData_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_ASCIIData_CheckBox.Checked = true;
            this.MessLog_ASCIIData_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_ASCIIData_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_ASCIIData_CheckBox.Location = new System.Drawing.Point(368, 54);
            this.MessLog_ASCIIData_CheckBox.Name = "MessLog_ASCIIData_CheckBox";
            this.MessLog_ASCIIData_CheckBox.Size = new System.Drawing.Size(74, 31);
            this.MessLog_ASCIIData_CheckBox.TabIndex = 6;
            this.MessLog_ASCIIData_CheckBox.Text = "ASCII Data";
            this.MessLog_ASCIIData_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessLog_TimeStamp_CheckBox
            // 
            this.MessLog_TimeStamp_CheckBox.AutoSize = true;
            this.MessLog_TimeStamp_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_TimeStamp_CheckBox.Checked = true;
            this.MessLog_TimeStamp_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_TimeStamp_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_TimeStamp_CheckBox.Location = new System.Drawing.Point(71, 54);
            this.MessLog_TimeStamp_CheckBox.Name = "MessLog_TimeStamp_CheckBox";
            this.MessLog_TimeStamp_CheckBox.Size = new System.Drawing.Size(77, 31);
            this.MessLog_TimeStamp_CheckBox.TabIndex = 2;
            this.MessLog_TimeStamp_CheckBox.Text = "Time Stamp";
            this.MessLog_TimeStamp_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessLog_Message_CheckBox
            // 
            this.MessLog_Message_CheckBox.AutoSize = true;
            this.MessLog_Message_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_Message_CheckBox.Checked = true;
            this.MessLog_Message_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_Message_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_Message_CheckBox.Location = new System.Drawing.Point(154, 54);
            this.MessLog_Message_CheckBox.Name = "MessLog_Message_CheckBox";
            this.MessLog_Message_CheckBox.Size = new System.Drawing.Size(73, 31);
            this.MessLog_Message_CheckBox.TabIndex = 3;
            this.MessLog_Message_CheckBox.Text = "Message #";
            this.MessLog_Message_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessLog_Address_CheckBox
            // 
            this.MessLog_Address_CheckBox.AutoSize = true;
            this.MessLog_Address_CheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MessLog_Address_CheckBox.Checked = true;
            this.MessLog_Address_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MessLog_Address_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessLog_Address_CheckBox.Location = new System.Drawing.Point(233, 54);
            this.MessLog_Address_CheckBox.Name = "MessLog_Address_CheckBox";
            this.MessLog_Address_CheckBox.Size = new System.Drawing.Size(56, 31);
            this.MessLog_Address_CheckBox.TabIndex = 4;
            this.MessLog_Address_CheckBox.Text = "Address";
            this.MessLog_Address_CheckBox.UseVisualStyleBackColor = true;
            // 
            // MessageLoggingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 343);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ConfigurationGroupBox);
            this.Controls.Add(this.oKbutton);
            this.Controls.Add(this.cancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageLoggingForm";
            this.ShowIcon = false;
            this.Text = "Message Data Logging Configuration";
            this.Load += new System.EventHandler(this.MessageLoggingForm_Load);
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MessLog_Seconds_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessLog_Minutes_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessLog_Hours_UpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
