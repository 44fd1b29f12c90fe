/*
 * Tests of Form1's controls. Each test opens the form through Ui.Open and changes a radio button,
 * check box or button as a user would. It then checks the chart property that control sets, or the
 * pixels the chart draws. Chart finds the designer's chart control by name anywhere in the form's
 * control tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorleTix;
using Xunit;

namespace ChartsDemo.Tests
{
	public class Form1Tests
	{
		static DorleTix.DorleTix Chart(Form form)
		{
			return Ui.Find<DorleTix.DorleTix>(form, "dorleTix1");
		}

		[Fact]
		public void StartShowsTheDesignersChart()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				Assert.True(chart.Visible);
				Assert.Equal(ChartType.HorizontalChart, chart.Type);
				// The designer supplies six values, one more than a fresh control's five.
				Assert.Equal(new int[] {10, 20, 30, 40, 50, 45}, chart.Values);
				Assert.Equal(6, chart.NumberOfChannels);
				Assert.Equal("January", chart.ChannelCaptions[0]);
				Assert.Equal("%", chart.ValuesUnits);
				Assert.True(chart.ShowValues);
				Assert.True(chart.DropsShadow);
				Assert.Equal(ChartFill.ColorsArrayGradient, chart.Fill);
				Assert.NotNull(chart.BackgroundImage);
			}
		}

		[Fact]
		public void StartAnimatesAndStopHalts()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				Button start = Ui.Find<Button>(form, "button_start");
				Button stop = Ui.Find<Button>(form, "button_stop");
				// Start adds a seventh channel, disables itself and enables Stop.
				start.PerformClick();
				Assert.False(start.Enabled);
				Assert.True(stop.Enabled);
				Assert.Equal(7, chart.NumberOfChannels);
				// Half a second of pumped messages lets the animation run. Every value must land
				// in 8 to 98, and the set must differ from the start values padded with a zero.
				Ui.Pump(500);
				Assert.Equal(7, chart.Values.Length);
				Assert.All(chart.Values, v => Assert.InRange(v, 8, 98));
				Assert.NotEqual(new int[] {10, 20, 30, 40, 50, 45, 0}, chart.Values);

				stop.PerformClick();
				// Clone fixes a snapshot, and 300 more milliseconds after Stop must leave the
				// values equal to it.
				int[] stopped = (int[])chart.Values.Clone();
				Ui.Pump(300);
				Assert.Equal(stopped, chart.Values);
				Assert.True(start.Enabled);
				Assert.False(stop.Enabled);
			}
		}

		[Fact]
		public void TypeButtonsSetAndDrawEachType()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				Ui.Find<RadioButton>(form, "type_radioButton1").Checked = true;
				Assert.Equal(ChartType.VerticalChart, chart.Type);
				// Rendering each type only checks that painting completes without throwing.
				Ui.Render(chart, chart.Width, chart.Height).Dispose();
				Ui.Find<RadioButton>(form, "type_radioButton3").Checked = true;
				Assert.Equal(ChartType.PieChart, chart.Type);
				Ui.Render(chart, chart.Width, chart.Height).Dispose();
				Ui.Find<RadioButton>(form, "type_radioButton2").Checked = true;
				Assert.Equal(ChartType.HorizontalChart, chart.Type);

				// With every value zero the bars and slices are empty, and painting goes on.
				chart.Values = new int[chart.Values.Length];
				// Every ChartType, not just the three the buttons offer, is painted with the
				// all-zero values.
				foreach(ChartType type in Enum.GetValues(typeof(ChartType)))
				{
					chart.Type = type;
					Ui.Render(chart, chart.Width, chart.Height).Dispose();
				}
			}
		}

		[Fact]
		public void SpacingMakesTheBarsThinner()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				// Solid fill paints each bar entirely in MainColor, so counting that colour's rows
				// in one column measures a bar's thickness.
				Ui.Find<RadioButton>(form, "fill_radioButton1").Checked = true;
				int[] thickness = new int[4];
				for(int i = 0; i < 4; i++)
				{
					// Buttons 1 to 4 end at Large spacing, and each step must give strictly fewer
					// rows than the one before.
					Ui.Find<RadioButton>(form, "spacing_radioButton" + (i + 1)).Checked = true;
					using(Bitmap image = Ui.Render(chart, chart.Width, chart.Height))
						thickness[i] = Ui.Rows(image, chart.LeftMargin + 3, chart.MainColor).Count;
				}
				Assert.Equal(ChartSpace.Large, chart.Spacing);
				Assert.True(thickness[0] > thickness[1] && thickness[1] > thickness[2] && thickness[2] > thickness[3],
					string.Join(",", thickness));
			}
		}

		[Fact]
		public void FillButtonsSetTheFillAndGradientDirectionAndOutline()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				CheckBox direction = Ui.Find<CheckBox>(form, "fill_checkBox1");
				// The direction box is enabled only for the two gradient fills, Gradient and
				// ColorsArrayGradient.
				Ui.Find<RadioButton>(form, "fill_radioButton1").Checked = true;
				Assert.Equal(ChartFill.Solid, chart.Fill);
				Assert.False(direction.Enabled);
				Ui.Find<RadioButton>(form, "fill_radioButton2").Checked = true;
				Assert.Equal(ChartFill.Gradient, chart.Fill);
				Assert.True(direction.Enabled);
				// Unchecked gives Perpendicular, and checked gives Parallel.
				direction.Checked = false;
				Assert.Equal(GradientDirection.Perpendicular, chart.FillGradientDirection);
				direction.Checked = true;
				Assert.Equal(GradientDirection.Parallel, chart.FillGradientDirection);
				Ui.Find<RadioButton>(form, "fill_radioButton3").Checked = true;
				Assert.Equal(ChartFill.ColorsArray, chart.Fill);
				Assert.False(direction.Enabled);
				Ui.Find<RadioButton>(form, "fill_radioButton4").Checked = true;
				Assert.Equal(ChartFill.ColorsArrayGradient, chart.Fill);
				Assert.True(direction.Enabled);

				// fill_checkBox2 maps straight onto Outline.
				Ui.Find<CheckBox>(form, "fill_checkBox2").Checked = false;
				Assert.False(chart.Outline);
				Ui.Find<CheckBox>(form, "fill_checkBox2").Checked = true;
				Assert.True(chart.Outline);
			}
		}

		[Fact]
		public void BackgroundImageBoxRemovesAndRestoresTheSameImage()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				// The image is held before unchecking, so the restored image can be compared by
				// reference and must be the same object.
				Image image = chart.BackgroundImage;
				CheckBox box = Ui.Find<CheckBox>(form, "background_checkBox");
				box.Checked = false;
				Assert.Null(chart.BackgroundImage);
				box.Checked = true;
				Assert.Same(image, chart.BackgroundImage);
			}
		}

		[Fact]
		public void CaptionBoxesSetCaptionsValuesAndPlacement()
		{
			using(Form1 form = Ui.Open())
			{
				DorleTix.DorleTix chart = Chart(form);
				// other_checkBox1 drives ShowCaptions and other_checkBox2 drives ShowValues.
				// other_checkBox3 chooses Inside when checked and Outside when not.
				Ui.Find<CheckBox>(form, "other_checkBox1").Checked = false;
				Assert.False(chart.ShowCaptions);
				Ui.Find<CheckBox>(form, "other_checkBox2").Checked = false;
				Assert.False(chart.ShowValues);
				Ui.Find<CheckBox>(form, "other_checkBox3").Checked = true;
				Assert.Equal(DisplayCaptions.Inside, chart.DisplayCaptionsType);
				Ui.Find<CheckBox>(form, "other_checkBox3").Checked = false;
				Assert.Equal(DisplayCaptions.Outside, chart.DisplayCaptionsType);
			}
		}

		[Fact]
		public void ShadowsBoxSwitchesShadows()
		{
			using(Form1 form = Ui.Open())
			{
				Ui.Find<CheckBox>(form, "shadow_checkBox").Checked = false;
				Assert.False(Chart(form).DropsShadow);
			}
		}

		[Fact]
		public void GroupDemoSetsGroupSize()
		{
			using(Form1 form = Ui.Open())
			{
				CheckBox box = Ui.Find<CheckBox>(form, "group_checkBox");
				// Checking sets GroupSize to 3, and unchecking sets it back to 1.
				box.Checked = true;
				Assert.Equal(3, Chart(form).GroupSize);
				box.Checked = false;
				Assert.Equal(1, Chart(form).GroupSize);
			}
		}

		[Fact]
		public void CloseClosesTheWindow()
		{
			// There is no using block here, because the close button itself must leave the form
			// disposed.
			Form1 form = Ui.Open();
			Ui.Find<Button>(form, "button_close").PerformClick();
			Assert.True(form.IsDisposed);
		}
	}
}
