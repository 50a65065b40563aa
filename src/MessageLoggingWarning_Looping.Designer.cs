namespace I2C_Adapter_V1.x
{
    partial class MessageLoggingWarning_Looping
    {
        private System.Windows.Forms.Button messLoopingDisableButton;
        private System.Windows.Forms.Button messLoopingExitButton;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        public MessageLoggingWarning_Looping()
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
            this.messLoopingDisableButton = new System.Windows.Forms.Button();
            this.messLoopingExitButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // messLoopingDisableButton
            // 
            this.messLoopingDisableButton.Location = new System.Drawing.Point(51, 71);
            this.messLoopingDisableButton.Name = "messLoopingDisableButton";
            this.messLoopingDisableButton.Size = new System.Drawing.Size(75, 23);
            this.messLoopingDisableButton.TabIndex = 5;
            this.messLoopingDisableButton.Text = "OK";
            this.messLoopingDisableButton.UseVisualStyleBackColor = true;
            this.messLoopingDisableButton.Click += new System.EventHandler(this.messLoopingDisableButton_Click);
            // 
            // messLoopingExitButton
            // 
            this.messLoopingExitButton.Location = new System.Drawing.Point(157, 71);
            this.messLoopingExitButton.Name = "messLoopingExitButton";
            this.messLoopingExitButton.Size = new System.Drawing.Size(75, 23);
            this.messLoopingExitButton.TabIndex = 4;
            this.messLoopingExitButton.Text = "Exit";
            this.messLoopingExitButton.UseVisualStyleBackColor = true;
            this.messLoopingExitButton.Click += new System.EventHandler(this.messLoopingExitButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Message Looping will be diabled during Message Logging.";
            // 
            // MessageLoggingWarning_Looping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 122);
            this.ControlBox = false;
            this.Controls.Add(this.messLoopingDisableButton);
            this.Controls.Add(this.messLoopingExitButton);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(9, 20);
            this.Name = "MessageLoggingWarning_Looping";
            this.Text = "Disable Message Looping";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
