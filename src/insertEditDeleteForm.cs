/*
 * A small fixed menu dialog offers Insert, Delete and Edit as clickable labels that highlight
 * while the mouse is over them. Insert and Edit put a mode value (1 or 2) into the static
 * Form1.MessageConMode, show a MessageCon dialog modally, then have Program.mainForm renumber its
 * messages from 0 before this menu closes. Delete closes the menu, then has the main form remove a
 * message and renumber from 0. Every action goes through the shared Program.mainForm instance.
 */
using System;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
	public class insertEditDeleteForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label insertLabel;
		private System.Windows.Forms.Label editLable;
		private System.Windows.Forms.Label deleteLable1;
		/// <summary>
		/// Strip 24 pixels wide down the left edge; the labels start at x=24 beside it, and their
		/// texts are padded with leading spaces.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public insertEditDeleteForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose; the base class is still called
			// on every path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.insertLabel = new System.Windows.Forms.Label();
			this.editLable = new System.Windows.Forms.Label();
			this.deleteLable1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// insertLabel
			// 
			this.insertLabel.BackColor = System.Drawing.Color.Transparent;
			this.insertLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.insertLabel.Location = new System.Drawing.Point(24, 9);
			this.insertLabel.Name = "insertLabel";
			this.insertLabel.Size = new System.Drawing.Size(92, 20);
			this.insertLabel.TabIndex = 0;
			this.insertLabel.Text = "     Insert";
			this.insertLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.insertLabel.MouseLeave += new System.EventHandler(this.insertLabel_MouseLeave);
			this.insertLabel.Click += new System.EventHandler(this.insertLabel_Click);
			this.insertLabel.MouseEnter += new System.EventHandler(this.insertLabel_MouseEnter);
			// 
			// editLable
			// 
			this.editLable.Location = new System.Drawing.Point(24, 55);
			this.editLable.Name = "editLable";
			this.editLable.Size = new System.Drawing.Size(92, 20);
			this.editLable.TabIndex = 1;
			this.editLable.Text = "     Edit";
			this.editLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editLable.MouseLeave += new System.EventHandler(this.editLable_MouseLeave);
			this.editLable.Click += new System.EventHandler(this.editLable_Click);
			this.editLable.MouseEnter += new System.EventHandler(this.editLable_MouseEnter);
			// 
			// deleteLable1
			// 
			this.deleteLable1.Location = new System.Drawing.Point(24, 32);
			this.deleteLable1.Name = "deleteLable1";
			this.deleteLable1.Size = new System.Drawing.Size(92, 20);
			this.deleteLable1.TabIndex = 2;
			this.deleteLable1.Text = "     Delete";
			this.deleteLable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.deleteLable1.MouseLeave += new System.EventHandler(this.deleteLable1_MouseLeave);
			this.deleteLable1.Click += new System.EventHandler(this.deleteLable1_Click);
			this.deleteLable1.MouseEnter += new System.EventHandler(this.deleteLable1_MouseEnter);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(24, 124);
			this.panel1.TabIndex = 3;
			// 
			// insertEditDeleteForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Menu;
			this.ClientSize = new System.Drawing.Size(110, 109);
			this.Controls.Add(this.insertLabel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.deleteLable1);
			this.Controls.Add(this.editLable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "insertEditDeleteForm";
			this.ShowInTaskbar = false;
			this.Text = "Message List";
			this.Load += new System.EventHandler(this.insertEditDeleteForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The menu is closed before the main form removes the message, so the removal and
		/// renumbering run after this menu is gone.
		/// </summary>
		private void deleteLable1_Click(object sender, System.EventArgs e)
		{
			this.Close();
			Program.mainForm.removeMessage();	
			Program.mainForm.reNumberMessages(0);
		}	
		//--------------------------------------------------------------------------------
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.insertLabel.BackColor = System.Drawing.Color.LightBlue;
		}
		//--------------------------------------------------------------------------------
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.insertLabel.BackColor = System.Drawing.Color.Transparent;
		}
		//--------------------------------------------------------------------------------
		private void insertLabel_MouseEnter(object sender, System.EventArgs e)
		{
			// MouseEnter sets LightSteelBlue and the matching MouseLeave restores Transparent; the
			// Delete and Edit labels use the same pair.
			this.insertLabel.BackColor = System.Drawing.Color.LightSteelBlue;
		}
		//--------------------------------------------------------------------------------
		private void insertLabel_MouseLeave(object sender, System.EventArgs e)
		{	
			this.insertLabel.BackColor = System.Drawing.Color.Transparent;
		}
		//--------------------------------------------------------------------------------
		private void deleteLable1_MouseEnter(object sender, System.EventArgs e)
		{	
			this.deleteLable1.BackColor = System.Drawing.Color.LightSteelBlue;
		}
		//--------------------------------------------------------------------------------
		private void deleteLable1_MouseLeave(object sender, System.EventArgs e)
		{	
			this.deleteLable1.BackColor = System.Drawing.Color.Transparent;
		}
		//--------------------------------------------------------------------------------
		private void editLable_MouseEnter(object sender, System.EventArgs e)
		{	
			this.editLable.BackColor = System.Drawing.Color.LightSteelBlue;
		}
		//--------------------------------------------------------------------------------
		private void editLable_MouseLeave(object sender, System.EventArgs e)
		{	
			this.editLable.BackColor = System.Drawing.Color.Transparent;
		}
		//--------------------------------------------------------------------------------
		private void editLable_Click(object sender, System.EventArgs e)
		{
			// Edit stores mode 2, while Insert stores mode 1; the value is set before MessageCon
			// is created.
			Form1.MessageConMode=2;
			MessageCon messageCon = new MessageCon();
			// ShowDialog blocks until MessageCon closes, so the renumbering below sees whatever
			// the dialog changed.
			messageCon.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			messageCon.Dispose();
			Program.mainForm.reNumberMessages(0);
			this.Close();
		}
		//--------------------------------------------------------------------------------
		private void insertLabel_Click(object sender, System.EventArgs e)
		{
			Form1.MessageConMode=1;
			MessageCon messageCon = new MessageCon();
			messageCon.ShowDialog();
			messageCon.Dispose();
			Program.mainForm.reNumberMessages(0);
			this.Close();
		}
		//--------------------------------------------------------------------------------
		private void insertEditDeleteForm_Load(object sender, System.EventArgs e)
		{		
		}
		//--------------------------------------------------------------------------------

	}
}
