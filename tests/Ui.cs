using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono is driven from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChartsDemo.Tests
{
	static class Ui
	{
		public static Form1 Open()
		{
			Form1 form = new Form1();
			form.Show();
			Pump(100);
			return form;
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		public static void Pump(int milliseconds)
		{
			DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
			while(DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// Runs answer on the dialog of type T that open() brings up, from inside its modal loop.
		public static T Answer<T>(Action open, Action<T> answer) where T : Form
		{
			T dialog = null;
			ExceptionDispatchInfo error = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach(Form f in Application.OpenForms)
				{
					if(!(f is T) || !f.Visible)
						continue;
					timer.Stop();
					dialog = (T)f;
					try { answer(dialog); }
					catch(Exception e) { error = ExceptionDispatchInfo.Capture(e); }
					if(dialog.Visible)
						dialog.Close();
					return;
				}
			};
			timer.Start();
			open();
			timer.Dispose();
			if(error != null)
				error.Throw();
			Assert.NotNull(dialog);
			return dialog;
		}

		public static Bitmap Render(DorleTix.DorleTix chart, int width, int height)
		{
			string path = Path.GetTempFileName();
			chart.SaveToFile(path, ImageFormat.Png, width, height);
			using(Bitmap saved = new Bitmap(path))
			{
				Bitmap copy = new Bitmap(saved);
				File.Delete(path);
				return copy;
			}
		}

		// The rows of column x that hold exactly the given colour, top to bottom.
		public static List<int> Rows(Bitmap image, int x, Color color)
		{
			List<int> rows = new List<int>();
			for(int y = 0; y < image.Height; y++)
				if(image.GetPixel(x, y).ToArgb() == color.ToArgb())
					rows.Add(y);
			return rows;
		}

		// The colour of each run of the given colours in column x, bottom to top.
		public static List<int> Runs(Bitmap image, int x, params Color[] colors)
		{
			List<int> runs = new List<int>();
			int previous = 0;
			for(int y = image.Height - 1; y >= 0; y--)
			{
				int argb = image.GetPixel(x, y).ToArgb();
				if(argb != previous && Array.Exists(colors, c => c.ToArgb() == argb))
					runs.Add(argb);
				previous = argb;
			}
			return runs;
		}
	}
}
