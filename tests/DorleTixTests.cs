/*
 * Tests of the chart control alone, without Form1: GroupSize limits, growing the channel arrays,
 * alternating and wrapping fills, and the MainColor guard.
 */
using System;
using System.Drawing;
using DorleTix;
using Xunit;

namespace ChartsDemo.Tests
{
	public class DorleTixTests
	{
		[Fact]
		public void GroupSizeRefusesZeroAndChannelCountAndKeepsTheOldValue()
		{
			using(DorleTix.DorleTix chart = new DorleTix.DorleTix())
			{
				chart.GroupSize = 2;
				// Both zero and a group as large as the channel count throw a plain Exception, the
				// exact type Assert.Throws requires, and the value set before stays.
				Assert.Throws<Exception>(() => chart.GroupSize = 0);
				Assert.Throws<Exception>(() => chart.GroupSize = chart.NumberOfChannels);
				Assert.Equal(2, chart.GroupSize);
			}
		}

		[Fact]
		public void GrowingNumberOfChannelsKeepsValuesAndAddsZeros()
		{
			using(DorleTix.DorleTix chart = new DorleTix.DorleTix())
			{
				// A fresh control holds five values, 10 to 50. Growing to seven keeps them and
				// pads with zeros.
				chart.NumberOfChannels = 7;
				Assert.Equal(new int[] {10, 20, 30, 40, 50, 0, 0}, chart.Values);

				// More values than captions.
				chart.ChannelCaptions = new string[] {"First"};
				// Growing still works when ChannelCaptions holds fewer entries than the new count.
				chart.NumberOfChannels = 8;
				Assert.Equal(new int[] {10, 20, 30, 40, 50, 0, 0, 0}, chart.Values);
			}
		}

		[Fact]
		public void DifferentColorsAlternateAndColorsArrayWraps()
		{
			using(DorleTix.DorleTix chart = new DorleTix.DorleTix())
			{
				// With shadows, outlines and captions off, the column just right of LeftMargin
				// crosses only bar fills, and these read bottom to top as five runs.
				chart.DropsShadow = false;
				chart.Outline = false;
				chart.ShowCaptions = false;
				chart.Fill = ChartFill.DifferentColors;
				int main = chart.MainColor.ToArgb(), secondary = chart.SecondaryColor.ToArgb();
				using(Bitmap image = Ui.Render(chart, chart.Width, chart.Height))
					Assert.Equal(new int[] {main, secondary, main, secondary, main},
						Ui.Runs(image, chart.LeftMargin + 3, chart.MainColor, chart.SecondaryColor));

				// With two colours for five bars, the array wraps: red, yellow, red, yellow, red.
				chart.Fill = ChartFill.ColorsArray;
				chart.Colors = new Color[] {Color.Red, Color.Yellow};
				int red = Color.Red.ToArgb(), yellow = Color.Yellow.ToArgb();
				using(Bitmap image = Ui.Render(chart, chart.Width, chart.Height))
					Assert.Equal(new int[] {red, yellow, red, yellow, red},
						Ui.Runs(image, chart.LeftMargin + 3, Color.Red, Color.Yellow));
			}
		}

		[Fact]
		public void MainColorEqualToBackColorIsIgnored()
		{
			using(DorleTix.DorleTix chart = new DorleTix.DorleTix())
			{
				Color before = chart.MainColor;
				// Assigning the back colour raises no error and leaves the previous colour in
				// place.
				chart.MainColor = chart.BackColor;
				Assert.Equal(before, chart.MainColor);
			}
		}
	}
}
