namespace TraVerse
{
	partial class MainWindow
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				// Mono's NotifyIcon does not join the container it is given; left to the finalizer,
				// it keeps the process from ending.
				TrayIcon.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TrayLogo = new System.Windows.Forms.PictureBox();
			this.BookDrop = new System.Windows.Forms.ComboBox();
			this.ChapterDrop = new System.Windows.Forms.ComboBox();
			this.VerseDrop = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.LinkPlaceholder = new System.Windows.Forms.PictureBox();
			this.VerseLink = new System.Windows.Forms.LinkLabel();
			this.CloseButton = new System.Windows.Forms.Button();
			this.Main = new RichTextBoxLinks.RichTextBoxEx();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.aboutmenu = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.TrayLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LinkPlaceholder)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TrayLogo
			// 
			this.TrayLogo.Location = new System.Drawing.Point(0, 0);
			this.TrayLogo.Name = "TrayLogo";
			this.TrayLogo.Size = new System.Drawing.Size(40, 40);
			this.TrayLogo.Click += new System.EventHandler(this.TrayLogo_Click);
			// 
			// BookDrop
			// 
			this.BookDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BookDrop.Location = new System.Drawing.Point(46, 12);
			this.BookDrop.MaxDropDownItems = 20;
			this.BookDrop.Name = "BookDrop";
			this.BookDrop.Size = new System.Drawing.Size(140, 21);
			this.BookDrop.SelectedIndexChanged += new System.EventHandler(this.Change_Book);
			// 
			// ChapterDrop
			// 
			this.ChapterDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ChapterDrop.Location = new System.Drawing.Point(192, 12);
			this.ChapterDrop.MaxDropDownItems = 20;
			this.ChapterDrop.Name = "ChapterDrop";
			this.ChapterDrop.Size = new System.Drawing.Size(55, 21);
			this.ChapterDrop.SelectedIndexChanged += new System.EventHandler(this.Change_Chapter);
			// 
			// VerseDrop
			// 
			this.VerseDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VerseDrop.Location = new System.Drawing.Point(253, 12);
			this.VerseDrop.MaxDropDownItems = 20;
			this.VerseDrop.Name = "VerseDrop";
			this.VerseDrop.Size = new System.Drawing.Size(55, 21);
			this.VerseDrop.SelectedIndexChanged += new System.EventHandler(this.Change_Verse);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(320, 10);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(40, 25);
			this.button1.Text = "A-";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(366, 10);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(40, 25);
			this.button2.Text = "A+";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// LinkPlaceholder
			// 
			this.LinkPlaceholder.Location = new System.Drawing.Point(421, 14);
			this.LinkPlaceholder.Name = "LinkPlaceholder";
			this.LinkPlaceholder.Size = new System.Drawing.Size(150, 20);
			// 
			// VerseLink
			// 
			this.VerseLink.AutoSize = true;
			this.VerseLink.Location = new System.Drawing.Point(-200, -200);
			this.VerseLink.Name = "VerseLink";
			this.VerseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VerseLink_LinkClicked);
			// 
			// CloseButton
			// 
			this.CloseButton.BackgroundImage = TraVerse.Properties.Resources.trax1;
			this.CloseButton.Location = new System.Drawing.Point(594, 8);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(24, 24);
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			this.CloseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseDown);
			this.CloseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseUp);
			// 
			// Main
			// 
			this.Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.Main.Location = new System.Drawing.Point(12, 44);
			this.Main.Name = "Main";
			this.Main.ReadOnly = true;
			this.Main.Size = new System.Drawing.Size(600, 360);
			this.Main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AutoCopy);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
			"1 minute",
			"5 minutes",
			"10 minutes",
			"15 minutes",
			"30 minutes",
			"1 hour",
			"2 hours"});
			this.comboBox1.Location = new System.Drawing.Point(12, 412);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 30000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// TrayIcon
			// 
			this.TrayIcon.ContextMenuStrip = this.contextMenuStrip1;
			this.TrayIcon.Icon = System.Drawing.SystemIcons.Application;
			this.TrayIcon.Text = "Random verse";
			this.TrayIcon.Visible = true;
			this.TrayIcon.BalloonTipClicked += new System.EventHandler(this.VerseLink_LinkClicked);
			this.TrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutmenu,
			this.exitToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// aboutmenu
			// 
			this.aboutmenu.Name = "aboutmenu";
			this.aboutmenu.Text = "About";
			this.aboutmenu.Click += new System.EventHandler(this.aboutmenu_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// MainWindow
			// 
			this.ClientSize = new System.Drawing.Size(624, 444);
			this.Controls.Add(this.TrayLogo);
			this.Controls.Add(this.BookDrop);
			this.Controls.Add(this.ChapterDrop);
			this.Controls.Add(this.VerseDrop);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.LinkPlaceholder);
			this.Controls.Add(this.VerseLink);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.Main);
			this.Controls.Add(this.comboBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MainWindow";
			this.Text = "King James Bible";
			((System.ComponentModel.ISupportInitialize)(this.TrayLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LinkPlaceholder)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox TrayLogo;
		private System.Windows.Forms.ComboBox BookDrop;
		private System.Windows.Forms.ComboBox ChapterDrop;
		private System.Windows.Forms.ComboBox VerseDrop;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.PictureBox LinkPlaceholder;
		private System.Windows.Forms.LinkLabel VerseLink;
		private System.Windows.Forms.Button CloseButton;
		private RichTextBoxLinks.RichTextBoxEx Main;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.NotifyIcon TrayIcon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem aboutmenu;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
	}
}
