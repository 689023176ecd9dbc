// Stand-in for the GLSharp library (no registry serves it): frame timing and errors, written
// from the program's calls.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace GLSharp.Library.Common
{
	public enum FpstAccuracy
	{
		High,
	}

	/// <summary>Calls for Fps frames a second on the UI thread once started.</summary>
	public class FpsController
	{
		private readonly Stopwatch watch = new Stopwatch();
		private Timer timer;
		internal Action Frame;

		public float Fps { get; set; } = 60.0f;

		public FpstAccuracy Accuracy { get; set; }

		/// <summary>Milliseconds since StartAsync.</summary>
		public double CurrentFrameTime
		{
			get { return watch.Elapsed.TotalMilliseconds; }
		}

		public void StartAsync()
		{
			if (timer == null)
			{
				timer = new Timer();
				timer.Tick += (sender, e) => { if (Frame != null) Frame(); };
			}
			timer.Interval = Math.Max(1, (int)(1000 / Fps));
			watch.Restart();
			timer.Start();
		}

		internal void Stop()
		{
			if (timer != null) timer.Dispose();
			timer = null;
			watch.Stop();
		}
	}

	/// <summary>Kept by the program, never drawn with.</summary>
	public class EmptyRenderingParams
	{
	}

	public class GLException : Exception
	{
		public GLException(ErrorCode errorCode) : base("OpenGL error: " + errorCode)
		{
		}
	}
}
