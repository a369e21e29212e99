using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public partial class BrowserForm : Form
{
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BrowserForm));
		this.splitContainer1 = new SplitContainer();
		this.panel1 = new Panel();
		this.panel2 = new Panel();
		this.panel3 = new Panel();
		this.label1 = new Label();
		this.pictureBox1 = new PictureBox();
		this.toolStripContainer1 = new ToolStripContainer();
		this.label2 = new Label();
		this.label3 = new Label();
		this.toolStrip1 = new ToolStrip();
		this.toolStripButton1 = new ToolStripButton();
		this.toolStripButton2 = new ToolStripButton();
		this.toolStripTextBox1 = new ToolStripTextBox();
		this.toolStripButton3 = new ToolStripButton();
		this.statusStrip1 = new StatusStrip();
		this.toolStripStatusLabel1 = new ToolStripStatusLabel();
		this.menuStrip1 = new MenuStrip();
		this.toolStripMenuItem1 = new ToolStripMenuItem();
		this.toolStripMenuItem2 = new ToolStripMenuItem();
		this.toolStripSeparator1 = new ToolStripSeparator();
		this.toolStripMenuItem3 = new ToolStripMenuItem();
		this.toolStripSeparator2 = new ToolStripSeparator();
		this.toolStripMenuItem4 = new ToolStripMenuItem();
		this.toolStripSeparator3 = new ToolStripSeparator();
		this.toolStripMenuItem5 = new ToolStripMenuItem();
		this.toolStripSeparator4 = new ToolStripSeparator();
		this.toolStripMenuItem6 = new ToolStripMenuItem();
		this.toolStripMenuItem7 = new ToolStripMenuItem();
		this.toolStripMenuItem8 = new ToolStripMenuItem();
		this.toolStripSeparator5 = new ToolStripSeparator();
		this.toolStripMenuItem9 = new ToolStripMenuItem();
		this.toolStripSeparator6 = new ToolStripSeparator();
		this.toolStripMenuItem10 = new ToolStripMenuItem();
		this.toolStripMenuItem11 = new ToolStripMenuItem();
		this.toolStripMenuItem12 = new ToolStripMenuItem();
		this.toolStripSeparator7 = new ToolStripSeparator();
		this.toolStripMenuItem13 = new ToolStripMenuItem();
		this.toolStripSeparator8 = new ToolStripSeparator();
		this.toolStripMenuItem14 = new ToolStripMenuItem();
		this.toolStripSeparator9 = new ToolStripSeparator();
		this.toolStripMenuItem15 = new ToolStripMenuItem();
		this.toolStripSeparator10 = new ToolStripSeparator();
		this.toolStripMenuItem16 = new ToolStripMenuItem();
		this.toolStripMenuItem17 = new ToolStripMenuItem();
		this.label4 = new Label();
		this.label5 = new Label();
		this.label6 = new Label();
		this.label7 = new Label();
		this.label8 = new Label();
		this.backgroundWorker1 = new BackgroundWorker();
		this.backgroundWorker2 = new BackgroundWorker();
		this.label9 = new Label();
		this.button1 = new Button();
		this.toolStrip2 = new ToolStrip();
		this.toolStripButton4 = new ToolStripButton();
		this.toolStripSeparator11 = new ToolStripSeparator();
		this.toolStripButton5 = new ToolStripButton();
		this.toolStripSeparator12 = new ToolStripSeparator();
		this.toolStripButton6 = new ToolStripButton();
		this.toolStripSeparator13 = new ToolStripSeparator();
		this.toolStripButton7 = new ToolStripButton();
		this.toolStripSeparator14 = new ToolStripSeparator();
		this.toolStripButton8 = new ToolStripButton();
		this.toolStripSeparator15 = new ToolStripSeparator();
		this.toolStripButton9 = new ToolStripButton();
		this.toolStripSeparator16 = new ToolStripSeparator();
		this.toolStripButton10 = new ToolStripButton();
		this.toolStripSeparator17 = new ToolStripSeparator();
		this.toolStripButton11 = new ToolStripButton();
		this.toolStripSeparator18 = new ToolStripSeparator();
		this.toolStripButton12 = new ToolStripButton();
		this.toolStripSeparator19 = new ToolStripSeparator();
		this.toolStripButton13 = new ToolStripButton();
		this.toolStripSeparator20 = new ToolStripSeparator();
		this.toolStripButton14 = new ToolStripButton();
		this.toolStripSeparator21 = new ToolStripSeparator();
		this.toolStripButton15 = new ToolStripButton();
		this.toolStripSeparator22 = new ToolStripSeparator();
		this.toolStripButton16 = new ToolStripButton();
		this.toolStripSeparator23 = new ToolStripSeparator();
		this.toolStripButton17 = new ToolStripButton();
		this.toolStripSeparator24 = new ToolStripSeparator();
		this.toolStripTextBox2 = new ToolStripTextBox();
		this.toolStripTextBox3 = new ToolStripTextBox();
		this.toolStripSeparator25 = new ToolStripSeparator();
		((ISupportInitialize)this.splitContainer1).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.panel3.SuspendLayout();
		((ISupportInitialize)this.pictureBox1).BeginInit();
		this.toolStripContainer1.ContentPanel.SuspendLayout();
		this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
		this.toolStripContainer1.SuspendLayout();
		this.toolStrip1.SuspendLayout();
		this.statusStrip1.SuspendLayout();
		this.menuStrip1.SuspendLayout();
		this.toolStrip2.SuspendLayout();
		base.SuspendLayout();
		this.splitContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
		this.splitContainer1.Location = new Point(0, 73);
		this.splitContainer1.Name = Strings.SplitContainer1Name;
		this.splitContainer1.Panel1.Controls.Add(this.panel1);
		this.splitContainer1.Panel1.Controls.Add(this.panel2);
		this.splitContainer1.Panel1.Margin = new Padding(0, 0, 0, 5);
		this.splitContainer1.Panel1MinSize = 300;
		this.splitContainer1.Panel2.BackColor = SystemColors.ControlLightLight;
		this.splitContainer1.Panel2.Controls.Add(this.toolStripContainer1);
		this.splitContainer1.Panel2MinSize = 300;
		this.splitContainer1.Size = new Size(1236, 352);
		this.splitContainer1.SplitterDistance = 591;
		this.splitContainer1.SplitterWidth = 8;
		this.splitContainer1.TabIndex = 0;
		this.splitContainer1.SplitterMoved += new SplitterEventHandler(this.splitContainer1_SplitterMoved);
		this.splitContainer1.Paint += new PaintEventHandler(this.splitContainer1_Paint);
		this.splitContainer1.MouseClick += new MouseEventHandler(this.splitContainer1_MouseClick);
		this.splitContainer1.MouseMove += new MouseEventHandler(this.splitContainer1_MouseMove);
		this.panel1.BackColor = Color.Snow;
		this.panel1.Location = new Point(73, 8);
		this.panel1.MaximumSize = new Size(900, 0);
		this.panel1.Name = Strings.Panel1Name;
		this.panel1.Size = new Size(375, 0);
		this.panel1.TabIndex = 38;
		this.panel2.BackColor = Color.Transparent;
		this.panel2.Controls.Add(this.panel3);
		this.panel2.Location = new Point(17, 31);
		this.panel2.Name = Strings.Panel2Name;
		this.panel2.Size = new Size(413, 266);
		this.panel2.TabIndex = 39;
		this.panel2.Resize += new EventHandler(this.panel2_Resize);
		this.panel3.Anchor = AnchorStyles.None;
		this.panel3.BackColor = SystemColors.Info;
		this.panel3.BorderStyle = BorderStyle.FixedSingle;
		this.panel3.Controls.Add(this.label1);
		this.panel3.Controls.Add(this.pictureBox1);
		this.panel3.Location = new Point(83, 95);
		this.panel3.Name = Strings.Panel3Name;
		this.panel3.Size = new Size(254, 52);
		this.panel3.TabIndex = 36;
		this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.label1.AutoSize = true;
		this.label1.Font = new Font(Strings.Label1FontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.label1.ForeColor = Color.Crimson;
		this.label1.Location = new Point(58, 19);
		this.label1.Name = Strings.Label1Name;
		this.label1.Size = new Size(179, 13);
		this.label1.TabIndex = 25;
		this.label1.Text = Strings.Label1Text;
		this.pictureBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.pictureBox1.Image = (Image)componentResourceManager.GetObject(Strings.PictureBox1ImageKey);
		this.pictureBox1.Location = new Point(2, 1);
		this.pictureBox1.Name = Strings.PictureBox1Name;
		this.pictureBox1.Size = new Size(45, 49);
		this.pictureBox1.TabIndex = 24;
		this.pictureBox1.TabStop = false;
		this.toolStripContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.toolStripContainer1.BottomToolStripPanel.BackColor = Color.Transparent;
		this.toolStripContainer1.BottomToolStripPanel.Enabled = false;
		this.toolStripContainer1.BottomToolStripPanelVisible = false;
		this.toolStripContainer1.ContentPanel.Controls.Add(this.label2);
		this.toolStripContainer1.ContentPanel.Controls.Add(this.label3);
		this.toolStripContainer1.ContentPanel.Size = new Size(376, 85);
		this.toolStripContainer1.ContentPanel.SizeChanged += new EventHandler(this.toolStripContainer1_ContentPanel_SizeChanged);
		this.toolStripContainer1.ImeMode = ImeMode.NoControl;
		this.toolStripContainer1.LeftToolStripPanelVisible = false;
		this.toolStripContainer1.Location = new Point(21, 83);
		this.toolStripContainer1.Name = Strings.ToolStripContainer1Name;
		this.toolStripContainer1.RightToolStripPanelVisible = false;
		this.toolStripContainer1.Size = new Size(376, 112);
		this.toolStripContainer1.TabIndex = 3;
		this.toolStripContainer1.Text = Strings.ToolStripContainer1Text;
		this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
		this.toolStripContainer1.Resize += new EventHandler(this.toolStripContainer1_Resize);
		this.label2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.label2.AutoSize = true;
		this.label2.Location = new Point(8, 45);
		this.label2.Name = Strings.Label2Name;
		this.label2.Size = new Size(61, 13);
		this.label2.TabIndex = 1;
		this.label2.Text = Strings.Label2Text;
		this.label3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.label3.AutoSize = true;
		this.label3.Location = new Point(8, 58);
		this.label3.Name = Strings.Label3Name;
		this.label3.Size = new Size(39, 13);
		this.label3.TabIndex = 0;
		this.label3.Text = Strings.Label3Text;
		this.toolStrip1.Dock = DockStyle.None;
		this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStrip1.ImageScalingSize = new Size(20, 20);
		this.toolStrip1.Items.AddRange(new ToolStripItem[]
		{
			this.toolStripButton1,
			this.toolStripButton2,
			this.toolStripTextBox1,
			this.toolStripButton3
		});
		this.toolStrip1.Location = new Point(0, 0);
		this.toolStrip1.Name = Strings.ToolStrip1Name;
		this.toolStrip1.Padding = new Padding(0);
		this.toolStrip1.Size = new Size(376, 27);
		this.toolStrip1.Stretch = true;
		this.toolStrip1.TabIndex = 0;
		this.toolStripButton1.Enabled = false;
		this.toolStripButton1.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton1ImageKey);
		this.toolStripButton1.ImageTransparentColor = Color.Magenta;
		this.toolStripButton1.Name = Strings.ToolStripButton1Name;
		this.toolStripButton1.Size = new Size(56, 24);
		this.toolStripButton1.Text = Strings.ToolStripButton1Text;
		this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
		this.toolStripButton2.Enabled = false;
		this.toolStripButton2.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton2ImageKey);
		this.toolStripButton2.ImageTransparentColor = Color.Magenta;
		this.toolStripButton2.Name = Strings.ToolStripButton2Name;
		this.toolStripButton2.Size = new Size(74, 24);
		this.toolStripButton2.Text = Strings.ToolStripButton2Text;
		this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
		this.toolStripTextBox1.AutoSize = false;
		this.toolStripTextBox1.BorderStyle = BorderStyle.FixedSingle;
		this.toolStripTextBox1.Font = new Font(Strings.ToolStripTextBox1FontName, 9f);
		this.toolStripTextBox1.Name = Strings.ToolStripTextBox1Name;
		this.toolStripTextBox1.Size = new Size(100, 23);
		this.toolStripTextBox1.KeyUp += new KeyEventHandler(this.toolStripTextBox1_KeyUp);
		this.toolStripButton3.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton3ImageKey);
		this.toolStripButton3.ImageTransparentColor = Color.Magenta;
		this.toolStripButton3.Name = Strings.ToolStripButton3Name;
		this.toolStripButton3.Size = new Size(46, 24);
		this.toolStripButton3.Text = Strings.ToolStripButton3Text;
		this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
		this.statusStrip1.AutoSize = false;
		this.statusStrip1.BackColor = Color.Transparent;
		this.statusStrip1.Font = new Font(Strings.StatusStrip1FontName, 8.25f);
		this.statusStrip1.Items.AddRange(new ToolStripItem[]
		{
			this.toolStripStatusLabel1
		});
		this.statusStrip1.Location = new Point(0, 426);
		this.statusStrip1.Name = Strings.StatusStrip1Name;
		this.statusStrip1.Size = new Size(1237, 24);
		this.statusStrip1.TabIndex = 1;
		this.statusStrip1.Text = Strings.StatusStrip1Text;
		this.statusStrip1.Resize += new EventHandler(this.statusStrip1_Resize);
		this.toolStripStatusLabel1.Name = Strings.ToolStripStatusLabel1Name;
		this.toolStripStatusLabel1.Size = new Size(0, 19);
		this.menuStrip1.AutoSize = false;
		this.menuStrip1.BackColor = Color.FromArgb(0, 107, 131);
		this.menuStrip1.Font = new Font(Strings.MenuStrip1FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.menuStrip1.GripMargin = new Padding(2);
		this.menuStrip1.Items.AddRange(new ToolStripItem[]
		{
			this.toolStripMenuItem1,
			this.toolStripMenuItem7,
			this.toolStripMenuItem11,
			this.toolStripMenuItem17
		});
		this.menuStrip1.Location = new Point(0, 0);
		this.menuStrip1.Name = Strings.MenuStrip1Name;
		this.menuStrip1.Size = new Size(1237, 25);
		this.menuStrip1.TabIndex = 4;
		this.menuStrip1.Text = Strings.MenuStrip1Text;
		this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.toolStripMenuItem2,
			this.toolStripSeparator1,
			this.toolStripMenuItem3,
			this.toolStripSeparator2,
			this.toolStripMenuItem4,
			this.toolStripSeparator3,
			this.toolStripMenuItem5,
			this.toolStripSeparator4,
			this.toolStripMenuItem6
		});
		this.toolStripMenuItem1.Font = new Font(Strings.ToolStripMenuItem1FontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.toolStripMenuItem1.ForeColor = Color.White;
		this.toolStripMenuItem1.Name = Strings.ToolStripMenuItem1Name;
		this.toolStripMenuItem1.Size = new Size(39, 21);
		this.toolStripMenuItem1.Text = Strings.ToolStripMenuItem1Text;
		this.toolStripMenuItem1.DropDownClosed += new EventHandler(this.toolStripMenuItem1_DropDownClosed);
		this.toolStripMenuItem1.DropDownOpened += new EventHandler(this.toolStripMenuItem1_DropDownOpened);
		this.toolStripMenuItem1.MouseLeave += new EventHandler(this.toolStripMenuItem1_MouseLeave);
		this.toolStripMenuItem1.MouseHover += new EventHandler(this.toolStripMenuItem1_MouseHover);
		this.toolStripMenuItem2.Font = new Font(Strings.ToolStripMenuItem2FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem2.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem2ImageKey);
		this.toolStripMenuItem2.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem2.Name = Strings.ToolStripMenuItem2Name;
		this.toolStripMenuItem2.Size = new Size(234, 38);
		this.toolStripMenuItem2.Text = Strings.ToolStripMenuItem2Text;
		this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
		this.toolStripSeparator1.Name = Strings.ToolStripSeparator1Name;
		this.toolStripSeparator1.Size = new Size(231, 6);
		this.toolStripMenuItem3.Font = new Font(Strings.ToolStripMenuItem3FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem3.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem3ImageKey);
		this.toolStripMenuItem3.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem3.Name = Strings.ToolStripMenuItem3Name;
		this.toolStripMenuItem3.Size = new Size(234, 38);
		this.toolStripMenuItem3.Text = Strings.ToolStripMenuItem3Text;
		this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
		this.toolStripSeparator2.Name = Strings.ToolStripSeparator2Name;
		this.toolStripSeparator2.Size = new Size(231, 6);
		this.toolStripMenuItem4.Font = new Font(Strings.ToolStripMenuItem4FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem4.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem4ImageKey);
		this.toolStripMenuItem4.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem4.Name = Strings.ToolStripMenuItem4Name;
		this.toolStripMenuItem4.Size = new Size(234, 38);
		this.toolStripMenuItem4.Text = Strings.ToolStripMenuItem4Text;
		this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
		this.toolStripSeparator3.Name = Strings.ToolStripSeparator3Name;
		this.toolStripSeparator3.Size = new Size(231, 6);
		this.toolStripMenuItem5.Font = new Font(Strings.ToolStripMenuItem5FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem5.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem5ImageKey);
		this.toolStripMenuItem5.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem5.Name = Strings.ToolStripMenuItem5Name;
		this.toolStripMenuItem5.Size = new Size(234, 38);
		this.toolStripMenuItem5.Text = Strings.ToolStripMenuItem5Text;
		this.toolStripMenuItem5.Click += new EventHandler(this.toolStripMenuItem5_Click);
		this.toolStripSeparator4.Name = Strings.ToolStripSeparator4Name;
		this.toolStripSeparator4.Size = new Size(231, 6);
		this.toolStripMenuItem6.Font = new Font(Strings.ToolStripMenuItem6FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem6.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem6ImageKey);
		this.toolStripMenuItem6.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem6.Name = Strings.ToolStripMenuItem6Name;
		this.toolStripMenuItem6.Size = new Size(234, 38);
		this.toolStripMenuItem6.Text = Strings.ToolStripMenuItem6Text;
		this.toolStripMenuItem6.Click += new EventHandler(this.toolStripMenuItem6_Click);
		this.toolStripMenuItem7.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.toolStripMenuItem8,
			this.toolStripSeparator5,
			this.toolStripMenuItem9,
			this.toolStripSeparator6,
			this.toolStripMenuItem10
		});
		this.toolStripMenuItem7.Font = new Font(Strings.ToolStripMenuItem7FontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.toolStripMenuItem7.ForeColor = Color.White;
		this.toolStripMenuItem7.Name = Strings.ToolStripMenuItem7Name;
		this.toolStripMenuItem7.Size = new Size(50, 21);
		this.toolStripMenuItem7.Text = Strings.ToolStripMenuItem7Text;
		this.toolStripMenuItem7.DropDownClosed += new EventHandler(this.toolStripMenuItem7_DropDownClosed);
		this.toolStripMenuItem7.DropDownOpened += new EventHandler(this.toolStripMenuItem7_DropDownOpened);
		this.toolStripMenuItem7.MouseLeave += new EventHandler(this.toolStripMenuItem7_MouseLeave);
		this.toolStripMenuItem7.MouseHover += new EventHandler(this.toolStripMenuItem7_MouseHover);
		this.toolStripMenuItem8.Font = new Font(Strings.ToolStripMenuItem8FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem8.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem8ImageKey);
		this.toolStripMenuItem8.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem8.Name = Strings.ToolStripMenuItem8Name;
		this.toolStripMenuItem8.Size = new Size(196, 38);
		this.toolStripMenuItem8.Text = Strings.ToolStripMenuItem8Text;
		this.toolStripMenuItem8.Click += new EventHandler(this.toolStripMenuItem8_Click);
		this.toolStripSeparator5.Name = Strings.ToolStripSeparator5Name;
		this.toolStripSeparator5.Size = new Size(193, 6);
		this.toolStripMenuItem9.Font = new Font(Strings.ToolStripMenuItem9FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem9.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem9ImageKey);
		this.toolStripMenuItem9.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem9.Name = Strings.ToolStripMenuItem9Name;
		this.toolStripMenuItem9.Size = new Size(196, 38);
		this.toolStripMenuItem9.Text = Strings.ToolStripMenuItem9Text;
		this.toolStripMenuItem9.Click += new EventHandler(this.toolStripMenuItem9_Click);
		this.toolStripSeparator6.Name = Strings.ToolStripSeparator6Name;
		this.toolStripSeparator6.Size = new Size(193, 6);
		this.toolStripMenuItem10.Font = new Font(Strings.ToolStripMenuItem10FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem10.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem10ImageKey);
		this.toolStripMenuItem10.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem10.Name = Strings.ToolStripMenuItem10Name;
		this.toolStripMenuItem10.Size = new Size(196, 38);
		this.toolStripMenuItem10.Text = Strings.ToolStripMenuItem10Text;
		this.toolStripMenuItem10.Click += new EventHandler(this.toolStripMenuItem10_Click);
		this.toolStripMenuItem11.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.toolStripMenuItem12,
			this.toolStripSeparator7,
			this.toolStripMenuItem13,
			this.toolStripSeparator8,
			this.toolStripMenuItem14,
			this.toolStripSeparator9,
			this.toolStripMenuItem15,
			this.toolStripSeparator10,
			this.toolStripMenuItem16
		});
		this.toolStripMenuItem11.Font = new Font(Strings.ToolStripMenuItem11FontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.toolStripMenuItem11.ForeColor = Color.White;
		this.toolStripMenuItem11.Name = Strings.ToolStripMenuItem11Name;
		this.toolStripMenuItem11.Size = new Size(45, 21);
		this.toolStripMenuItem11.Text = Strings.ToolStripMenuItem11Text;
		this.toolStripMenuItem11.DropDownClosed += new EventHandler(this.toolStripMenuItem11_DropDownClosed);
		this.toolStripMenuItem11.DropDownOpened += new EventHandler(this.toolStripMenuItem11_DropDownOpened);
		this.toolStripMenuItem11.MouseLeave += new EventHandler(this.toolStripMenuItem11_MouseLeave);
		this.toolStripMenuItem11.MouseHover += new EventHandler(this.toolStripMenuItem11_MouseHover);
		this.toolStripMenuItem12.Font = new Font(Strings.ToolStripMenuItem12FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem12.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem12ImageKey);
		this.toolStripMenuItem12.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem12.Name = Strings.ToolStripMenuItem12Name;
		this.toolStripMenuItem12.Size = new Size(243, 32);
		this.toolStripMenuItem12.Text = Strings.ToolStripMenuItem12Text;
		this.toolStripMenuItem12.Click += new EventHandler(this.toolStripMenuItem12_Click);
		this.toolStripSeparator7.Name = Strings.ToolStripSeparator7Name;
		this.toolStripSeparator7.Size = new Size(240, 6);
		this.toolStripMenuItem13.Font = new Font(Strings.ToolStripMenuItem13FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem13.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem13ImageKey);
		this.toolStripMenuItem13.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem13.Name = Strings.ToolStripMenuItem13Name;
		this.toolStripMenuItem13.Size = new Size(243, 32);
		this.toolStripMenuItem13.Text = Strings.ToolStripMenuItem13Text;
		this.toolStripMenuItem13.Click += new EventHandler(this.toolStripMenuItem13_Click);
		this.toolStripSeparator8.Name = Strings.ToolStripSeparator8Name;
		this.toolStripSeparator8.Size = new Size(240, 6);
		this.toolStripMenuItem14.Font = new Font(Strings.ToolStripMenuItem14FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem14.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem14ImageKey);
		this.toolStripMenuItem14.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem14.Name = Strings.ToolStripMenuItem14Name;
		this.toolStripMenuItem14.Size = new Size(243, 32);
		this.toolStripMenuItem14.Text = Strings.ToolStripMenuItem14Text;
		this.toolStripMenuItem14.Click += new EventHandler(this.toolStripMenuItem14_Click);
		this.toolStripSeparator9.Name = Strings.ToolStripSeparator9Name;
		this.toolStripSeparator9.Size = new Size(240, 6);
		this.toolStripMenuItem15.Font = new Font(Strings.ToolStripMenuItem15FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem15.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem15ImageKey);
		this.toolStripMenuItem15.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem15.Name = Strings.ToolStripMenuItem15Name;
		this.toolStripMenuItem15.Size = new Size(243, 32);
		this.toolStripMenuItem15.Text = Strings.ToolStripMenuItem15Text;
		this.toolStripMenuItem15.Click += new EventHandler(this.toolStripMenuItem15_Click);
		this.toolStripSeparator10.Name = Strings.ToolStripSeparator10Name;
		this.toolStripSeparator10.Size = new Size(240, 6);
		this.toolStripMenuItem16.Font = new Font(Strings.ToolStripMenuItem16FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripMenuItem16.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem16ImageKey);
		this.toolStripMenuItem16.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripMenuItem16.Name = Strings.ToolStripMenuItem16Name;
		this.toolStripMenuItem16.Size = new Size(243, 32);
		this.toolStripMenuItem16.Text = Strings.ToolStripMenuItem16Text;
		this.toolStripMenuItem16.Click += new EventHandler(this.toolStripMenuItem16_Click);
		this.toolStripMenuItem17.Alignment = ToolStripItemAlignment.Right;
		this.toolStripMenuItem17.Font = new Font(Strings.ToolStripMenuItem17FontName, 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
		this.toolStripMenuItem17.ForeColor = Color.White;
		this.toolStripMenuItem17.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripMenuItem17ImageKey);
		this.toolStripMenuItem17.Name = Strings.ToolStripMenuItem17Name;
		this.toolStripMenuItem17.Size = new Size(66, 21);
		this.toolStripMenuItem17.Text = Strings.ToolStripMenuItem17Text;
		this.toolStripMenuItem17.ToolTipText = Strings.ToolStripMenuItem17ToolTipText;
		this.toolStripMenuItem17.Click += new EventHandler(this.toolStripMenuItem17_Click);
		this.label4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.label4.AutoSize = true;
		this.label4.BackColor = Color.Transparent;
		this.label4.Font = new Font(Strings.Label4FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label4.ForeColor = Color.SeaGreen;
		this.label4.Location = new Point(724, 431);
		this.label4.Name = Strings.Label4Name;
		this.label4.Size = new Size(36, 13);
		this.label4.TabIndex = 16;
		this.label4.Text = Strings.Label4Text;
		this.label5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.label5.AutoSize = true;
		this.label5.BackColor = Color.Transparent;
		this.label5.Font = new Font(Strings.Label5FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label5.ForeColor = Color.FromArgb(0, 64, 0);
		this.label5.Location = new Point(638, 431);
		this.label5.Name = Strings.Label5Name;
		this.label5.Size = new Size(52, 13);
		this.label5.TabIndex = 20;
		this.label5.Text = Strings.Label5Text;
		this.label6.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.label6.AutoSize = true;
		this.label6.BackColor = Color.Transparent;
		this.label6.Font = new Font(Strings.Label6FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label6.ForeColor = Color.Maroon;
		this.label6.Location = new Point(525, 431);
		this.label6.Name = Strings.Label6Name;
		this.label6.Size = new Size(85, 13);
		this.label6.TabIndex = 19;
		this.label6.Text = Strings.Label6Text;
		this.label7.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.label7.AutoSize = true;
		this.label7.BackColor = Color.Transparent;
		this.label7.Cursor = Cursors.Hand;
		this.label7.Font = new Font(Strings.Label7FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label7.ForeColor = Color.Blue;
		this.label7.Location = new Point(1097, 431);
		this.label7.Name = Strings.Label7Name;
		this.label7.Size = new Size(140, 13);
		this.label7.TabIndex = 18;
		this.label7.Text = Strings.Label7Text;
		this.label7.Click += new EventHandler(this.label7_Click);
		this.label8.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.label8.AutoSize = true;
		this.label8.BackColor = Color.Transparent;
		this.label8.Font = new Font(Strings.Label8FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label8.ForeColor = Color.Blue;
		this.label8.Location = new Point(394, 431);
		this.label8.Name = Strings.Label8Name;
		this.label8.Size = new Size(125, 13);
		this.label8.TabIndex = 17;
		this.label8.Text = Strings.Label8Text;
		this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
		this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
		this.backgroundWorker2.DoWork += new DoWorkEventHandler(this.backgroundWorker2_DoWork);
		this.label9.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.label9.AutoSize = true;
		this.label9.BackColor = Color.Transparent;
		this.label9.Font = new Font(Strings.Label9FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label9.ForeColor = Color.SeaGreen;
		this.label9.Location = new Point(1055, 431);
		this.label9.Name = Strings.Label9Name;
		this.label9.Size = new Size(36, 13);
		this.label9.TabIndex = 21;
		this.label9.Text = Strings.Label9Text;
		this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.button1.BackColor = Color.MistyRose;
		this.button1.BackgroundImageLayout = ImageLayout.Center;
		this.button1.Cursor = Cursors.Hand;
		this.button1.FlatAppearance.BorderColor = Color.OrangeRed;
		this.button1.FlatStyle = FlatStyle.Flat;
		this.button1.Font = new Font(Strings.Button1FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.button1.ForeColor = Color.Maroon;
		this.button1.Image = (Image)componentResourceManager.GetObject(Strings.Button1ImageKey);
		this.button1.Location = new Point(0, 426);
		this.button1.Name = Strings.Button1Name;
		this.button1.Size = new Size(32, 22);
		this.button1.TabIndex = 15;
		this.button1.TextAlign = ContentAlignment.MiddleRight;
		this.button1.UseVisualStyleBackColor = false;
		this.button1.Click += new EventHandler(this.button1_Click);
		this.toolStrip2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.toolStrip2.AutoSize = false;
		this.toolStrip2.BackColor = Color.FromArgb(186, 217, 238);
		this.toolStrip2.BackgroundImage = (Image)componentResourceManager.GetObject(Strings.ToolStrip2BackgroundImageKey);
		this.toolStrip2.BackgroundImageLayout = ImageLayout.Stretch;
		this.toolStrip2.Dock = DockStyle.None;
		this.toolStrip2.Font = new Font(Strings.ToolStrip2FontName, 8.25f);
		this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStrip2.Items.AddRange(new ToolStripItem[]
		{
			this.toolStripButton4,
			this.toolStripSeparator11,
			this.toolStripButton5,
			this.toolStripSeparator12,
			this.toolStripButton6,
			this.toolStripSeparator13,
			this.toolStripButton7,
			this.toolStripSeparator14,
			this.toolStripButton8,
			this.toolStripSeparator15,
			this.toolStripButton9,
			this.toolStripSeparator16,
			this.toolStripButton10,
			this.toolStripSeparator17,
			this.toolStripButton11,
			this.toolStripSeparator18,
			this.toolStripButton12,
			this.toolStripSeparator19,
			this.toolStripButton13,
			this.toolStripSeparator20,
			this.toolStripButton14,
			this.toolStripSeparator21,
			this.toolStripButton15,
			this.toolStripSeparator22,
			this.toolStripButton16,
			this.toolStripSeparator23,
			this.toolStripButton17,
			this.toolStripSeparator24,
			this.toolStripTextBox2,
			this.toolStripTextBox3,
			this.toolStripSeparator25
		});
		this.toolStrip2.Location = new Point(0, 27);
		this.toolStrip2.Margin = new Padding(0, 5, 0, 0);
		this.toolStrip2.Name = Strings.ToolStrip2Name;
		this.toolStrip2.Size = new Size(1237, 46);
		this.toolStrip2.TabIndex = 2;
		this.toolStrip2.Text = Strings.ToolStrip2Text;
		this.toolStripButton4.ForeColor = Color.Black;
		this.toolStripButton4.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton4ImageKey);
		this.toolStripButton4.ImageAlign = ContentAlignment.MiddleLeft;
		this.toolStripButton4.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton4.ImageTransparentColor = Color.Transparent;
		this.toolStripButton4.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton4.Name = Strings.ToolStripButton4Name;
		this.toolStripButton4.Size = new Size(77, 43);
		this.toolStripButton4.Text = Strings.ToolStripButton4Text;
		this.toolStripButton4.ToolTipText = Strings.ToolStripButton4ToolTipText;
		this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
		this.toolStripSeparator11.Name = Strings.ToolStripSeparator11Name;
		this.toolStripSeparator11.Size = new Size(6, 46);
		this.toolStripButton5.AutoSize = false;
		this.toolStripButton5.Enabled = false;
		this.toolStripButton5.ForeColor = Color.Black;
		this.toolStripButton5.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton5ImageKey);
		this.toolStripButton5.ImageAlign = ContentAlignment.MiddleLeft;
		this.toolStripButton5.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton5.ImageTransparentColor = Color.Magenta;
		this.toolStripButton5.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton5.Name = Strings.ToolStripButton5Name;
		this.toolStripButton5.Size = new Size(70, 35);
		this.toolStripButton5.Text = Strings.ToolStripButton5Text;
		this.toolStripButton5.ToolTipText = Strings.ToolStripButton5ToolTipText;
		this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
		this.toolStripSeparator12.Name = Strings.ToolStripSeparator12Name;
		this.toolStripSeparator12.Size = new Size(6, 46);
		this.toolStripButton6.ForeColor = Color.Black;
		this.toolStripButton6.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton6ImageKey);
		this.toolStripButton6.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton6.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton6.Name = Strings.ToolStripButton6Name;
		this.toolStripButton6.Size = new Size(73, 43);
		this.toolStripButton6.Text = Strings.ToolStripButton6Text;
		this.toolStripButton6.ToolTipText = Strings.ToolStripButton6ToolTipText;
		this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
		this.toolStripSeparator13.Name = Strings.ToolStripSeparator13Name;
		this.toolStripSeparator13.Size = new Size(6, 46);
		this.toolStripButton7.ForeColor = Color.Black;
		this.toolStripButton7.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton7ImageKey);
		this.toolStripButton7.ImageAlign = ContentAlignment.MiddleLeft;
		this.toolStripButton7.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton7.ImageTransparentColor = Color.Magenta;
		this.toolStripButton7.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton7.Name = Strings.ToolStripButton7Name;
		this.toolStripButton7.Size = new Size(60, 43);
		this.toolStripButton7.Text = Strings.ToolStripButton7Text;
		this.toolStripButton7.ToolTipText = Strings.ToolStripButton7ToolTipText;
		this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
		this.toolStripSeparator14.Name = Strings.ToolStripSeparator14Name;
		this.toolStripSeparator14.Size = new Size(6, 46);
		this.toolStripButton8.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton8ImageKey);
		this.toolStripButton8.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton8.ImageTransparentColor = Color.Magenta;
		this.toolStripButton8.Name = Strings.ToolStripButton8Name;
		this.toolStripButton8.Size = new Size(69, 43);
		this.toolStripButton8.Text = Strings.ToolStripButton8Text;
		this.toolStripButton8.ToolTipText = Strings.ToolStripButton8ToolTipText;
		this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
		this.toolStripSeparator15.Name = Strings.ToolStripSeparator15Name;
		this.toolStripSeparator15.Size = new Size(6, 46);
		this.toolStripButton9.ForeColor = Color.Black;
		this.toolStripButton9.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton9ImageKey);
		this.toolStripButton9.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton9.ImageTransparentColor = Color.Magenta;
		this.toolStripButton9.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton9.Name = Strings.ToolStripButton9Name;
		this.toolStripButton9.Size = new Size(59, 43);
		this.toolStripButton9.Text = Strings.ToolStripButton9Text;
		this.toolStripButton9.ToolTipText = Strings.ToolStripButton9ToolTipText;
		this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
		this.toolStripSeparator16.Name = Strings.ToolStripSeparator16Name;
		this.toolStripSeparator16.Size = new Size(6, 46);
		this.toolStripButton10.ForeColor = Color.Black;
		this.toolStripButton10.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton10ImageKey);
		this.toolStripButton10.ImageAlign = ContentAlignment.MiddleLeft;
		this.toolStripButton10.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton10.ImageTransparentColor = Color.Magenta;
		this.toolStripButton10.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton10.Name = Strings.ToolStripButton10Name;
		this.toolStripButton10.Size = new Size(57, 43);
		this.toolStripButton10.Text = Strings.ToolStripButton10Text;
		this.toolStripButton10.ToolTipText = Strings.ToolStripButton10ToolTipText;
		this.toolStripButton10.Click += new EventHandler(this.toolStripButton10_Click);
		this.toolStripSeparator17.Name = Strings.ToolStripSeparator17Name;
		this.toolStripSeparator17.Size = new Size(6, 46);
		this.toolStripButton11.ForeColor = Color.Black;
		this.toolStripButton11.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton11ImageKey);
		this.toolStripButton11.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton11.ImageTransparentColor = Color.Magenta;
		this.toolStripButton11.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton11.Name = Strings.ToolStripButton11Name;
		this.toolStripButton11.Size = new Size(28, 43);
		this.toolStripButton11.ToolTipText = Strings.ToolStripButton11ToolTipText;
		this.toolStripButton11.Click += new EventHandler(this.toolStripButton11_Click);
		this.toolStripSeparator18.Name = Strings.ToolStripSeparator18Name;
		this.toolStripSeparator18.Size = new Size(6, 46);
		this.toolStripButton12.ForeColor = Color.Black;
		this.toolStripButton12.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton12ImageKey);
		this.toolStripButton12.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton12.ImageTransparentColor = Color.Magenta;
		this.toolStripButton12.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton12.Name = Strings.ToolStripButton12Name;
		this.toolStripButton12.Size = new Size(28, 43);
		this.toolStripButton12.ToolTipText = Strings.ToolStripButton12ToolTipText;
		this.toolStripButton12.Click += new EventHandler(this.toolStripButton12_Click);
		this.toolStripSeparator19.Name = Strings.ToolStripSeparator19Name;
		this.toolStripSeparator19.Size = new Size(6, 46);
		this.toolStripButton13.ForeColor = Color.Black;
		this.toolStripButton13.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton13ImageKey);
		this.toolStripButton13.ImageAlign = ContentAlignment.MiddleLeft;
		this.toolStripButton13.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton13.ImageTransparentColor = Color.Magenta;
		this.toolStripButton13.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton13.Name = Strings.ToolStripButton13Name;
		this.toolStripButton13.Size = new Size(139, 43);
		this.toolStripButton13.Text = Strings.ToolStripButton13Text;
		this.toolStripButton13.ToolTipText = Strings.ToolStripButton13ToolTipText;
		this.toolStripButton13.Click += new EventHandler(this.toolStripButton13_Click);
		this.toolStripSeparator20.Name = Strings.ToolStripSeparator20Name;
		this.toolStripSeparator20.Size = new Size(6, 46);
		this.toolStripButton14.ForeColor = Color.Black;
		this.toolStripButton14.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton14ImageKey);
		this.toolStripButton14.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton14.ImageTransparentColor = Color.Magenta;
		this.toolStripButton14.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton14.Name = Strings.ToolStripButton14Name;
		this.toolStripButton14.Size = new Size(140, 43);
		this.toolStripButton14.Text = Strings.ToolStripButton14Text;
		this.toolStripButton14.Click += new EventHandler(this.toolStripButton14_Click);
		this.toolStripSeparator21.Name = Strings.ToolStripSeparator21Name;
		this.toolStripSeparator21.Size = new Size(6, 46);
		this.toolStripButton15.ForeColor = Color.Black;
		this.toolStripButton15.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton15ImageKey);
		this.toolStripButton15.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton15.ImageTransparentColor = Color.Magenta;
		this.toolStripButton15.Margin = new Padding(3, 1, 3, 2);
		this.toolStripButton15.Name = Strings.ToolStripButton15Name;
		this.toolStripButton15.Size = new Size(94, 43);
		this.toolStripButton15.Text = Strings.ToolStripButton15Text;
		this.toolStripButton15.ToolTipText = Strings.ToolStripButton15ToolTipText;
		this.toolStripButton15.Click += new EventHandler(this.toolStripButton15_Click);
		this.toolStripSeparator22.Name = Strings.ToolStripSeparator22Name;
		this.toolStripSeparator22.Size = new Size(6, 46);
		this.toolStripButton16.Font = new Font(Strings.ToolStripButton16FontName, 8.25f);
		this.toolStripButton16.ForeColor = Color.Black;
		this.toolStripButton16.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton16ImageKey);
		this.toolStripButton16.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton16.ImageTransparentColor = Color.Magenta;
		this.toolStripButton16.Name = Strings.ToolStripButton16Name;
		this.toolStripButton16.Size = new Size(84, 43);
		this.toolStripButton16.Text = Strings.ToolStripButton16Text;
		this.toolStripButton16.Click += new EventHandler(this.toolStripMenuItem14_Click);
		this.toolStripSeparator23.Name = Strings.ToolStripSeparator23Name;
		this.toolStripSeparator23.Size = new Size(6, 46);
		this.toolStripButton17.Image = (Image)componentResourceManager.GetObject(Strings.ToolStripButton17ImageKey);
		this.toolStripButton17.ImageScaling = ToolStripItemImageScaling.None;
		this.toolStripButton17.ImageTransparentColor = Color.Magenta;
		this.toolStripButton17.Margin = new Padding(2, 1, 2, 2);
		this.toolStripButton17.Name = Strings.ToolStripButton17Name;
		this.toolStripButton17.Size = new Size(52, 43);
		this.toolStripButton17.Text = Strings.ToolStripButton17Text;
		this.toolStripButton17.Click += new EventHandler(this.toolStripMenuItem6_Click);
		this.toolStripSeparator24.Name = Strings.ToolStripSeparator24Name;
		this.toolStripSeparator24.Size = new Size(6, 46);
		this.toolStripTextBox2.BorderStyle = BorderStyle.FixedSingle;
		this.toolStripTextBox2.Font = new Font(Strings.ToolStripTextBox2FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripTextBox2.ForeColor = Color.DarkGreen;
		this.toolStripTextBox2.Name = Strings.ToolStripTextBox2Name;
		this.toolStripTextBox2.Size = new Size(60, 22);
		this.toolStripTextBox2.Text = Strings.ToolStripTextBox2Text;
		this.toolStripTextBox2.TextBoxTextAlign = HorizontalAlignment.Center;
		this.toolStripTextBox2.ToolTipText = Strings.ToolStripTextBox2ToolTipText;
		this.toolStripTextBox2.Visible = false;
		this.toolStripTextBox2.KeyPress += new KeyPressEventHandler(this.toolStripTextBox2_KeyPress);
		this.toolStripTextBox3.BorderStyle = BorderStyle.FixedSingle;
		this.toolStripTextBox3.Font = new Font(Strings.ToolStripTextBox3FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toolStripTextBox3.ForeColor = Color.Red;
		this.toolStripTextBox3.Name = Strings.ToolStripTextBox3Name;
		this.toolStripTextBox3.Size = new Size(60, 22);
		this.toolStripTextBox3.Text = Strings.ToolStripTextBox3Text;
		this.toolStripTextBox3.TextBoxTextAlign = HorizontalAlignment.Center;
		this.toolStripTextBox3.ToolTipText = Strings.ToolStripTextBox3ToolTipText;
		this.toolStripTextBox3.Visible = false;
		this.toolStripTextBox3.KeyPress += new KeyPressEventHandler(this.toolStripTextBox2_KeyPress);
		this.toolStripSeparator25.Name = Strings.ToolStripSeparator25Name;
		this.toolStripSeparator25.Size = new Size(6, 46);
		base.AutoScaleDimensions = new SizeF(96f, 96f);
		base.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = Color.FromArgb(253, 251, 251);
		base.ClientSize = new Size(1237, 450);
		base.Controls.Add(this.label9);
		base.Controls.Add(this.label5);
		base.Controls.Add(this.label6);
		base.Controls.Add(this.label7);
		base.Controls.Add(this.label8);
		base.Controls.Add(this.label4);
		base.Controls.Add(this.button1);
		base.Controls.Add(this.toolStrip2);
		base.Controls.Add(this.statusStrip1);
		base.Controls.Add(this.menuStrip1);
		base.Controls.Add(this.splitContainer1);
		base.Icon = (Icon)componentResourceManager.GetObject(Strings.FormIconKey);
		base.Name = Strings.FormName;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = Strings.FormText;
		base.FormClosing += new FormClosingEventHandler(this.BrowserForm_FormClosing);
		base.Load += new EventHandler(this.BrowserForm_Load);
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel2.ResumeLayout(false);
		((ISupportInitialize)this.splitContainer1).EndInit();
		this.splitContainer1.ResumeLayout(false);
		this.panel2.ResumeLayout(false);
		this.panel3.ResumeLayout(false);
		this.panel3.PerformLayout();
		((ISupportInitialize)this.pictureBox1).EndInit();
		this.toolStripContainer1.ContentPanel.ResumeLayout(false);
		this.toolStripContainer1.ContentPanel.PerformLayout();
		this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
		this.toolStripContainer1.TopToolStripPanel.PerformLayout();
		this.toolStripContainer1.ResumeLayout(false);
		this.toolStripContainer1.PerformLayout();
		this.toolStrip1.ResumeLayout(false);
		this.toolStrip1.PerformLayout();
		this.statusStrip1.ResumeLayout(false);
		this.statusStrip1.PerformLayout();
		this.menuStrip1.ResumeLayout(false);
		this.menuStrip1.PerformLayout();
		this.toolStrip2.ResumeLayout(false);
		this.toolStrip2.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
