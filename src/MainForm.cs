/*
 * Runs a Windows Forms tray notifier that signs in to a Gmail Atom feed with the entered
 * credentials and shows a balloon alert for each new message. Login goes through PrepareLogin and
 * Loginer, which parse the feed into the shared GlobalVariables arrays. TimerDetect then moves one
 * parsed entry per tick into the hidden list view and calls ItemsCounter to raise the alert. When
 * the arrays are used up it hands over to TimerReloadAccount, whose tick refetches the feed
 * through ReloadAccount and starts TimerDetect again. GlobalVariables.tempCounter is the write
 * index while parsing and the read index during the ticks, so every parse resets it to zero.
 * LoadSettings restores the user's choices at load, btnSaveSettings_Click writes them back, and
 * the password is stored with per-user data protection.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Gmail_Notifier_Pro
{
	/// <summary>
	/// Each control sits behind a property whose setter attaches its event handlers, so handlers
	/// are wired at the moment InitializeComponent assigns the control.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class MainForm : Form
	{
		public MainForm()
		{
			// These two handlers are attached before InitializeComponent runs, so SizeChanged also
			// fires for the Minimized state the designer code sets.
			Load += MainForm_Load;
			SizeChanged += MainForm_SizeChanged;
			// One WebClient is shared by Loginer and ReloadAccount; the credentials set on it at
			// login are reused on every reload.
			objClient = new WebClient();
			// Zero rows have been announced yet; ItemsCounter compares this count with the list
			// view's row count.
			ItmCounter = 0;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base Form is disposed even if disposing the
			// component container throws.
			try
			{
				// components holds the tray icon, its context menu and both timers, so disposing
				// it also releases them.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer

		private global::System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.btnLogin = new global::System.Windows.Forms.Button();
			this.txtPassword = new global::System.Windows.Forms.TextBox();
			this.txtUsername = new global::System.Windows.Forms.TextBox();
			this.PasswordLabel = new global::System.Windows.Forms.Label();
			this.UsernameLabel = new global::System.Windows.Forms.Label();
			this.GroupBox1 = new global::System.Windows.Forms.GroupBox();
			this.LogoPictureBox = new global::System.Windows.Forms.PictureBox();
			this.SysTray = new global::System.Windows.Forms.NotifyIcon(components);
			this.ContextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(components);
			this.ShowSettingsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
			this.AboutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.ExitToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.lvCollection = new global::System.Windows.Forms.ListView();
			this.chSubject = new global::System.Windows.Forms.ColumnHeader();
			this.chName = new global::System.Windows.Forms.ColumnHeader();
			this.chEmailAdress = new global::System.Windows.Forms.ColumnHeader();
			this.TimerDetect = new global::System.Windows.Forms.Timer(components);
			this.TimerReloadAccount = new global::System.Windows.Forms.Timer(components);
			this.GroupBox2 = new global::System.Windows.Forms.GroupBox();
			this.cbAutoLogin = new global::System.Windows.Forms.CheckBox();
			this.cbStartup = new global::System.Windows.Forms.CheckBox();
			this.GroupBox3 = new global::System.Windows.Forms.GroupBox();
			this.radioInternetExplorer = new global::System.Windows.Forms.RadioButton();
			this.radioChrome = new global::System.Windows.Forms.RadioButton();
			this.radioDefault = new global::System.Windows.Forms.RadioButton();
			this.radioFirefox = new global::System.Windows.Forms.RadioButton();
			this.numTimeDelay = new global::System.Windows.Forms.NumericUpDown();
			this.Label1 = new global::System.Windows.Forms.Label();
			this.Label2 = new global::System.Windows.Forms.Label();
			this.GroupBox5 = new global::System.Windows.Forms.GroupBox();
			this.btnSaveSettings = new global::System.Windows.Forms.Button();
			this.Label3 = new global::System.Windows.Forms.Label();
			this.radioError = new global::System.Windows.Forms.RadioButton();
			this.RadioWarning = new global::System.Windows.Forms.RadioButton();
			this.radioInfo = new global::System.Windows.Forms.RadioButton();
			this.radioNone = new global::System.Windows.Forms.RadioButton();
			this.GroupBox1.SuspendLayout();
			((ISupportInitialize)this.LogoPictureBox).BeginInit();
			this.ContextMenuStrip1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			((ISupportInitialize)this.numTimeDelay).BeginInit();
			this.GroupBox5.SuspendLayout();
			this.SuspendLayout();
			//
			//btnLogin
			//
			this.btnLogin.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.btnLogin.Location = new global::System.Drawing.Point(421, 56);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new global::System.Drawing.Size(65, 25);
			this.btnLogin.TabIndex = 9;
			this.btnLogin.Text = "&Login";
			//
			//txtPassword
			//
			this.txtPassword.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.txtPassword.Location = new global::System.Drawing.Point(258, 57);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new global::System.Drawing.Size(157, 23);
			this.txtPassword.TabIndex = 8;
			//
			//txtUsername
			//
			this.txtUsername.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.txtUsername.Location = new global::System.Drawing.Point(258, 22);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new global::System.Drawing.Size(228, 23);
			this.txtUsername.TabIndex = 6;
			//
			//PasswordLabel
			//
			this.PasswordLabel.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.PasswordLabel.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.Password;
			this.PasswordLabel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.PasswordLabel.Location = new global::System.Drawing.Point(155, 57);
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.Size = new global::System.Drawing.Size(97, 25);
			this.PasswordLabel.TabIndex = 7;
			this.PasswordLabel.Text = "&Password:";
			this.PasswordLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			//
			//UsernameLabel
			//
			this.UsernameLabel.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.UsernameLabel.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.UserPics;
			this.UsernameLabel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.UsernameLabel.Location = new global::System.Drawing.Point(155, 21);
			this.UsernameLabel.Name = "UsernameLabel";
			this.UsernameLabel.Size = new global::System.Drawing.Size(97, 25);
			this.UsernameLabel.TabIndex = 5;
			this.UsernameLabel.Text = "&User name:";
			this.UsernameLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.LogoPictureBox);
			this.GroupBox1.Controls.Add(this.UsernameLabel);
			this.GroupBox1.Controls.Add(this.btnLogin);
			this.GroupBox1.Controls.Add(this.PasswordLabel);
			this.GroupBox1.Controls.Add(this.txtPassword);
			this.GroupBox1.Controls.Add(this.txtUsername);
			this.GroupBox1.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GroupBox1.Location = new global::System.Drawing.Point(12, 9);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new global::System.Drawing.Size(492, 95);
			this.GroupBox1.TabIndex = 10;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Login Details";
			//
			//LogoPictureBox
			//
			this.LogoPictureBox.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.LogoPics;
			this.LogoPictureBox.Location = new global::System.Drawing.Point(6, 21);
			this.LogoPictureBox.Name = "LogoPictureBox";
			this.LogoPictureBox.Size = new global::System.Drawing.Size(143, 59);
			this.LogoPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.LogoPictureBox.TabIndex = 10;
			this.LogoPictureBox.TabStop = false;
			//
			//SysTray
			//
			this.SysTray.BalloonTipIcon = global::System.Windows.Forms.ToolTipIcon.Info;
			this.SysTray.BalloonTipText = "New Email";
			this.SysTray.BalloonTipTitle = "Gmail Alert!";
			this.SysTray.ContextMenuStrip = this.ContextMenuStrip1;
			this.SysTray.Icon = ((global::System.Drawing.Icon)(resources.GetObject("SysTray.Icon")));
			this.SysTray.Text = "Gmail Notifier";
			this.SysTray.Visible = true;
			//
			//ContextMenuStrip1
			//
			this.ContextMenuStrip1.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.ContextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
				this.ShowSettingsToolStripMenuItem,
				this.ToolStripSeparator2,
				this.AboutToolStripMenuItem,
				this.ToolStripSeparator1,
				this.ExitToolStripMenuItem
			});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new global::System.Drawing.Size(153, 104);
			//
			//ShowSettingsToolStripMenuItem
			//
			this.ShowSettingsToolStripMenuItem.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.SettingsPics;
			this.ShowSettingsToolStripMenuItem.Name = "ShowSettingsToolStripMenuItem";
			this.ShowSettingsToolStripMenuItem.Size = new global::System.Drawing.Size(152, 22);
			this.ShowSettingsToolStripMenuItem.Text = "Settings";
			//
			//ToolStripSeparator2
			//
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new global::System.Drawing.Size(149, 6);
			//
			//AboutToolStripMenuItem
			//
			this.AboutToolStripMenuItem.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.AboutIcon;
			this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			this.AboutToolStripMenuItem.Size = new global::System.Drawing.Size(152, 22);
			this.AboutToolStripMenuItem.Text = "About";
			//
			//ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new global::System.Drawing.Size(149, 6);
			//
			//ExitToolStripMenuItem
			//
			this.ExitToolStripMenuItem.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.ExitPics;
			this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
			this.ExitToolStripMenuItem.Size = new global::System.Drawing.Size(152, 22);
			this.ExitToolStripMenuItem.Text = "Exit";
			//
			//lvCollection
			//
			this.lvCollection.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
				this.chSubject,
				this.chName,
				this.chEmailAdress
			});
			this.lvCollection.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lvCollection.FullRowSelect = true;
			this.lvCollection.GridLines = true;
			this.lvCollection.Location = new global::System.Drawing.Point(171, 47);
			this.lvCollection.Name = "lvCollection";
			this.lvCollection.Size = new global::System.Drawing.Size(217, 37);
			this.lvCollection.TabIndex = 11;
			this.lvCollection.UseCompatibleStateImageBehavior = false;
			this.lvCollection.View = global::System.Windows.Forms.View.Details;
			this.lvCollection.Visible = false;
			//
			//chSubject
			//
			this.chSubject.Text = "Subject";
			this.chSubject.Width = 200;
			//
			//chName
			//
			this.chName.Text = "Name";
			this.chName.Width = 130;
			//
			//chEmailAdress
			//
			this.chEmailAdress.Text = "Email Adress";
			this.chEmailAdress.Width = 150;
			//
			//TimerDetect
			//
			this.TimerDetect.Interval = 2000;
			//
			//TimerReloadAccount
			//
			this.TimerReloadAccount.Interval = 5000;
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.cbAutoLogin);
			this.GroupBox2.Controls.Add(this.cbStartup);
			this.GroupBox2.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GroupBox2.Location = new global::System.Drawing.Point(12, 108);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new global::System.Drawing.Size(199, 97);
			this.GroupBox2.TabIndex = 12;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Startup";
			//
			//cbAutoLogin
			//
			this.cbAutoLogin.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.AutoLogin;
			this.cbAutoLogin.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.cbAutoLogin.Location = new global::System.Drawing.Point(6, 55);
			this.cbAutoLogin.Name = "cbAutoLogin";
			this.cbAutoLogin.Size = new global::System.Drawing.Size(187, 32);
			this.cbAutoLogin.TabIndex = 1;
			this.cbAutoLogin.Text = "Auto Login";
			this.cbAutoLogin.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbAutoLogin.UseVisualStyleBackColor = true;
			//
			//cbStartup
			//
			this.cbStartup.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.Startup;
			this.cbStartup.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.cbStartup.Location = new global::System.Drawing.Point(6, 20);
			this.cbStartup.Name = "cbStartup";
			this.cbStartup.Size = new global::System.Drawing.Size(187, 32);
			this.cbStartup.TabIndex = 0;
			this.cbStartup.Text = "Run at windows startup";
			this.cbStartup.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbStartup.UseVisualStyleBackColor = true;
			//
			//GroupBox3
			//
			this.GroupBox3.Controls.Add(this.radioInternetExplorer);
			this.GroupBox3.Controls.Add(this.radioChrome);
			this.GroupBox3.Controls.Add(this.radioDefault);
			this.GroupBox3.Controls.Add(this.radioFirefox);
			this.GroupBox3.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GroupBox3.Location = new global::System.Drawing.Point(217, 108);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new global::System.Drawing.Size(287, 97);
			this.GroupBox3.TabIndex = 13;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Browser";
			//
			//radioInternetExplorer
			//
			this.radioInternetExplorer.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.InternetExplorer;
			this.radioInternetExplorer.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioInternetExplorer.Location = new global::System.Drawing.Point(139, 54);
			this.radioInternetExplorer.Name = "radioInternetExplorer";
			this.radioInternetExplorer.Size = new global::System.Drawing.Size(142, 32);
			this.radioInternetExplorer.TabIndex = 7;
			this.radioInternetExplorer.Text = "Internet Explorer";
			this.radioInternetExplorer.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioInternetExplorer.UseVisualStyleBackColor = true;
			//
			//radioChrome
			//
			this.radioChrome.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.Chrome;
			this.radioChrome.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioChrome.Location = new global::System.Drawing.Point(139, 22);
			this.radioChrome.Name = "radioChrome";
			this.radioChrome.Size = new global::System.Drawing.Size(142, 32);
			this.radioChrome.TabIndex = 6;
			this.radioChrome.Text = "Chrome";
			this.radioChrome.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioChrome.UseVisualStyleBackColor = true;
			//
			//radioDefault
			//
			this.radioDefault.Checked = true;
			this.radioDefault.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.Default;
			this.radioDefault.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioDefault.Location = new global::System.Drawing.Point(6, 22);
			this.radioDefault.Name = "radioDefault";
			this.radioDefault.Size = new global::System.Drawing.Size(127, 30);
			this.radioDefault.TabIndex = 5;
			this.radioDefault.TabStop = true;
			this.radioDefault.Text = "Default";
			this.radioDefault.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioDefault.UseVisualStyleBackColor = true;
			//
			//radioFirefox
			//
			this.radioFirefox.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.Firefox;
			this.radioFirefox.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioFirefox.Location = new global::System.Drawing.Point(6, 55);
			this.radioFirefox.Name = "radioFirefox";
			this.radioFirefox.Size = new global::System.Drawing.Size(127, 30);
			this.radioFirefox.TabIndex = 4;
			this.radioFirefox.Text = "Firefox";
			this.radioFirefox.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioFirefox.UseVisualStyleBackColor = true;
			//
			//numTimeDelay
			//
			this.numTimeDelay.Location = new global::System.Drawing.Point(114, 58);
			this.numTimeDelay.Maximum = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			this.numTimeDelay.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.numTimeDelay.Name = "numTimeDelay";
			this.numTimeDelay.Size = new global::System.Drawing.Size(74, 23);
			this.numTimeDelay.TabIndex = 0;
			this.numTimeDelay.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.numTimeDelay.Value = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			//
			//Label1
			//
			this.Label1.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.TimerDelay;
			this.Label1.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.Label1.Location = new global::System.Drawing.Point(6, 56);
			this.Label1.Name = "Label1";
			this.Label1.Size = new global::System.Drawing.Size(102, 25);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Time Delay:";
			this.Label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label2
			//
			this.Label2.Location = new global::System.Drawing.Point(194, 58);
			this.Label2.Name = "Label2";
			this.Label2.Size = new global::System.Drawing.Size(64, 23);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Seconds";
			this.Label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			//
			//GroupBox5
			//
			this.GroupBox5.Controls.Add(this.btnSaveSettings);
			this.GroupBox5.Controls.Add(this.Label2);
			this.GroupBox5.Controls.Add(this.Label3);
			this.GroupBox5.Controls.Add(this.Label1);
			this.GroupBox5.Controls.Add(this.numTimeDelay);
			this.GroupBox5.Controls.Add(this.radioError);
			this.GroupBox5.Controls.Add(this.RadioWarning);
			this.GroupBox5.Controls.Add(this.radioInfo);
			this.GroupBox5.Controls.Add(this.radioNone);
			this.GroupBox5.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GroupBox5.Location = new global::System.Drawing.Point(12, 209);
			this.GroupBox5.Name = "GroupBox5";
			this.GroupBox5.Size = new global::System.Drawing.Size(492, 88);
			this.GroupBox5.TabIndex = 3;
			this.GroupBox5.TabStop = false;
			this.GroupBox5.Text = "Email Notifier";
			//
			//btnSaveSettings
			//
			this.btnSaveSettings.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.btnSaveSettings.Location = new global::System.Drawing.Point(374, 57);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new global::System.Drawing.Size(112, 25);
			this.btnSaveSettings.TabIndex = 10;
			this.btnSaveSettings.Text = "Save Settings";
			//
			//Label3
			//
			this.Label3.Location = new global::System.Drawing.Point(6, 21);
			this.Label3.Name = "Label3";
			this.Label3.Size = new global::System.Drawing.Size(47, 32);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Icon:";
			this.Label3.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			//
			//radioError
			//
			this.radioError.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.ErrorPics;
			this.radioError.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioError.Location = new global::System.Drawing.Point(392, 21);
			this.radioError.Name = "radioError";
			this.radioError.Size = new global::System.Drawing.Size(94, 32);
			this.radioError.TabIndex = 3;
			this.radioError.Text = "Error";
			this.radioError.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioError.UseVisualStyleBackColor = true;
			//
			//RadioWarning
			//
			this.RadioWarning.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.WarningPics;
			this.RadioWarning.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.RadioWarning.Location = new global::System.Drawing.Point(266, 21);
			this.RadioWarning.Name = "RadioWarning";
			this.RadioWarning.Size = new global::System.Drawing.Size(120, 32);
			this.RadioWarning.TabIndex = 2;
			this.RadioWarning.Text = "Warning";
			this.RadioWarning.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.RadioWarning.UseVisualStyleBackColor = true;
			//
			//radioInfo
			//
			this.radioInfo.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.InfoPics;
			this.radioInfo.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioInfo.Location = new global::System.Drawing.Point(166, 21);
			this.radioInfo.Name = "radioInfo";
			this.radioInfo.Size = new global::System.Drawing.Size(94, 32);
			this.radioInfo.TabIndex = 1;
			this.radioInfo.Text = "Info";
			this.radioInfo.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioInfo.UseVisualStyleBackColor = true;
			//
			//radioNone
			//
			this.radioNone.Checked = true;
			this.radioNone.Image = global::Gmail_Notifier_Pro.My.Resources.Resources.EmptyPics;
			this.radioNone.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.radioNone.Location = new global::System.Drawing.Point(62, 21);
			this.radioNone.Name = "radioNone";
			this.radioNone.Size = new global::System.Drawing.Size(98, 32);
			this.radioNone.TabIndex = 0;
			this.radioNone.TabStop = true;
			this.radioNone.Text = "None";
			this.radioNone.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioNone.UseVisualStyleBackColor = true;
			//
			//MainForm
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			this.ClientSize = new global::System.Drawing.Size(516, 306);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox5);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.lvCollection);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gmail Notifier Pro";
			this.WindowState = global::System.Windows.Forms.FormWindowState.Minimized;
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((ISupportInitialize)this.LogoPictureBox).EndInit();
			this.ContextMenuStrip1.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox3.ResumeLayout(false);
			((ISupportInitialize)this.numTimeDelay).EndInit();
			this.GroupBox5.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private Button _btnLogin;

		/// <summary>
		/// The setter detaches btnLogin_Click from the previous button and attaches it to the new
		/// one, so the handler always follows the button that is currently assigned.
		/// </summary>
		internal virtual Button btnLogin
		{
			get
			{
				return _btnLogin;
			}
			// Synchronized locks the form instance for the duration of the setter, so two
			// assignments cannot interleave their detach and attach steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(btnLogin_Click);
				if (_btnLogin != null)
				{
					_btnLogin.Click -= handler;
				}

				_btnLogin = value;
				if (_btnLogin != null)
				{
					_btnLogin.Click += handler;
				}
			}
		}
		private TextBox _txtPassword;

		internal virtual TextBox txtPassword
		{
			get
			{
				return _txtPassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtPassword = value;
			}
		}
		private TextBox _txtUsername;

		internal virtual TextBox txtUsername
		{
			get
			{
				return _txtUsername;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtUsername = value;
			}
		}
		private Label _PasswordLabel;

		internal virtual Label PasswordLabel
		{
			get
			{
				return _PasswordLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PasswordLabel = value;
			}
		}
		private Label _UsernameLabel;

		internal virtual Label UsernameLabel
		{
			get
			{
				return _UsernameLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_UsernameLabel = value;
			}
		}
		private GroupBox _GroupBox1;

		internal virtual GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}
		private PictureBox _LogoPictureBox;

		internal virtual PictureBox LogoPictureBox
		{
			get
			{
				return _LogoPictureBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LogoPictureBox = value;
			}
		}
		private NotifyIcon _SysTray;

		/// <summary>
		/// Both tray handlers are moved together: double-click restores the window, and a balloon
		/// click opens the inbox.
		/// </summary>
		internal virtual NotifyIcon SysTray
		{
			get
			{
				return _SysTray;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The delegates are created anew on each set; removal still works because
				// delegates to the same instance method compare equal.
				MouseEventHandler doubleClickHandler = new MouseEventHandler(SysTray_MouseDoubleClick);
				EventHandler balloonClickHandler = new EventHandler(SysTray_BalloonTipClicked);
				if (_SysTray != null)
				{
					_SysTray.MouseDoubleClick -= doubleClickHandler;
					_SysTray.BalloonTipClicked -= balloonClickHandler;
				}

				_SysTray = value;
				if (_SysTray != null)
				{
					_SysTray.MouseDoubleClick += doubleClickHandler;
					_SysTray.BalloonTipClicked += balloonClickHandler;
				}
			}
		}
		private ListView _lvCollection;

		internal virtual ListView lvCollection
		{
			get
			{
				return _lvCollection;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lvCollection = value;
			}
		}
		private ColumnHeader _chSubject;

		internal virtual ColumnHeader chSubject
		{
			get
			{
				return _chSubject;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chSubject = value;
			}
		}
		private ColumnHeader _chName;

		internal virtual ColumnHeader chName
		{
			get
			{
				return _chName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chName = value;
			}
		}
		private ColumnHeader _chEmailAdress;

		internal virtual ColumnHeader chEmailAdress
		{
			get
			{
				return _chEmailAdress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chEmailAdress = value;
			}
		}
		private Timer _TimerDetect;

		/// <summary>
		/// Tick is bound to TimerDetect_Tick, which hands one parsed entry to the list view every
		/// 2000 ms as set in InitializeComponent.
		/// </summary>
		internal virtual Timer TimerDetect
		{
			get
			{
				return _TimerDetect;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(TimerDetect_Tick);
				if (_TimerDetect != null)
				{
					_TimerDetect.Tick -= handler;
				}

				_TimerDetect = value;
				if (_TimerDetect != null)
				{
					_TimerDetect.Tick += handler;
				}
			}
		}
		private Timer _TimerReloadAccount;

		/// <summary>
		/// Tick is bound to TimerReloadAccount_Tick; its designer interval of 5000 ms is replaced
		/// from the saved delay in LoadSettings and btnSaveSettings_Click.
		/// </summary>
		internal virtual Timer TimerReloadAccount
		{
			get
			{
				return _TimerReloadAccount;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(TimerReloadAccount_Tick);
				if (_TimerReloadAccount != null)
				{
					_TimerReloadAccount.Tick -= handler;
				}

				_TimerReloadAccount = value;
				if (_TimerReloadAccount != null)
				{
					_TimerReloadAccount.Tick += handler;
				}
			}
		}
		private GroupBox _GroupBox2;

		internal virtual GroupBox GroupBox2
		{
			get
			{
				return _GroupBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox2 = value;
			}
		}
		private CheckBox _cbStartup;

		internal virtual CheckBox cbStartup
		{
			get
			{
				return _cbStartup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cbStartup = value;
			}
		}
		private CheckBox _cbAutoLogin;

		internal virtual CheckBox cbAutoLogin
		{
			get
			{
				return _cbAutoLogin;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cbAutoLogin = value;
			}
		}
		private GroupBox _GroupBox3;

		internal virtual GroupBox GroupBox3
		{
			get
			{
				return _GroupBox3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox3 = value;
			}
		}
		private NumericUpDown _numTimeDelay;

		internal virtual NumericUpDown numTimeDelay
		{
			get
			{
				return _numTimeDelay;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_numTimeDelay = value;
			}
		}
		private Label _Label1;

		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		private Label _Label2;

		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
		private GroupBox _GroupBox5;

		internal virtual GroupBox GroupBox5
		{
			get
			{
				return _GroupBox5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox5 = value;
			}
		}
		private RadioButton _radioError;

		internal virtual RadioButton radioError
		{
			get
			{
				return _radioError;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioError = value;
			}
		}
		private RadioButton _RadioWarning;

		internal virtual RadioButton RadioWarning
		{
			get
			{
				return _RadioWarning;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadioWarning = value;
			}
		}
		private RadioButton _radioInfo;

		internal virtual RadioButton radioInfo
		{
			get
			{
				return _radioInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioInfo = value;
			}
		}
		private RadioButton _radioNone;

		internal virtual RadioButton radioNone
		{
			get
			{
				return _radioNone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioNone = value;
			}
		}
		private Label _Label3;

		internal virtual Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}
		private RadioButton _radioFirefox;

		internal virtual RadioButton radioFirefox
		{
			get
			{
				return _radioFirefox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioFirefox = value;
			}
		}
		private RadioButton _radioDefault;

		internal virtual RadioButton radioDefault
		{
			get
			{
				return _radioDefault;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioDefault = value;
			}
		}
		private RadioButton _radioInternetExplorer;

		internal virtual RadioButton radioInternetExplorer
		{
			get
			{
				return _radioInternetExplorer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioInternetExplorer = value;
			}
		}
		private RadioButton _radioChrome;

		internal virtual RadioButton radioChrome
		{
			get
			{
				return _radioChrome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radioChrome = value;
			}
		}
		private Button _btnSaveSettings;

		internal virtual Button btnSaveSettings
		{
			get
			{
				return _btnSaveSettings;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Saving settings is the only action wired to this button; settings are not
				// written anywhere else in this form.
				EventHandler handler = new EventHandler(btnSaveSettings_Click);
				if (_btnSaveSettings != null)
				{
					_btnSaveSettings.Click -= handler;
				}

				_btnSaveSettings = value;
				if (_btnSaveSettings != null)
				{
					_btnSaveSettings.Click += handler;
				}
			}
		}
		private ContextMenuStrip _ContextMenuStrip1;

		internal virtual ContextMenuStrip ContextMenuStrip1
		{
			get
			{
				return _ContextMenuStrip1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ContextMenuStrip1 = value;
			}
		}
		private ToolStripMenuItem _ShowSettingsToolStripMenuItem;

		internal virtual ToolStripMenuItem ShowSettingsToolStripMenuItem
		{
			get
			{
				return _ShowSettingsToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(ShowSettingsToolStripMenuItem_Click);
				if (_ShowSettingsToolStripMenuItem != null)
				{
					_ShowSettingsToolStripMenuItem.Click -= handler;
				}

				_ShowSettingsToolStripMenuItem = value;
				if (_ShowSettingsToolStripMenuItem != null)
				{
					_ShowSettingsToolStripMenuItem.Click += handler;
				}
			}
		}
		private ToolStripSeparator _ToolStripSeparator2;

		internal virtual ToolStripSeparator ToolStripSeparator2
		{
			get
			{
				return _ToolStripSeparator2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolStripSeparator2 = value;
			}
		}
		private ToolStripMenuItem _ExitToolStripMenuItem;

		internal virtual ToolStripMenuItem ExitToolStripMenuItem
		{
			get
			{
				return _ExitToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(ExitToolStripMenuItem_Click);
				if (_ExitToolStripMenuItem != null)
				{
					_ExitToolStripMenuItem.Click -= handler;
				}

				_ExitToolStripMenuItem = value;
				if (_ExitToolStripMenuItem != null)
				{
					_ExitToolStripMenuItem.Click += handler;
				}
			}
		}
		private ToolStripMenuItem _AboutToolStripMenuItem;

		internal virtual ToolStripMenuItem AboutToolStripMenuItem
		{
			get
			{
				return _AboutToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(AboutToolStripMenuItem_Click);
				if (_AboutToolStripMenuItem != null)
				{
					_AboutToolStripMenuItem.Click -= handler;
				}

				_AboutToolStripMenuItem = value;
				if (_AboutToolStripMenuItem != null)
				{
					_AboutToolStripMenuItem.Click += handler;
				}
			}
		}
		private ToolStripSeparator _ToolStripSeparator1;

		internal virtual ToolStripSeparator ToolStripSeparator1
		{
			get
			{
				return _ToolStripSeparator1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolStripSeparator1 = value;
			}
		}

		/// <summary>
		/// Created once in the constructor and disposed in the logout branch of PrepareLogin.
		/// </summary>
		private WebClient objClient;
		/// <summary>
		/// Counts how many list rows have already raised a balloon, and is reset to zero at each
		/// login.
		/// </summary>
		private int ItmCounter;

	#region "Main Form Procedures"

		/// <summary>
		/// The form starts minimized, so SizeChanged has already hidden it from the taskbar.
		/// Loading the settings here can trigger an automatic login.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.CenterToScreen();
			LoadSettings();
		}

		/// <summary>
		/// Minimizing hides the window completely, leaving only the tray icon; restoring to Normal
		/// makes it visible again. The Maximized state is left unchanged because the form has no
		/// maximize box.
		/// </summary>
		private void MainForm_SizeChanged(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.ShowInTaskbar = false;
				this.Visible = false;
			}
			else if (this.WindowState == FormWindowState.Normal)
			{
				this.ShowInTaskbar = true;
				this.Visible = true;
			}
		}

		/// <summary>
		/// Only a left double-click restores the window; a right click is left to the tray icon's
		/// context menu.
		/// </summary>
		private void SysTray_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// WindowState is set first so that SizeChanged sees Normal; the following two
				// lines repeat its effect for the case where the state was already Normal.
				this.WindowState = FormWindowState.Normal;
				this.ShowInTaskbar = true;
				this.Visible = true;
				this.BringToFront();
			}
		}
		/// <summary>
		/// Does the same as a left double-click on the tray icon, so the settings can be opened
		/// from the context menu.
		/// </summary>
		private void ShowSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Normal;
			this.ShowInTaskbar = true;
			this.Visible = true;
			this.BringToFront();
		}

		#region "Procedures"

		/// <summary>
		/// Empty stored values leave the text boxes as they are. Browser or icon names that match
		/// no option leave the designer defaults checked, which are Default and None.
		/// </summary>
		public void LoadSettings()
		{
			if (Operators.CompareString(My.MySettingsProperty.Settings.UserName, string.Empty, false) != 0)
				txtUsername.Text = My.MySettingsProperty.Settings.UserName;
			// The stored password is Base64 text produced by ProtectPassword; UnprotectPassword
			// turns it back into the typed password.
			if (Operators.CompareString(My.MySettingsProperty.Settings.Password, string.Empty, false) != 0)
				txtPassword.Text = UnprotectPassword(My.MySettingsProperty.Settings.Password);
			if (My.MySettingsProperty.Settings.Startup == true)
				cbStartup.Checked = true;
			else
				cbStartup.Checked = false;

			// Accepts only 1 to 59, the same range as numTimeDelay's Minimum and Maximum, so the
			// assignment below cannot go out of range. For example, 5 becomes an interval of 5 *
			// 1000 = 5000 ms.
			if (Information.IsNumeric(My.MySettingsProperty.Settings.TimeDelay) & Conversion.Val(My.MySettingsProperty.Settings.TimeDelay) < 60 & Conversion.Val(My.MySettingsProperty.Settings.TimeDelay) > 0)
			{
				numTimeDelay.Value = My.MySettingsProperty.Settings.TimeDelay;
				TimerReloadAccount.Interval = System.Convert.ToInt32(Conversion.Val(numTimeDelay.Value * 1000).ToString());
			}
			else
			{
				// Any stored delay outside 1 to 59 falls back to 5 seconds, which gives 5000 ms.
				numTimeDelay.Value = 5;
				TimerReloadAccount.Interval = System.Convert.ToInt32(Conversion.Val(numTimeDelay.Value * 1000).ToString());
			}

			if (Operators.CompareString(My.MySettingsProperty.Settings.Browser, "Default", false) == 0)
				radioDefault.Checked = true;
			else if (Operators.CompareString(My.MySettingsProperty.Settings.Browser, "Firefox", false) == 0)
				radioFirefox.Checked = true;
			else if (Operators.CompareString(My.MySettingsProperty.Settings.Browser, "Chrome", false) == 0)
				radioChrome.Checked = true;
			else if (Operators.CompareString(My.MySettingsProperty.Settings.Browser, "Internet Explorer", false) == 0)
				radioInternetExplorer.Checked = true;


			if (Operators.CompareString(My.MySettingsProperty.Settings.BalonIcon, "None", false) == 0)
				radioNone.Checked = true;
			else if (Operators.CompareString(My.MySettingsProperty.Settings.BalonIcon, "Info", false) == 0)
				radioInfo.Checked = true;
			else if (Operators.CompareString(My.MySettingsProperty.Settings.BalonIcon, "Warning", false) == 0)
				RadioWarning.Checked = true;
			else if (Operators.CompareString(My.MySettingsProperty.Settings.BalonIcon, "Error", false) == 0)
				radioError.Checked = true;

			// Auto login checks only the lengths, more than 10 characters for the user name and
			// more than 4 for the password. The @gmail.com suffix test in btnLogin_Click is not
			// applied on this path.
			if (My.MySettingsProperty.Settings.AutoLogin == true)
			{
				cbAutoLogin.Checked = true;
				if (txtUsername.TextLength > 10 & txtPassword.TextLength > 4)
				{
					PrepareLogin();
				}
			}
		}
		/// <summary>
		/// Writes every option back into the settings object, updates the reload interval, and then
		/// persists everything with Save at the end.
		/// </summary>
		private void btnSaveSettings_Click(object sender, EventArgs e)
		{
			My.MySettingsProperty.Settings.UserName = txtUsername.Text;
			My.MySettingsProperty.Settings.Password = ProtectPassword(txtPassword.Text);

			if (cbStartup.Checked == true)
			{
				My.MySettingsProperty.Settings.Startup = true;
				// Registering the executable path under the current user's Run key makes Windows
				// start the program at logon.
				Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
				RegKey.SetValue("Gmail Notifier Pro", Application.ExecutablePath);
				RegKey.Close();
			}
			else if (cbStartup.Checked == false)
			{
				My.MySettingsProperty.Settings.Startup = false;
				Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
				// The value is deleted only when it exists, because RegistryKey.DeleteValue(name)
				// throws if the value is missing.
				if (RegKey.GetValue("Gmail Notifier Pro") == null)
					My.MySettingsProperty.Settings.Startup = false;
				else
				{
					My.MySettingsProperty.Settings.Startup = false;
					RegKey.DeleteValue("Gmail Notifier Pro");
				}
				RegKey.Close();
			}

			if (cbAutoLogin.Checked == true)
				My.MySettingsProperty.Settings.AutoLogin = true;
			else
			{
				My.MySettingsProperty.Settings.AutoLogin = false;
			}

			if (radioNone.Checked == true)
				My.MySettingsProperty.Settings.BalonIcon = "None";
			else if (radioInfo.Checked == true)
				My.MySettingsProperty.Settings.BalonIcon = "Info";
			else if (RadioWarning.Checked == true)
				My.MySettingsProperty.Settings.BalonIcon = "Warning";
			else if (radioError.Checked == true)
				My.MySettingsProperty.Settings.BalonIcon = "Error";

			if (radioDefault.Checked == true)
				My.MySettingsProperty.Settings.Browser = "Default";
			else if (radioFirefox.Checked == true)
				My.MySettingsProperty.Settings.Browser = "Firefox";
			else if (radioChrome.Checked == true)
				My.MySettingsProperty.Settings.Browser = "Chrome";
			else if (radioInternetExplorer.Checked == true)
				My.MySettingsProperty.Settings.Browser = "Internet Explorer";

			// The new interval takes effect on the next reload cycle. With 12 seconds, for
			// example, it becomes 12000 ms.
			My.MySettingsProperty.Settings.TimeDelay = System.Convert.ToInt32(numTimeDelay.Value);
			TimerReloadAccount.Interval = System.Convert.ToInt32((numTimeDelay.Value * 1000).ToString());
			My.MySettingsProperty.Settings.Save();
		}

		/// <summary>
		/// Encrypts with DPAPI in CurrentUser scope, so only the same Windows account can decrypt
		/// the result. Null or empty input is returned unchanged so that nothing is encrypted for a
		/// blank field.
		/// </summary>
		private static string ProtectPassword(string plain)
		{
			if (string.IsNullOrEmpty(plain))
				return plain;
			byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), null, DataProtectionScope.CurrentUser);
			return System.Convert.ToBase64String(data);
		}

		/// <summary>
		/// Reverses ProtectPassword: it decodes the Base64 text and then decrypts it for the
		/// current user.
		/// </summary>
		private static string UnprotectPassword(string stored)
		{
			try
			{
				byte[] data = ProtectedData.Unprotect(System.Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
				return Encoding.UTF8.GetString(data);
			}
			catch (FormatException)
			{
				// Text that is not valid Base64 is returned as it is, so the stored value is shown
				// unchanged in the password box.
				return stored;
			}
			catch (CryptographicException)
			{
				// Data that this user account cannot decrypt is also returned unchanged instead of
				// causing an exception at load.
				return stored;
			}
		}

		/// <summary>
		/// This check also runs when the button reads Logout. The fields are read-only by then and
		/// still pass, so PrepareLogin goes on to take its logout branch.
		/// </summary>
		private void btnLogin_Click(object sender, EventArgs e)
		{
			if (txtUsername.TextLength > 10 & txtUsername.Text.EndsWith("@gmail.com") & txtPassword.TextLength > 4)
				PrepareLogin();
			else
			{
				Interaction.MsgBox("No login informations inserted!", MsgBoxStyle.OkOnly);
			}
		}

		/// <summary>
		/// Switches between signed-in and signed-out states, using the button's text as the only
		/// record of which state is current.
		/// </summary>
		public void PrepareLogin()
		{
			if (Operators.CompareString(btnLogin.Text, "&Login", false) == 0)
			{
				// Clearing the list and zeroing ItmCounter together keeps ItemsCounter's
				// comparison of row count against announced rows in step.
				lvCollection.Items.Clear();
				txtUsername.ReadOnly = true;
				txtPassword.ReadOnly = true;

				// tempCounter must start at zero because Loginer uses it as the first write index
				// into the arrays.
				GlobalVariables.tempCounter = 0;
				ItmCounter = 0;
				btnLogin.Text = "&Logout";
				Loginer();
			}
			else if (Operators.CompareString(btnLogin.Text, "&Logout", false) == 0)
			{
				txtUsername.ReadOnly = false;
				txtPassword.ReadOnly = false;

				// Both timers are stopped, so no further download or alert happens until the next
				// login.
				objClient.Dispose();
				TimerDetect.Stop();
				TimerReloadAccount.Stop();
				btnLogin.Text = "&Login";
			}
		}
		/// <summary>
		/// Performs the first download with the typed credentials and fills the shared arrays that
		/// TimerDetect_Tick reads.
		/// </summary>
		public void Loginer()
		{
			XmlDocument MyXmlDocument = new XmlDocument();
			try
			{
				// The text is trimmed before use, so spaces at either end of the typed credentials
				// are not sent.
				objClient.Credentials = new System.Net.NetworkCredential(txtUsername.Text.Trim(), txtPassword.Text.Trim());
				string feedXml = System.Text.Encoding.UTF8.GetString(objClient.DownloadData(My.MySettingsProperty.Settings.FeedUrl));
				// Removing the default namespace declaration lets the unprefixed XPath paths below
				// match; with the namespace in place, "/feed/fullcount" would find nothing.
				feedXml = feedXml.Replace("<feed version=\"0.3\" xmlns=\"http://purl.org/atom/ns#\">", "<feed>");
				MyXmlDocument.LoadXml(feedXml);

				XmlNode xn = MyXmlDocument.SelectSingleNode("/feed/fullcount");
				// fullcount sets the size of the three arrays below, and the loop writes one slot
				// per entry at tempCounter. The feed may list fewer entries than fullcount, so
				// mailCount is then set to the number of entries read.
				GlobalVariables.mailCount = Conversions.ToShort(xn.InnerText);

				if (GlobalVariables.mailCount > 0)
				{
					// New arrays are allocated on every fetch, so entries from an earlier fetch
					// never remain in them.
					GlobalVariables.emailFrom = new string[GlobalVariables.mailCount];
					GlobalVariables.emailMessages = new string[GlobalVariables.mailCount];
					GlobalVariables.emailAdress = new string[GlobalVariables.mailCount];
					XmlNodeList nodes = MyXmlDocument.SelectNodes("/feed/entry");

					foreach (XmlNode node in nodes)
					{
						// Fields are chosen by position: child 0 supplies the subject, and child 6
						// supplies the sender's name as its first child and the address as its
						// second. This depends on the feed's element order.
						GlobalVariables.emailMessages[GlobalVariables.tempCounter] = node.ChildNodes.Item(0).InnerText;
						GlobalVariables.emailFrom[GlobalVariables.tempCounter] = node.ChildNodes.Item(6).ChildNodes[0].InnerText;
						GlobalVariables.emailAdress[GlobalVariables.tempCounter] = node.ChildNodes.Item(6).ChildNodes[1].InnerText;
						GlobalVariables.tempCounter = (short)(GlobalVariables.tempCounter + 1);
					}
					// tempCounter goes back to zero so the first tick of TimerDetect reads entry
					// 0. If fullcount is 0 the arrays are left unchanged, and the first tick finds
					// 0 >= 0 and switches straight to the reload timer.
					GlobalVariables.mailCount = GlobalVariables.tempCounter;
					GlobalVariables.tempCounter = 0;
				}
				// Reached only when download and parse succeed. On an exception the message box is
				// shown instead, no timer is started, and PrepareLogin signs the form out again.
				TimerDetect.Start();
			}
			catch (Exception ex)
			{
				// After the message, PrepareLogin sees Logout on the button and takes its logout
				// branch, which unlocks the fields.
				Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
				PrepareLogin();
			}
		}

		#endregion
		#region "Timers"

		/// <summary>
		/// Handles one entry per tick. For example, with 3 entries, ticks 1 to 3 handle indexes 0
		/// to 2, and tick 4 finds 3 &gt;= 3 and passes control to the reload timer.
		/// </summary>
		private void TimerDetect_Tick(object sender, EventArgs e)
		{
			if (GlobalVariables.tempCounter >= GlobalVariables.mailCount)
			{
				TimerDetect.Stop();
				// TimerDetect is stopped before the reload timer starts, so the two timers never
				// run at the same time.
				TimerReloadAccount.Start();
			}
			else
			{
				if (lvCollection.Items.Count > 0)
				{
					string emailReceivedMess = GlobalVariables.emailMessages[GlobalVariables.tempCounter];
					// Messages are matched by subject text only, so a subject that is already
					// listed adds no row, even if it belongs to a different message.
					System.Windows.Forms.ListViewItem listedItem = lvCollection.FindItemWithText(emailReceivedMess, false, 0, false);
					if (listedItem != null)
					{
						// The list did not grow, so ItemsCounter finds no unannounced row and
						// shows no balloon.
						ItemsCounter();
						GlobalVariables.tempCounter = (short)(GlobalVariables.tempCounter + 1);
					}
					else
					{
						System.Windows.Forms.ListViewItem lst = new System.Windows.Forms.ListViewItem(GlobalVariables.emailMessages[GlobalVariables.tempCounter]);
						lst.SubItems.Add(GlobalVariables.emailFrom[GlobalVariables.tempCounter]);
						lst.SubItems.Add(GlobalVariables.emailAdress[GlobalVariables.tempCounter]);
						lvCollection.Items.Add(lst);
						ItemsCounter();
						GlobalVariables.tempCounter = (short)(GlobalVariables.tempCounter + 1);
					}
				}
				else
				{
					// This branch handles an empty list, where a search cannot find anything, so
					// the entry is added directly.
					System.Windows.Forms.ListViewItem lst = new System.Windows.Forms.ListViewItem(GlobalVariables.emailMessages[GlobalVariables.tempCounter]);
					lst.SubItems.Add(GlobalVariables.emailFrom[GlobalVariables.tempCounter]);
					lst.SubItems.Add(GlobalVariables.emailAdress[GlobalVariables.tempCounter]);
					lvCollection.Items.Add(lst);
					ItemsCounter();
					GlobalVariables.tempCounter = (short)(GlobalVariables.tempCounter + 1);
				}
			}
		}
		/// <summary>
		/// The reload timer is stopped first; ReloadAccount restarts TimerDetect, which starts this
		/// timer again once all entries are handled.
		/// </summary>
		private void TimerReloadAccount_Tick(object sender, EventArgs e)
		{
			TimerReloadAccount.Stop();
			// The reset is required because ReloadAccount writes the new entries starting at
			// tempCounter.
			GlobalVariables.tempCounter = 0;
			ReloadAccount();
		}

		/// <summary>
		/// Repeats the parsing steps of Loginer but sends the credentials already set on objClient,
		/// so edits to the text boxes have no effect until the next login.
		/// </summary>
		public void ReloadAccount()
		{
			XmlDocument MyXmlDocument = new XmlDocument();
			try
			{
				string feedXml = System.Text.Encoding.UTF8.GetString(objClient.DownloadData(My.MySettingsProperty.Settings.FeedUrl));
				feedXml = feedXml.Replace("<feed version=\"0.3\" xmlns=\"http://purl.org/atom/ns#\">", "<feed>");
				MyXmlDocument.LoadXml(feedXml);

				XmlNode xn = MyXmlDocument.SelectSingleNode("/feed/fullcount");
				GlobalVariables.mailCount = Conversions.ToShort(xn.InnerText);

				if (GlobalVariables.mailCount > 0)
				{
					GlobalVariables.emailFrom = new string[GlobalVariables.mailCount];
					GlobalVariables.emailMessages = new string[GlobalVariables.mailCount];
					GlobalVariables.emailAdress = new string[GlobalVariables.mailCount];
					XmlNodeList nodes = MyXmlDocument.SelectNodes("/feed/entry");

					foreach (XmlNode node in nodes)
					{
						GlobalVariables.emailMessages[GlobalVariables.tempCounter] = node.ChildNodes.Item(0).InnerText;
						GlobalVariables.emailFrom[GlobalVariables.tempCounter] = node.ChildNodes.Item(6).ChildNodes[0].InnerText;
						GlobalVariables.emailAdress[GlobalVariables.tempCounter] = node.ChildNodes.Item(6).ChildNodes[1].InnerText;
						GlobalVariables.tempCounter = (short)(GlobalVariables.tempCounter + 1);
					}
					GlobalVariables.mailCount = GlobalVariables.tempCounter;
					GlobalVariables.tempCounter = 0;
				}
				// On an exception this call is skipped, so neither timer is running afterwards, and
				// PrepareLogin signs the form out until the next login.
				RecollectInfos();
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
				PrepareLogin();
			}
		}

		/// <summary>
		/// Starts the next cycle of one-entry ticks over the freshly parsed arrays.
		/// </summary>
		public void RecollectInfos()
		{
			TimerDetect.Start();
		}
		#endregion

		/// <summary>
		/// Announces at most one row per call, and only when the list holds more rows than
		/// ItmCounter. Each call follows at most one added row, so the last row is the one that is
		/// new. For example, with 4 rows and ItmCounter at 3, row index 3 is announced and
		/// ItmCounter becomes 4.
		/// </summary>
		public void ItemsCounter()
		{
			int lstItemsTotal = lvCollection.Items.Count;
			if (lstItemsTotal > ItmCounter)
			{
				ItmCounter = ItmCounter + 1;
				int lastIndex = lstItemsTotal - 1;
				// The icon is read from the radio buttons at the time of the alert, so an icon
				// choice that has not been saved still applies.
				if (radioNone.Checked)
					SysTray.BalloonTipIcon = ToolTipIcon.None;
				else if (radioInfo.Checked)
					SysTray.BalloonTipIcon = ToolTipIcon.Info;
				else if (RadioWarning.Checked)
					SysTray.BalloonTipIcon = ToolTipIcon.Warning;
				else if (radioError.Checked)
					SysTray.BalloonTipIcon = ToolTipIcon.Error;

				// Sub-item 1 holds the sender's name and sub-item 2 the address, in the order
				// TimerDetect_Tick adds them; sub-item 0 is the subject.
				SysTray.BalloonTipTitle = lvCollection.Items[lastIndex].SubItems[1].Text + " (" + lvCollection.Items[lastIndex].SubItems[2].Text + ")";
				SysTray.BalloonTipText = "Subject : " + lvCollection.Items[lastIndex].SubItems[0].Text;

				// The sound plays in the background, so the balloon is shown without waiting for
				// it to finish.
				My.MyProject.Computer.Audio.Play(My.Resources.Resources.alert, AudioPlayMode.Background);
				// The value is the requested display time in milliseconds; Windows may show the
				// balloon for a different length of time.
				SysTray.ShowBalloonTip(8000);
			}
		}
		/// <summary>
		/// Opens the inbox page in the browser chosen by the radio buttons. The Default option
		/// passes the address alone, so the shell opens it with the system's registered handler.
		/// </summary>
		private void SysTray_BalloonTipClicked(object sender, EventArgs e)
		{
			if (radioDefault.Checked)
				Process.Start("https://mail.google.com/mail/u/0/?shva=1#inbox");
			else if (radioChrome.Checked)
				Process.Start("Chrome", "https://mail.google.com/mail/u/0/?shva=1#inbox");
			else if (radioFirefox.Checked)
				Process.Start("Firefox", "https://mail.google.com/mail/u/0/?shva=1#inbox");
			else if (radioInternetExplorer.Checked)
				Process.Start("IEXPLORE.EXE", "https://mail.google.com/mail/u/0/?shva=1#inbox");

		}

		#endregion

		#region "Menu Items"

		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Exits the whole application, which is the only way to close it from the tray.
			Application.Exit();
		}
		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens a fixed web page with the system's default handler.
			Process.Start("http://www.youtube.com/user/SampleChannel/videos");
		}

		#endregion

	}

}
