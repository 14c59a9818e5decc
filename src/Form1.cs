using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MouseKeyboardActivityMonitor;
using MouseKeyboardActivityMonitor.WinApi;

namespace TallyCounter
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class Form1 : global::System.Windows.Forms.Form
	{
		#region "Upgrade Support "
		public Form1()
		{
			Load += Form1_Load;
			FormClosing += Form1_FormClosing;
			InitializeComponent();
		}
		
		#endregion
		#region "Global Variables"
		private MouseKeyboardActivityMonitor.KeyboardHookListener KL;
		private bool bUpdateFile = false;
		private int KeyPresses = 0;
		#endregion
		#region "Window Events"
		private void Form1_Load(System.Object sender, System.EventArgs e)
		{
			lblCounter.Tag = My.MySettings.Default.Counter;
			numCifres.Value = My.MySettings.Default.Cifres;
			
			KeysConverter kc = new KeysConverter();
			
			txtDecrease.Tag = My.MySettings.Default.DecKeyValue;
			txtDecrease.Text = kc.ConvertToString(My.MySettings.Default.DecKeyValue);
			
			txtIncrease.Tag = My.MySettings.Default.IncKeyValue;
			txtIncrease.Text = kc.ConvertToString(My.MySettings.Default.IncKeyValue);
			
			txtOutputFile.Text = My.MySettings.Default.File;
			
			lblInfo.Text = "";
			
			cbKeyMod1.SelectedIndex = My.MySettings.Default.IncMod;
			cbKeyMod2.SelectedIndex = My.MySettings.Default.DecMod;
			
			Width = cMin;
			InitMKAM();
		}
		
		private void Form1_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			My.MySettings.Default.Cifres = Convert.ToInt32(numCifres.Value);
			
			My.MySettings.Default.DecKeyValue = Convert.ToInt32(txtDecrease.Tag);
			My.MySettings.Default.File = txtOutputFile.Text;
			My.MySettings.Default.IncKeyValue = Convert.ToInt32(txtIncrease.Tag);
			My.MySettings.Default.IncMod = cbKeyMod1.SelectedIndex;
			My.MySettings.Default.DecMod = cbKeyMod2.SelectedIndex;
			My.MySettings.Default.Counter = Convert.ToInt32(lblCounter.Tag);
			
			My.MySettings.Default.Save();
			
			try {
				KL.Enabled = false;
				KL = null;
			} catch (Exception) {
			}
			
		}
		#endregion
		#region "Button Events"
		private void btAdd_Click(System.Object sender, System.EventArgs e)
		{
			lblCounter.Tag = Convert.ToInt32(lblCounter.Tag) + 1;
			UpdateCounter();
		}
		
		private void btRemove_Click(System.Object sender, System.EventArgs e)
		{
			lblCounter.Tag = Convert.ToInt32(lblCounter.Tag) - 1;
			UpdateCounter();
		}
		
		private void btReset_Click(System.Object sender, System.EventArgs e)
		{
			lblCounter.Tag = 0;
			UpdateCounter();
		}
		
		private void btSetFile_Click(System.Object sender, System.EventArgs e)
		{
			sfd.DefaultExt = "txt";
			sfd.FileName = "tallycounter.txt";
			sfd.ShowDialog();
			txtOutputFile.Text = sfd.FileName;
		}
		
		
		private void UpdateCounter()
		{
			try {
				string cifres = Strings.Replace(Strings.Space(Convert.ToInt32(numCifres.Value)), " ", "0", 1, -1, CompareMethod.Binary);
				lblCounter.Text = Microsoft.VisualBasic.Strings.Format(lblCounter.Tag, cifres);
				lblCounter.Invalidate();
			
				bUpdateFile = true;
				
				if (!KL.Enabled)
					InitMKAM();
			}
			catch (Exception ex) {
				lblInfo.Text = ex.Message;
			}
		}
		
		private void numCifres_ValueChanged(System.Object sender, System.EventArgs e)
		{
			UpdateCounter();
		}
		
		private void btSet_Click(System.Object sender, System.EventArgs e)
		{
			string strInput = Interaction.InputBox("Enter an integer", "Set Tally counter", Convert.ToString(lblCounter.Tag), -1, -1);
			
			if (Information.IsNumeric(strInput))
				lblCounter.Tag = Conversions.ToInteger(strInput);
			
			UpdateCounter();
		}
		#endregion
		#region "Main Code"
		
		private void MouseClicked(object sender, MouseKeyboardActivityMonitor.MouseEventExtArgs e)
		{
			TextBox1.Text = e.Button.ToString() + "\r\n" + TextBox1.Text;
		}
		
		private void KLKeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.LShiftKey:
				case Keys.RShiftKey:
					chkShift.Checked = false;
					break;
				case Keys.LControlKey:
				case Keys.RControlKey:
					chkControl.Checked = false;
					break;
				case Keys.LMenu:
				case Keys.RMenu:
					chkAlt.Checked = false;
					break;
			}
		}
		
		private void KLKeyDown(object sender, KeyEventArgs e)
		{
			KeyPresses += 1;
			lblTotalKeypresses.Text = "Keys caught: " + KeyPresses;
			
			if (TextBox1.Focused)
				e.Handled = true;
			TextBox1.Text = e.KeyCode.ToString().PadRight(15) + "\t" + e.KeyValue.ToString() + "\r\n" + TextBox1.Text;
			
			if (cbKeyMod1.Text == GetModStr() & (Convert.ToInt32(txtIncrease.Tag) == e.KeyValue))
				btAdd.PerformClick();
			
			if (cbKeyMod2.Text == GetModStr() & (Convert.ToInt32(txtDecrease.Tag) == e.KeyValue))
				btRemove.PerformClick();
			
			switch (e.KeyCode) {
				case Keys.LShiftKey:
				case Keys.RShiftKey:
					chkShift.Checked = true;
					break;
				case Keys.LControlKey:
				case Keys.RControlKey:
					chkControl.Checked = true;
					break;
				case Keys.LMenu:
				case Keys.RMenu:
					chkAlt.Checked = true;
					break;
			}
			
			//'Input
			if (txtIncrease.Focused) {
				txtIncrease.Tag = e.KeyValue;
				txtIncrease.Text = e.KeyData.ToString();
				
				cbKeyMod1.SelectedIndex = cbKeyMod1.FindString(GetModStr());
			}
			
			if (txtDecrease.Focused) {
				txtDecrease.Tag = e.KeyValue;
				txtDecrease.Text = e.KeyData.ToString();
				
				cbKeyMod2.SelectedIndex = cbKeyMod2.FindString(GetModStr());
			}
		}
		
		
		
		private string GetModStr()
		{
			string ret = "";
			
			if (chkControl.Checked)
				ret = "Control";
			
			if (chkAlt.Checked)
				ret = "Alt";
			
			if (chkShift.Checked)
				ret = "Shift";
			
			if (chkShift.Checked & chkAlt.Checked)
				ret = "Alt+Shift";
			
			if (chkControl.Checked & chkAlt.Checked)
				ret = "Control+Alt";
			
			if (chkControl.Checked & chkShift.Checked)
				ret = "Control+Shift";
			
			if (chkControl.Checked & chkAlt.Checked & chkShift.Checked)
				ret = "Control+Alt+Shift";
			
			return ret;
		}
		
		private void InitMKAM()
		{
			
			try {
				KL.Stop();
			} catch (Exception) {
			}
			
			
			try {
				KL = null;
				
				KL = new KeyboardHookListener(new GlobalHooker());
				KL.KeyUp += KLKeyUp;
				KL.KeyDown += KLKeyDown;
				KL.Start();
			} catch (Exception ex) {
				lblInfo.Text = ex.Message;
			}
		}
		#endregion
		#region "Update file"
		private void tim_Tick(System.Object sender, System.EventArgs e)
		{
			try {
				if (bUpdateFile) {
					string info = "";
					
					Process[] pArr = Process.GetProcessesByName("XSplit.Core");
					
					if (pArr.Length == 0)
						info = "Please run XSplit - ";
					if (txtOutputFile.Text.Length > 3) {
						System.IO.StreamWriter sw = new System.IO.StreamWriter(txtOutputFile.Text, false);
						sw.Write(info + lblCounter.Text);
						sw.Close();
						sw = null;
				
						lblInfo.Text = "";
						
					} else {
						lblInfo.Text = "Error: Set output file";
					}
					bUpdateFile = false;
				}

				try {
					lblKLStatus.Text = "Keyboiard status: " + Convert.ToString(KL.Enabled);
				}
				catch (Exception ex) {
					lblInfo.Text = ex.Message;
				}
				
				tim.Tag = Convert.ToInt32(tim.Tag) + 1;
				if (Convert.ToInt32(tim.Tag) > 120) {
					tim.Tag = 0;
					InitMKAM();
				}
			}
			catch (Exception) {
				
			}
		}
		#endregion
		
		#region "Windows Code"
		private const int cMin = 376;
		
		private const int cMax = 520;
		private void btExpand_Click(System.Object sender, System.EventArgs e)
		{
			if (Width == cMin)
				Width = cMax;
			else {
				Width = cMin;
			}
		}
		
		private void btResetHook_Click(System.Object sender, System.EventArgs e)
		{
			InitMKAM();
		}

		#endregion
		
		#region "Designer"
		private System.ComponentModel.IContainer components;
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null)
					components.Dispose();
			} finally {
				base.Dispose(disposing);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btAdd = new System.Windows.Forms.Button();
			this.btReset = new System.Windows.Forms.Button();
			this.btRemove = new System.Windows.Forms.Button();
			this.btSetFile = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.numCifres = new System.Windows.Forms.NumericUpDown();
			this.lblCounter = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.cbKeyMod2 = new System.Windows.Forms.ComboBox();
			this.cbKeyMod1 = new System.Windows.Forms.ComboBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.txtDecrease = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtIncrease = new System.Windows.Forms.TextBox();
			this.btSet = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.chkControl = new System.Windows.Forms.CheckBox();
			this.chkAlt = new System.Windows.Forms.CheckBox();
			this.chkShift = new System.Windows.Forms.CheckBox();
			this.tim = new System.Windows.Forms.Timer(this.components);
			this.lblMLStatus = new System.Windows.Forms.Label();
			this.lblKLStatus = new System.Windows.Forms.Label();
			this.lblTotalKeypresses = new System.Windows.Forms.Label();
			this.btResetHook = new System.Windows.Forms.Button();
			this.btExpand = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numCifres)).BeginInit();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// btAdd
			//
			this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btAdd.Location = new System.Drawing.Point(12, 49);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new System.Drawing.Size(54, 36);
			this.btAdd.TabIndex = 1;
			this.btAdd.Text = "+";
			this.btAdd.UseVisualStyleBackColor = true;
			this.btAdd.Click += btAdd_Click;
			//
			// btReset
			//
			this.btReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btReset.Location = new System.Drawing.Point(201, 49);
			this.btReset.Name = "btReset";
			this.btReset.Size = new System.Drawing.Size(54, 36);
			this.btReset.TabIndex = 4;
			this.btReset.Text = "Reset";
			this.btReset.UseVisualStyleBackColor = true;
			this.btReset.Click += btReset_Click;
			//
			// btRemove
			//
			this.btRemove.Font = new System.Drawing.Font("Lucida Sans Unicode", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btRemove.Location = new System.Drawing.Point(69, 49);
			this.btRemove.Name = "btRemove";
			this.btRemove.Size = new System.Drawing.Size(54, 36);
			this.btRemove.TabIndex = 2;
			this.btRemove.Text = "-";
			this.btRemove.UseVisualStyleBackColor = true;
			this.btRemove.Click += btRemove_Click;
			//
			// btSetFile
			//
			this.btSetFile.Location = new System.Drawing.Point(288, 42);
			this.btSetFile.Name = "btSetFile";
			this.btSetFile.Size = new System.Drawing.Size(28, 20);
			this.btSetFile.TabIndex = 2;
			this.btSetFile.Text = "...";
			this.btSetFile.UseVisualStyleBackColor = true;
			this.btSetFile.Click += btSetFile_Click;
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(18, 23);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(33, 13);
			this.Label1.TabIndex = 4;
			this.Label1.Text = "Cifres";
			//
			// txtOutputFile
			//
			this.txtOutputFile.Location = new System.Drawing.Point(121, 42);
			this.txtOutputFile.Name = "txtOutputFile";
			this.txtOutputFile.Size = new System.Drawing.Size(160, 20);
			this.txtOutputFile.TabIndex = 1;
			//
			// numCifres
			//
			this.numCifres.ValueChanged += numCifres_ValueChanged;
			this.numCifres.Location = new System.Drawing.Point(121, 20);
			this.numCifres.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.numCifres.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numCifres.Name = "numCifres";
			this.numCifres.Size = new System.Drawing.Size(42, 20);
			this.numCifres.TabIndex = 0;
			this.numCifres.Value = new decimal(new int[] {1, 0, 0, 0});
			//
			// lblCounter
			//
			this.lblCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCounter.Location = new System.Drawing.Point(13, 12);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new System.Drawing.Size(242, 27);
			this.lblCounter.TabIndex = 7;
			this.lblCounter.Text = "0";
			this.lblCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(18, 46);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(55, 13);
			this.Label3.TabIndex = 8;
			this.Label3.Text = "Output file";
			//
			// GroupBox1
			//
			this.GroupBox1.Controls.Add(this.cbKeyMod2);
			this.GroupBox1.Controls.Add(this.cbKeyMod1);
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.txtDecrease);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.txtIncrease);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.btSetFile);
			this.GroupBox1.Controls.Add(this.txtOutputFile);
			this.GroupBox1.Controls.Add(this.numCifres);
			this.GroupBox1.Location = new System.Drawing.Point(12, 113);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(327, 124);
			this.GroupBox1.TabIndex = 5;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Settings";
			//
			// cbKeyMod2
			//
			this.cbKeyMod2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbKeyMod2.DropDownWidth = 82;
			this.cbKeyMod2.FormattingEnabled = true;
			this.cbKeyMod2.Items.AddRange(new object[] {
				"",
				"Control",
				"Alt",
				"Shift",
				"Control+Alt",
				"Control+Shift",
				"Alt+Shift",
				"Control+Alt+Shift"});
			this.cbKeyMod2.Location = new System.Drawing.Point(121, 88);
			this.cbKeyMod2.Name = "cbKeyMod2";
			this.cbKeyMod2.Size = new System.Drawing.Size(104, 21);
			this.cbKeyMod2.TabIndex = 5;
			//
			// cbKeyMod1
			//
			this.cbKeyMod1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbKeyMod1.DropDownWidth = 82;
			this.cbKeyMod1.FormattingEnabled = true;
			this.cbKeyMod1.Items.AddRange(new object[] {
				"",
				"Control",
				"Alt",
				"Shift",
				"Control+Alt",
				"Control+Shift",
				"Alt+Shift",
				"Control+Alt+Shift"});
			this.cbKeyMod1.Location = new System.Drawing.Point(121, 65);
			this.cbKeyMod1.Name = "cbKeyMod1";
			this.cbKeyMod1.Size = new System.Drawing.Size(104, 21);
			this.cbKeyMod1.TabIndex = 3;
			//
			// Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(18, 92);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(97, 13);
			this.Label4.TabIndex = 12;
			this.Label4.Text = "'Decrease' Hot key";
			//
			// txtDecrease
			//
			this.txtDecrease.Location = new System.Drawing.Point(231, 89);
			this.txtDecrease.MaxLength = 1;
			this.txtDecrease.Name = "txtDecrease";
			this.txtDecrease.Size = new System.Drawing.Size(50, 20);
			this.txtDecrease.TabIndex = 6;
			//
			// Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(18, 68);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(92, 13);
			this.Label2.TabIndex = 10;
			this.Label2.Text = "'Increase' Hot key";
			//
			// txtIncrease
			//
			this.txtIncrease.Location = new System.Drawing.Point(231, 65);
			this.txtIncrease.MaxLength = 1;
			this.txtIncrease.Name = "txtIncrease";
			this.txtIncrease.Size = new System.Drawing.Size(50, 20);
			this.txtIncrease.TabIndex = 4;
			//
			// btSet
			//
			this.btSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btSet.Location = new System.Drawing.Point(144, 49);
			this.btSet.Name = "btSet";
			this.btSet.Size = new System.Drawing.Size(54, 36);
			this.btSet.TabIndex = 3;
			this.btSet.Text = "Set";
			this.btSet.UseVisualStyleBackColor = true;
			this.btSet.Click += btSet_Click;
			//
			// lblInfo
			//
			this.lblInfo.AutoSize = true;
			this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.Location = new System.Drawing.Point(12, 91);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(60, 13);
			this.lblInfo.TabIndex = 13;
			this.lblInfo.Text = "InfoLabel";
			//
			// TextBox1
			//
			this.TextBox1.Font = new System.Drawing.Font("Lucida Console", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TextBox1.Location = new System.Drawing.Point(372, 12);
			this.TextBox1.Multiline = true;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(127, 115);
			this.TextBox1.TabIndex = 14;
			//
			// chkControl
			//
			this.chkControl.AutoCheck = false;
			this.chkControl.AutoSize = true;
			this.chkControl.Location = new System.Drawing.Point(372, 174);
			this.chkControl.Name = "chkControl";
			this.chkControl.Size = new System.Drawing.Size(59, 17);
			this.chkControl.TabIndex = 15;
			this.chkControl.Text = "Control";
			this.chkControl.UseVisualStyleBackColor = true;
			//
			// chkAlt
			//
			this.chkAlt.AutoCheck = false;
			this.chkAlt.AutoSize = true;
			this.chkAlt.Location = new System.Drawing.Point(372, 191);
			this.chkAlt.Name = "chkAlt";
			this.chkAlt.Size = new System.Drawing.Size(38, 17);
			this.chkAlt.TabIndex = 16;
			this.chkAlt.Text = "Alt";
			this.chkAlt.UseVisualStyleBackColor = true;
			//
			// chkShift
			//
			this.chkShift.AutoCheck = false;
			this.chkShift.AutoSize = true;
			this.chkShift.Location = new System.Drawing.Point(372, 208);
			this.chkShift.Name = "chkShift";
			this.chkShift.Size = new System.Drawing.Size(47, 17);
			this.chkShift.TabIndex = 17;
			this.chkShift.Text = "Shift";
			this.chkShift.UseVisualStyleBackColor = true;
			//
			// tim
			//
			this.tim.Enabled = true;
			this.tim.Interval = 1000;
			this.tim.Tag = "0";
			this.tim.Tick += tim_Tick;
			//
			// lblMLStatus
			//
			this.lblMLStatus.AutoSize = true;
			this.lblMLStatus.Location = new System.Drawing.Point(476, 136);
			this.lblMLStatus.Name = "lblMLStatus";
			this.lblMLStatus.Size = new System.Drawing.Size(10, 13);
			this.lblMLStatus.TabIndex = 18;
			this.lblMLStatus.Text = "-";
			//
			// lblKLStatus
			//
			this.lblKLStatus.AutoSize = true;
			this.lblKLStatus.Location = new System.Drawing.Point(373, 133);
			this.lblKLStatus.Name = "lblKLStatus";
			this.lblKLStatus.Size = new System.Drawing.Size(10, 13);
			this.lblKLStatus.TabIndex = 19;
			this.lblKLStatus.Text = "-";
			//
			// lblTotalKeypresses
			//
			this.lblTotalKeypresses.AutoSize = true;
			this.lblTotalKeypresses.Location = new System.Drawing.Point(373, 224);
			this.lblTotalKeypresses.Name = "lblTotalKeypresses";
			this.lblTotalKeypresses.Size = new System.Drawing.Size(10, 13);
			this.lblTotalKeypresses.TabIndex = 20;
			this.lblTotalKeypresses.Text = "-";
			//
			// btResetHook
			//
			this.btResetHook.Location = new System.Drawing.Point(372, 151);
			this.btResetHook.Name = "btResetHook";
			this.btResetHook.Size = new System.Drawing.Size(74, 20);
			this.btResetHook.TabIndex = 6;
			this.btResetHook.Text = "Reset Hook";
			this.btResetHook.UseVisualStyleBackColor = true;
			this.btResetHook.Click += btResetHook_Click;
			//
			// btExpand
			//
			this.btExpand.Location = new System.Drawing.Point(338, 12);
			this.btExpand.Name = "btExpand";
			this.btExpand.Size = new System.Drawing.Size(28, 20);
			this.btExpand.TabIndex = 0;
			this.btExpand.Text = ">>";
			this.btExpand.UseVisualStyleBackColor = true;
			this.btExpand.Click += btExpand_Click;
			//
			// Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(517, 248);
			this.Controls.Add(this.btExpand);
			this.Controls.Add(this.btResetHook);
			this.Controls.Add(this.lblTotalKeypresses);
			this.Controls.Add(this.lblKLStatus);
			this.Controls.Add(this.lblMLStatus);
			this.Controls.Add(this.chkShift);
			this.Controls.Add(this.chkAlt);
			this.Controls.Add(this.chkControl);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.lblCounter);
			this.Controls.Add(this.btRemove);
			this.Controls.Add(this.btReset);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.btSet);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Tally Counter 1.0 for XSplit";
			((System.ComponentModel.ISupportInitialize)(this.numCifres)).EndInit();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal System.Windows.Forms.Button btAdd;
		internal System.Windows.Forms.Button btReset;
		internal System.Windows.Forms.Button btRemove;
		internal System.Windows.Forms.Button btSetFile;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox txtOutputFile;
		internal System.Windows.Forms.SaveFileDialog sfd;
		internal System.Windows.Forms.NumericUpDown numCifres;
		internal System.Windows.Forms.Label lblCounter;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.TextBox txtDecrease;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox txtIncrease;
		internal System.Windows.Forms.Button btSet;
		internal System.Windows.Forms.Label lblInfo;
		internal System.Windows.Forms.TextBox TextBox1;
		internal System.Windows.Forms.ComboBox cbKeyMod2;
		internal System.Windows.Forms.ComboBox cbKeyMod1;
		internal System.Windows.Forms.CheckBox chkControl;
		internal System.Windows.Forms.CheckBox chkAlt;
		internal System.Windows.Forms.CheckBox chkShift;
		internal System.Windows.Forms.Timer tim;
		internal System.Windows.Forms.Label lblMLStatus;
		internal System.Windows.Forms.Label lblKLStatus;
		internal System.Windows.Forms.Label lblTotalKeypresses;
		internal System.Windows.Forms.Button btResetHook;
		internal System.Windows.Forms.Button btExpand;
		#endregion
	}
}
