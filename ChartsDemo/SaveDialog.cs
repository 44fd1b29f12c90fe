/*
 * Collects a file name and an output image size for saving the chart. The caller fills outputWidth
 * and outputHeight, and Load copies them into the two boxes when the dialog opens. Browse fills
 * the name box from a file picker. OK copies the name and both sizes back into the public fields
 * and closes with OK. Cancel closes with Cancel and leaves the fields untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChartsDemo
{
	/// <summary>
	/// Asks for the file to save the chart to and the size of the image.
	/// </summary>
	public class SaveDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_file;
		private System.Windows.Forms.Button button_browse;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDown_width;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDown_height;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		// Form1 sets the size before ShowDialog and reads all three after DialogResult.OK.
		public string fileName;
		public int outputWidth;
		public int outputHeight;

		public SaveDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_file = new System.Windows.Forms.TextBox();
			this.button_browse = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDown_width = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDown_height = new System.Windows.Forms.NumericUpDown();
			this.button_ok = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_height)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "File name:";
			// 
			// textBox_file
			// 
			this.textBox_file.Location = new System.Drawing.Point(72, 8);
			this.textBox_file.Name = "textBox_file";
			this.textBox_file.Size = new System.Drawing.Size(208, 20);
			this.textBox_file.TabIndex = 1;
			this.textBox_file.Text = "";
			// 
			// button_browse
			// 
			this.button_browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_browse.Location = new System.Drawing.Point(288, 8);
			this.button_browse.Name = "button_browse";
			this.button_browse.TabIndex = 2;
			this.button_browse.Text = "Browse...";
			this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Width:";
			// 
			// numericUpDown_width
			// 
			this.numericUpDown_width.Location = new System.Drawing.Point(72, 40);
			this.numericUpDown_width.Maximum = new System.Decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDown_width.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_width.Name = "numericUpDown_width";
			this.numericUpDown_width.Size = new System.Drawing.Size(72, 20);
			this.numericUpDown_width.TabIndex = 4;
			this.numericUpDown_width.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(160, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Height:";
			// 
			// numericUpDown_height
			// 
			this.numericUpDown_height.Location = new System.Drawing.Point(208, 40);
			this.numericUpDown_height.Maximum = new System.Decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDown_height.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_height.Name = "numericUpDown_height";
			this.numericUpDown_height.Size = new System.Drawing.Size(72, 20);
			this.numericUpDown_height.TabIndex = 6;
			this.numericUpDown_height.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			// 
			// button_ok
			// 
			this.button_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ok.Location = new System.Drawing.Point(208, 80);
			this.button_ok.Name = "button_ok";
			this.button_ok.TabIndex = 7;
			this.button_ok.Text = "OK";
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_cancel.Location = new System.Drawing.Point(288, 80);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.TabIndex = 8;
			this.button_cancel.Text = "Cancel";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Windows Bitmap|*.bmp|JPEG|*.jpg|PNG|*.png|TIFF|*.tif";
			this.saveFileDialog1.Title = "Select File To Save";
			// 
			// SaveDialog
			// 
			this.AcceptButton = this.button_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button_cancel;
			this.ClientSize = new System.Drawing.Size(376, 112);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_ok);
			this.Controls.Add(this.numericUpDown_height);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDown_width);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button_browse);
			this.Controls.Add(this.textBox_file);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save to file";
			this.Load += new System.EventHandler(this.SaveDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_height)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void SaveDialog_Load(object sender, System.EventArgs e)
		{
			// Form1 sets the size after the constructor, so the boxes take it when the dialog opens.
			numericUpDown_width.Value = outputWidth;
			// Both boxes accept only 1 to 10000, so NumericUpDown.Value throws
			// ArgumentOutOfRangeException for any size outside that range, including a field left
			// at 0.
			numericUpDown_height.Value = outputHeight;
		}

		private void button_browse_Click(object sender, System.EventArgs e)
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
				textBox_file.Text = saveFileDialog1.FileName;
		}

		private void button_ok_Click(object sender, System.EventArgs e)
		{
			// An empty name keeps the dialog open, since SaveToFile cannot save to it.
			if(textBox_file.Text.Length == 0)
				return;
			fileName = textBox_file.Text;
			outputWidth = Convert.ToInt32(numericUpDown_width.Value);
			outputHeight = Convert.ToInt32(numericUpDown_height.Value);
			// Setting DialogResult closes the modal dialog. button_ok has no DialogResult of its
			// own, which is what lets the empty-name return above keep the dialog open.
			this.DialogResult = DialogResult.OK;
		}
	}
}
