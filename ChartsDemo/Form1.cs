/*
 * Shows one DorleTix chart control beside panels of radio buttons and check boxes, and each
 * control's CheckedChanged handler copies its state into one chart property. Start and Stop switch
 * a timer on and off, and each tick rewrites the chart's values as a moving sine wave. The wave's
 * position is kept in a field that carries over between ticks. Save asks a SaveDialog for a file
 * name and output size, chooses an image format from the extension, and has the chart write itself
 * to that file. Unchecking the background option stores the removed image in a field so that
 * checking the option again can put it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChartsDemo
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The timer is created inside the components container and is given no Interval here, so
		/// it ticks at the Timer class default rate.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton type_radioButton1;
		private System.Windows.Forms.RadioButton type_radioButton2;
		private System.Windows.Forms.RadioButton type_radioButton3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton spacing_radioButton1;
		private System.Windows.Forms.RadioButton spacing_radioButton2;
		private System.Windows.Forms.RadioButton spacing_radioButton3;
		private System.Windows.Forms.RadioButton spacing_radioButton4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton fill_radioButton1;
		private System.Windows.Forms.RadioButton fill_radioButton2;
		private System.Windows.Forms.RadioButton fill_radioButton3;
		private System.Windows.Forms.RadioButton fill_radioButton4;
		private System.Windows.Forms.CheckBox fill_checkBox1;
		private System.Windows.Forms.CheckBox fill_checkBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox other_checkBox1;
		private System.Windows.Forms.CheckBox other_checkBox2;
		private System.Windows.Forms.CheckBox other_checkBox3;
		private System.Windows.Forms.CheckBox shadow_checkBox;
		private System.Windows.Forms.CheckBox background_checkBox;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button button_start;
		private System.Windows.Forms.Button button_stop;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.Button button_about;
		private System.Windows.Forms.Button button_close;
		/// <summary>
		/// This is the single chart control that every handler and the timer read or write.
		/// </summary>
		private DorleTix.DorleTix dorleTix1;
		private System.Windows.Forms.CheckBox group_checkBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The phase is never reset, not even by Stop or Start, so a restarted animation continues
		/// from the point where the previous run stopped.
		/// </summary>
		private double phase = 0;
		/// <summary>
		/// The image stays null until the background box is first unchecked. That uncheck stores
		/// the designer image here.
		/// </summary>
		private Image backImage = null;

		public Form1()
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
			// The components container holds the timer, so disposing it also disposes the timer.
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
		/// Each toggle's initial Checked value is set before its handler is attached, so no handler
		/// runs while the form is built. The chart's designer properties already match those
		/// initial choices: horizontal type, small spacing, colour-array gradient, parallel
		/// direction, outline, captions outside, values, shadow and a group size of 1.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.button_start = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.type_radioButton3 = new System.Windows.Forms.RadioButton();
			this.type_radioButton2 = new System.Windows.Forms.RadioButton();
			this.type_radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.spacing_radioButton4 = new System.Windows.Forms.RadioButton();
			this.spacing_radioButton3 = new System.Windows.Forms.RadioButton();
			this.spacing_radioButton2 = new System.Windows.Forms.RadioButton();
			this.spacing_radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.background_checkBox = new System.Windows.Forms.CheckBox();
			this.fill_checkBox1 = new System.Windows.Forms.CheckBox();
			this.fill_radioButton3 = new System.Windows.Forms.RadioButton();
			this.fill_radioButton2 = new System.Windows.Forms.RadioButton();
			this.fill_radioButton1 = new System.Windows.Forms.RadioButton();
			this.fill_radioButton4 = new System.Windows.Forms.RadioButton();
			this.fill_checkBox2 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.group_checkBox = new System.Windows.Forms.CheckBox();
			this.shadow_checkBox = new System.Windows.Forms.CheckBox();
			this.other_checkBox1 = new System.Windows.Forms.CheckBox();
			this.other_checkBox2 = new System.Windows.Forms.CheckBox();
			this.other_checkBox3 = new System.Windows.Forms.CheckBox();
			this.button_stop = new System.Windows.Forms.Button();
			this.button_save = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.button_about = new System.Windows.Forms.Button();
			this.button_close = new System.Windows.Forms.Button();
			this.dorleTix1 = new DorleTix.DorleTix();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_start
			// 
			this.button_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_start.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.button_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_start.Location = new System.Drawing.Point(464, 384);
			this.button_start.Name = "button_start";
			this.button_start.TabIndex = 1;
			this.button_start.Text = "Start";
			this.button_start.Click += new System.EventHandler(this.button_start_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.type_radioButton3);
			this.groupBox1.Controls.Add(this.type_radioButton2);
			this.groupBox1.Controls.Add(this.type_radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(656, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 96);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Type";
			// 
			// type_radioButton3
			// 
			this.type_radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.type_radioButton3.Location = new System.Drawing.Point(8, 64);
			this.type_radioButton3.Name = "type_radioButton3";
			this.type_radioButton3.TabIndex = 2;
			this.type_radioButton3.Text = "Pie Chart";
			this.type_radioButton3.CheckedChanged += new System.EventHandler(this.type_radioButton3_CheckedChanged);
			// 
			// type_radioButton2
			// 
			this.type_radioButton2.Checked = true;
			this.type_radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.type_radioButton2.Location = new System.Drawing.Point(8, 40);
			this.type_radioButton2.Name = "type_radioButton2";
			this.type_radioButton2.TabIndex = 1;
			this.type_radioButton2.TabStop = true;
			this.type_radioButton2.Text = "Horizontal bar";
			this.type_radioButton2.CheckedChanged += new System.EventHandler(this.type_radioButton2_CheckedChanged);
			// 
			// type_radioButton1
			// 
			this.type_radioButton1.Cursor = System.Windows.Forms.Cursors.Default;
			this.type_radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.type_radioButton1.Location = new System.Drawing.Point(8, 16);
			this.type_radioButton1.Name = "type_radioButton1";
			this.type_radioButton1.TabIndex = 0;
			this.type_radioButton1.Text = "Vertical bar";
			this.type_radioButton1.CheckedChanged += new System.EventHandler(this.type_radioButton1_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.spacing_radioButton4);
			this.groupBox2.Controls.Add(this.spacing_radioButton3);
			this.groupBox2.Controls.Add(this.spacing_radioButton2);
			this.groupBox2.Controls.Add(this.spacing_radioButton1);
			this.groupBox2.Location = new System.Drawing.Point(656, 112);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(120, 128);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Spacing";
			// 
			// spacing_radioButton4
			// 
			this.spacing_radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.spacing_radioButton4.Location = new System.Drawing.Point(8, 96);
			this.spacing_radioButton4.Name = "spacing_radioButton4";
			this.spacing_radioButton4.TabIndex = 3;
			this.spacing_radioButton4.Text = "Large";
			this.spacing_radioButton4.CheckedChanged += new System.EventHandler(this.spacing_radioButton4_CheckedChanged);
			// 
			// spacing_radioButton3
			// 
			this.spacing_radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.spacing_radioButton3.Location = new System.Drawing.Point(8, 72);
			this.spacing_radioButton3.Name = "spacing_radioButton3";
			this.spacing_radioButton3.TabIndex = 2;
			this.spacing_radioButton3.Text = "Medium";
			this.spacing_radioButton3.CheckedChanged += new System.EventHandler(this.spacing_radioButton3_CheckedChanged);
			// 
			// spacing_radioButton2
			// 
			this.spacing_radioButton2.Checked = true;
			this.spacing_radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.spacing_radioButton2.Location = new System.Drawing.Point(8, 48);
			this.spacing_radioButton2.Name = "spacing_radioButton2";
			this.spacing_radioButton2.TabIndex = 1;
			this.spacing_radioButton2.TabStop = true;
			this.spacing_radioButton2.Text = "Small";
			this.spacing_radioButton2.CheckedChanged += new System.EventHandler(this.spacing_radioButton2_CheckedChanged);
			// 
			// spacing_radioButton1
			// 
			this.spacing_radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.spacing_radioButton1.Location = new System.Drawing.Point(8, 24);
			this.spacing_radioButton1.Name = "spacing_radioButton1";
			this.spacing_radioButton1.TabIndex = 0;
			this.spacing_radioButton1.Text = "No Space";
			this.spacing_radioButton1.CheckedChanged += new System.EventHandler(this.spacing_radioButton1_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.background_checkBox);
			this.groupBox3.Controls.Add(this.fill_checkBox1);
			this.groupBox3.Controls.Add(this.fill_radioButton3);
			this.groupBox3.Controls.Add(this.fill_radioButton2);
			this.groupBox3.Controls.Add(this.fill_radioButton1);
			this.groupBox3.Controls.Add(this.fill_radioButton4);
			this.groupBox3.Controls.Add(this.fill_checkBox2);
			this.groupBox3.Location = new System.Drawing.Point(528, 16);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(120, 224);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Fill && lines";
			// 
			// background_checkBox
			// 
			this.background_checkBox.Checked = true;
			this.background_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.background_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.background_checkBox.Location = new System.Drawing.Point(8, 184);
			this.background_checkBox.Name = "background_checkBox";
			this.background_checkBox.Size = new System.Drawing.Size(104, 32);
			this.background_checkBox.TabIndex = 4;
			this.background_checkBox.Text = "Background Image";
			this.background_checkBox.CheckedChanged += new System.EventHandler(this.background_checkBox_CheckedChanged);
			// 
			// fill_checkBox1
			// 
			this.fill_checkBox1.Checked = true;
			this.fill_checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fill_checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.fill_checkBox1.Location = new System.Drawing.Point(8, 120);
			this.fill_checkBox1.Name = "fill_checkBox1";
			this.fill_checkBox1.Size = new System.Drawing.Size(104, 32);
			this.fill_checkBox1.TabIndex = 3;
			this.fill_checkBox1.Text = "Gradient direction";
			this.fill_checkBox1.CheckedChanged += new System.EventHandler(this.fill_checkBox1_CheckedChanged);
			// 
			// fill_radioButton3
			// 
			this.fill_radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fill_radioButton3.Location = new System.Drawing.Point(8, 64);
			this.fill_radioButton3.Name = "fill_radioButton3";
			this.fill_radioButton3.TabIndex = 2;
			this.fill_radioButton3.Text = "Color array";
			this.fill_radioButton3.CheckedChanged += new System.EventHandler(this.fill_radioButton3_CheckedChanged);
			// 
			// fill_radioButton2
			// 
			this.fill_radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fill_radioButton2.Location = new System.Drawing.Point(8, 40);
			this.fill_radioButton2.Name = "fill_radioButton2";
			this.fill_radioButton2.TabIndex = 1;
			this.fill_radioButton2.Text = "Gradient";
			this.fill_radioButton2.CheckedChanged += new System.EventHandler(this.fill_radioButton2_CheckedChanged);
			// 
			// fill_radioButton1
			// 
			this.fill_radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fill_radioButton1.Location = new System.Drawing.Point(8, 16);
			this.fill_radioButton1.Name = "fill_radioButton1";
			this.fill_radioButton1.TabIndex = 0;
			this.fill_radioButton1.Text = "Solid";
			this.fill_radioButton1.CheckedChanged += new System.EventHandler(this.fill_radioButton1_CheckedChanged);
			// 
			// fill_radioButton4
			// 
			this.fill_radioButton4.Checked = true;
			this.fill_radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fill_radioButton4.Location = new System.Drawing.Point(8, 88);
			this.fill_radioButton4.Name = "fill_radioButton4";
			this.fill_radioButton4.Size = new System.Drawing.Size(104, 32);
			this.fill_radioButton4.TabIndex = 2;
			this.fill_radioButton4.TabStop = true;
			this.fill_radioButton4.Text = "Color array Gradient";
			this.fill_radioButton4.CheckedChanged += new System.EventHandler(this.fill_radioButton4_CheckedChanged);
			// 
			// fill_checkBox2
			// 
			this.fill_checkBox2.Checked = true;
			this.fill_checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fill_checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.fill_checkBox2.Location = new System.Drawing.Point(8, 152);
			this.fill_checkBox2.Name = "fill_checkBox2";
			this.fill_checkBox2.Size = new System.Drawing.Size(104, 32);
			this.fill_checkBox2.TabIndex = 3;
			this.fill_checkBox2.Text = "Outline";
			this.fill_checkBox2.CheckedChanged += new System.EventHandler(this.fill_checkBox2_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.group_checkBox);
			this.groupBox4.Controls.Add(this.shadow_checkBox);
			this.groupBox4.Controls.Add(this.other_checkBox1);
			this.groupBox4.Controls.Add(this.other_checkBox2);
			this.groupBox4.Controls.Add(this.other_checkBox3);
			this.groupBox4.Location = new System.Drawing.Point(528, 248);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(248, 128);
			this.groupBox4.TabIndex = 6;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Other";
			// 
			// group_checkBox
			// 
			this.group_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.group_checkBox.Location = new System.Drawing.Point(8, 96);
			this.group_checkBox.Name = "group_checkBox";
			this.group_checkBox.Size = new System.Drawing.Size(216, 24);
			this.group_checkBox.TabIndex = 2;
			this.group_checkBox.Text = "Group Demo (Group Size = 3)";
			this.group_checkBox.CheckedChanged += new System.EventHandler(this.group_checkBox_CheckedChanged);
			// 
			// shadow_checkBox
			// 
			this.shadow_checkBox.Checked = true;
			this.shadow_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.shadow_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.shadow_checkBox.Location = new System.Drawing.Point(128, 64);
			this.shadow_checkBox.Name = "shadow_checkBox";
			this.shadow_checkBox.Size = new System.Drawing.Size(104, 32);
			this.shadow_checkBox.TabIndex = 1;
			this.shadow_checkBox.Text = "Show Shadows";
			this.shadow_checkBox.CheckedChanged += new System.EventHandler(this.shadow_checkBox_CheckedChanged);
			// 
			// other_checkBox1
			// 
			this.other_checkBox1.Checked = true;
			this.other_checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.other_checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.other_checkBox1.Location = new System.Drawing.Point(8, 24);
			this.other_checkBox1.Name = "other_checkBox1";
			this.other_checkBox1.TabIndex = 0;
			this.other_checkBox1.Text = "Show Captions";
			this.other_checkBox1.CheckedChanged += new System.EventHandler(this.other_checkBox1_CheckedChanged);
			// 
			// other_checkBox2
			// 
			this.other_checkBox2.Checked = true;
			this.other_checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.other_checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.other_checkBox2.Location = new System.Drawing.Point(8, 64);
			this.other_checkBox2.Name = "other_checkBox2";
			this.other_checkBox2.TabIndex = 0;
			this.other_checkBox2.Text = "Show Values";
			this.other_checkBox2.CheckedChanged += new System.EventHandler(this.other_checkBox2_CheckedChanged);
			// 
			// other_checkBox3
			// 
			this.other_checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.other_checkBox3.Location = new System.Drawing.Point(128, 24);
			this.other_checkBox3.Name = "other_checkBox3";
			this.other_checkBox3.Size = new System.Drawing.Size(104, 32);
			this.other_checkBox3.TabIndex = 0;
			this.other_checkBox3.Text = "Show Inside/Outside";
			this.other_checkBox3.CheckedChanged += new System.EventHandler(this.other_checkBox3_CheckedChanged);
			// 
			// button_stop
			// 
			this.button_stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_stop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.button_stop.Enabled = false;
			this.button_stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_stop.Location = new System.Drawing.Point(544, 384);
			this.button_stop.Name = "button_stop";
			this.button_stop.TabIndex = 7;
			this.button_stop.Text = "Stop";
			this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
			// 
			// button_save
			// 
			this.button_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_save.Location = new System.Drawing.Point(624, 384);
			this.button_save.Name = "button_save";
			this.button_save.TabIndex = 8;
			this.button_save.Text = "Save to file";
			this.button_save.Click += new System.EventHandler(this.button_save_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Windows Bitmap|*.bmp|JPEG|*.jpg|PNG|*.png|TIFF|*.tif";
			this.saveFileDialog1.Title = "Select File To Save";
			// 
			// button_about
			// 
			this.button_about.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_about.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.button_about.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_about.Location = new System.Drawing.Point(8, 384);
			this.button_about.Name = "button_about";
			this.button_about.TabIndex = 9;
			this.button_about.Text = "About";
			this.button_about.Click += new System.EventHandler(this.button_about_Click);
			// 
			// button_close
			// 
			this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_close.Location = new System.Drawing.Point(704, 384);
			this.button_close.Name = "button_close";
			this.button_close.TabIndex = 10;
			this.button_close.Text = "Close";
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// dorleTix1
			// 
			this.dorleTix1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dorleTix1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(166)), ((System.Byte)(202)), ((System.Byte)(240)));
			this.dorleTix1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dorleTix1.BackgroundImage")));
			this.dorleTix1.CaptionsAlignment = System.Drawing.StringAlignment.Center;
			this.dorleTix1.ChannelCaptions = new string[] {
																"January",
																"February",
																"March",
																"April",
																"May",
																"June",
																"July",
																"August",
																"September",
																"October",
																"November",
																"December"};
			this.dorleTix1.Colors = new System.Drawing.Color[] {
																	 System.Drawing.Color.RoyalBlue,
																	 System.Drawing.Color.PaleGreen,
																	 System.Drawing.Color.DeepPink,
																	 System.Drawing.Color.Yellow,
																	 System.Drawing.Color.DeepSkyBlue};
			this.dorleTix1.DisplayCaptionsType = DorleTix.DisplayCaptions.Outside;
			this.dorleTix1.DropsShadow = true;
			this.dorleTix1.Fill = DorleTix.ChartFill.ColorsArrayGradient;
			this.dorleTix1.FillGradientDirection = DorleTix.GradientDirection.Parallel;
			this.dorleTix1.GroupSize = 1;
			this.dorleTix1.LeftMargin = 50;
			this.dorleTix1.Location = new System.Drawing.Point(8, 8);
			this.dorleTix1.MainColor = System.Drawing.Color.Azure;
			this.dorleTix1.Name = "dorleTix1";
			this.dorleTix1.NumberOfChannels = 6;
			this.dorleTix1.Outline = true;
			this.dorleTix1.SecondaryColor = System.Drawing.Color.RoyalBlue;
			this.dorleTix1.ShadowColor = System.Drawing.Color.Black;
			this.dorleTix1.ShadowDistance = 2;
			this.dorleTix1.ShadowOpacity = 50;
			this.dorleTix1.ShowCaptions = true;
			this.dorleTix1.ShowValues = true;
			this.dorleTix1.Size = new System.Drawing.Size(512, 368);
			this.dorleTix1.Spacing = DorleTix.ChartSpace.Small;
			this.dorleTix1.TabIndex = 11;
			this.dorleTix1.TopMargin = 50;
			this.dorleTix1.Type = DorleTix.ChartType.HorizontalChart;
			this.dorleTix1.Values = new int[] {
													10,
													20,
													30,
													40,
													50,
													45};
			this.dorleTix1.ValuesUnits = "%";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 413);
			this.Controls.Add(this.dorleTix1);
			this.Controls.Add(this.button_close);
			this.Controls.Add(this.button_about);
			this.Controls.Add(this.button_save);
			this.Controls.Add(this.button_stop);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_start);
			this.MinimumSize = new System.Drawing.Size(792, 440);
			this.Name = "Form1";
			this.Text = "ADSS Charts DEMO";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Run blocks until the form closes, and the program ends when it returns.
			Application.Run(new Form1());
		}

		private void button_start_Click(object sender, System.EventArgs e)
		{
			// Start and Stop are toggled as a pair, so only one of them is enabled at a time.
			button_start.Enabled = false;
			button_stop.Enabled = true;
			
			// The channel count is set before the timer starts, so every tick works on the
			// 7-channel chart rather than the 6 channels set up in the designer.
			dorleTix1.NumberOfChannels = 7;

			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The loop runs over Values.Length, not NumberOfChannels, so it animates however many
			// values the chart holds at each tick.
			for(int i = 0;i<dorleTix1.Values.Length;i++)
			{
				// Each value lies in 8..98, since |sin| is in 0..1. The i/Length*PI offset spreads
				// the values over half a sine period, and phase grows by 0.005 per value, so a
				// tick with 7 values advances it by 0.035. Example: with phase 0, i = 0 gives 8
				// and i = 1 of 7 gives 8 + 90*sin(PI/7), about 47.
				dorleTix1.Values[i] = Convert.ToInt32(8 + 90*Math.Abs(Math.Sin(phase + (double)i/dorleTix1.Values.Length*Math.PI)));
				// The phase grows inside the loop instead of once per tick. So within one tick,
				// value i sees the phase raised by a further 0.005 times i. For example, value 3
				// uses the tick's starting phase plus 0.015.
				phase+=0.005;
			}
		}

		/// <summary>
		/// CheckedChanged fires both for the button being checked and the one being unchecked. The
		/// Checked test makes only the newly selected option apply its setting, and each handler
		/// below follows the same pattern.
		/// </summary>
		private void type_radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(type_radioButton1.Checked)
				dorleTix1.Type = DorleTix.ChartType.VerticalChart;
		}

		private void type_radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(type_radioButton2.Checked)
				dorleTix1.Type = DorleTix.ChartType.HorizontalChart;
		}

		private void type_radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(type_radioButton3.Checked)
				dorleTix1.Type = DorleTix.ChartType.PieChart;
		}

		private void spacing_radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton1.Checked)
				dorleTix1.Spacing = DorleTix.ChartSpace.NoSpace;
		}

		private void spacing_radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton2.Checked)
				dorleTix1.Spacing = DorleTix.ChartSpace.Small;
		}

		private void spacing_radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton3.Checked)
				dorleTix1.Spacing = DorleTix.ChartSpace.Medium;
		}

		private void spacing_radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton4.Checked)
				dorleTix1.Spacing = DorleTix.ChartSpace.Large;
		}

		/// <summary>
		/// Disabling the gradient-direction box leaves its Checked state and the chart's
		/// FillGradientDirection unchanged. Reselecting a gradient fill therefore brings back the
		/// direction last chosen.
		/// </summary>
		private void fill_radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton1.Checked)
			{
				dorleTix1.Fill = DorleTix.ChartFill.Solid;
				// The gradient-direction box is enabled only for the two gradient fills, because
				// the other fills have no direction to choose.
				fill_checkBox1.Enabled = false;
			}
		}

		private void fill_radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton2.Checked)
			{
				dorleTix1.Fill = DorleTix.ChartFill.Gradient;
				fill_checkBox1.Enabled = true;
			}
		}

		private void fill_radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton3.Checked)
			{
				dorleTix1.Fill = DorleTix.ChartFill.ColorsArray;
				fill_checkBox1.Enabled = false;
			}
		}

		private void fill_radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton4.Checked)
			{
				dorleTix1.Fill = DorleTix.ChartFill.ColorsArrayGradient;
				fill_checkBox1.Enabled = true;
			}
		}

		private void fill_checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// When checked the gradient runs along the bars (Parallel), and when cleared it runs
			// across them (Perpendicular), matching the designer default of a checked box with a
			// Parallel gradient.
			if(fill_checkBox1.Checked)
				dorleTix1.FillGradientDirection = DorleTix.GradientDirection.Parallel;
			else
				dorleTix1.FillGradientDirection = DorleTix.GradientDirection.Perpendicular;
		}

		private void fill_checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			dorleTix1.Outline = fill_checkBox2.Checked;
		}

		private void other_checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			dorleTix1.ShowCaptions = other_checkBox1.Checked;
		}

		private void other_checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			dorleTix1.ShowValues = other_checkBox2.Checked;
		}

		private void other_checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			// When checked, captions are drawn inside, and when cleared they are drawn outside,
			// which is the designer default.
			if(other_checkBox3.Checked)
				dorleTix1.DisplayCaptionsType = DorleTix.DisplayCaptions.Inside;
			else
				dorleTix1.DisplayCaptionsType = DorleTix.DisplayCaptions.Outside;
		}

		private void shadow_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			dorleTix1.DropsShadow = shadow_checkBox.Checked;
		}

		private void button_stop_Click(object sender, System.EventArgs e)
		{
			// Stopping the timer leaves the values where the last tick put them.
			timer1.Enabled = false;
			// After Stop, Start can run again. It sets NumberOfChannels to 7 once more and
			// restarts the timer with the kept phase.
			button_start.Enabled = true;
			button_stop.Enabled = false;
		}

		private void background_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(background_checkBox.Checked)
				dorleTix1.BackgroundImage = backImage;
			else
			{
				// The current image must be kept before it is cleared. Otherwise re-checking the
				// box would restore null and lose the image. Before the first uncheck, backImage
				// is still null.
				backImage = dorleTix1.BackgroundImage;
				dorleTix1.BackgroundImage = null;
			}

			// The chart is repainted explicitly so the image change shows at once.
			dorleTix1.Invalidate();
		}

		private void button_save_Click(object sender, System.EventArgs e)
		{
			// The caller reads outputWidth, outputHeight and fileName from the dialog only after
			// it returns OK. On cancel these values are ignored.
			SaveDialog dlg = new SaveDialog();
			// The output size defaults to the chart's on-screen size, and the user may change it
			// in the dialog.
			dlg.outputWidth = dorleTix1.Width;
			dlg.outputHeight = dorleTix1.Height;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				System.Drawing.Imaging.ImageFormat format = null;
				// The extension is lowercased so that names such as "chart.PNG" still match the
				// cases below.
				string ext = System.IO.Path.GetExtension(dlg.fileName).ToLower();

				switch(ext)
				{
					case ".bmp":
						format = System.Drawing.Imaging.ImageFormat.Bmp;
						break;
					case ".jpg":
						format = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;
					case ".tif":
						format = System.Drawing.Imaging.ImageFormat.Tiff;
						break;
					case ".png":
						format = System.Drawing.Imaging.ImageFormat.Png;
						break;
					// Any other or missing extension is saved as a bitmap, whatever name the user
					// gave.
					default:
						format = System.Drawing.Imaging.ImageFormat.Bmp;
						break;
				}

				// The width and height passed here are the ones from the dialog, which may differ
				// from the chart's on-screen size.
				dorleTix1.SaveToFile(dlg.fileName,format,dlg.outputWidth,dlg.outputHeight);
			}
			// A form shown with ShowDialog is not disposed when it closes, so the dialog is
			// disposed here. This runs after both the OK and the cancel paths.
			dlg.Dispose();
		}

		private void button_about_Click(object sender, System.EventArgs e)
		{
			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog();
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends Application.Run in Main, which ends the program.
			this.Close();
		}

		private void group_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the box uses a group size of 3, as its caption states. Clearing it restores
			// the designer value of 1.
			if(group_checkBox.Checked)
				dorleTix1.GroupSize = 3;
			else
				dorleTix1.GroupSize = 1;
		}
	}
}
