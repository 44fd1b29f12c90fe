/*
 * xUnit tests that drive the save and About dialogs through Form1's buttons. Ui.Answer works each
 * modal dialog from inside its loop, and saved files are read back to check their format and pixel
 * size.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ChartsDemo.Tests
{
	public class DialogTests
	{
		// Clicks "Save to file" and fills the dialog as a user would, then reads the file back.
		static Image SaveThroughDialog(Form1 form, string name, int width, int height)
		{
			// The GUID prefix keeps runs apart, and name ends in the extension under test.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + name);
			Ui.Answer<SaveDialog>(Ui.Find<Button>(form, "button_save").PerformClick, dialog =>
			{
				Button ok = Ui.Find<Button>(dialog, "button_ok");
				// This first click comes while the file box is still empty, so the dialog must
				// stay open with no result.
				ok.PerformClick();
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				Ui.Find<TextBox>(dialog, "textBox_file").Text = path;
				Ui.Find<NumericUpDown>(dialog, "numericUpDown_width").Value = width;
				Ui.Find<NumericUpDown>(dialog, "numericUpDown_height").Value = height;
				ok.PerformClick();
			});
			Assert.True(File.Exists(path));
			using(Image saved = Image.FromFile(path))
			{
				// Image.FromFile keeps the file locked, so a copy is returned and the file
				// deleted. The file's RawFormat goes in Tag because the copy reports a format of
				// its own.
				Bitmap copy = new Bitmap(saved);
				copy.Tag = saved.RawFormat;
				File.Delete(path);
				return copy;
			}
		}

		[Fact]
		public void SaveWritesTheChosenFormatAndSize()
		{
			using(Form1 form = Ui.Open())
			{
				int chartHeight = Ui.Find<DorleTix.DorleTix>(form, "dorleTix1").Height;
				Ui.Answer<SaveDialog>(Ui.Find<Button>(form, "button_save").PerformClick, dialog =>
				{
					// Before anything is changed, the height box shows the chart control's height.
					Assert.Equal(chartHeight, Convert.ToInt32(Ui.Find<NumericUpDown>(dialog, "numericUpDown_height").Value));
					Ui.Find<Button>(dialog, "button_cancel").PerformClick();
				});
				using(Image png = SaveThroughDialog(form, "chart.PNG", 300, 200))
				{
					Assert.Equal(ImageFormat.Png.Guid, ((ImageFormat)png.Tag).Guid);
					Assert.Equal(new Size(300, 200), png.Size);
				}
				// The uppercase .PNG above still gave PNG, and an unknown extension falls back to
				// BMP.
				using(Image other = SaveThroughDialog(form, "chart.xyz", 100, 80))
					Assert.Equal(ImageFormat.Bmp.Guid, ((ImageFormat)other.Tag).Guid);
			}
		}

		[Fact]
		public void VerticalChartSavedLargerKeepsItsTallestBarInside()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Ui.Find<DorleTix.DorleTix>(form, "dorleTix1");
				Ui.Find<RadioButton>(form, "type_radioButton1").Checked = true;
				Ui.Find<RadioButton>(form, "fill_radioButton1").Checked = true;
				// Six bars over 700 pixels: the tallest (50) is the fifth, from x = 514.
				using(Bitmap image = Ui.Render(chart, 800, 600))
				{
					// Column 560 lies inside the fifth bar. Its top near row 48 and its bottom
					// near row 552 show the bar scaled to the 800 by 600 canvas rather than
					// clipped.
					var rows = Ui.Rows(image, 560, chart.MainColor);
					Assert.InRange(rows[0], 48, 55);
					Assert.InRange(rows[rows.Count - 1], 545, 552);
				}
			}
		}

		[Fact]
		public void AboutOpensAndOkClosesIt()
		{
			using(Form1 form = Ui.Open())
			{
				AboutDialog about = Ui.Answer<AboutDialog>(Ui.Find<Button>(form, "button_about").PerformClick,
					dialog => Ui.Find<Button>(dialog, "button_ok").PerformClick());
				Assert.Equal(DialogResult.OK, about.DialogResult);
				// OK's DialogResult hides the dialog, so Answer finds it already closed and does
				// not close it again.
				Assert.False(about.Visible);
			}
		}
	}
}
