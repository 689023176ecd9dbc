// Stand-in for the GLSharp library (no registry serves it): an OpenGL control made with OpenTK,
// written from the program's calls. Only the members the program uses are here.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace GLSharp
{
	public enum PfdPixelType
	{
		TYPE_RGBA,
	}

	public enum PFAAccelerationType
	{
		ACCELERATED,
	}

	/// <summary>The buffers the control's context asks for.</summary>
	public class PixelFormatDescriptor
	{
		public byte AccumBits { get; set; }
		public byte AlphaBits { get; set; }
		public byte AuxBuffers { get; set; }
		public byte ColorBits { get; set; } = 32;
		public byte DepthBits { get; set; } = 24;
		public bool DoubleBuffer { get; set; } = true;
		public PfdPixelType PixelType { get; set; }
		public byte StencilBits { get; set; }
	}

	public class PixelFormatAttributes
	{
		public PFAAccelerationType Acceleration { get; set; }
		public int SampleBuffers { get; set; }
		public int Samples { get; set; }
	}

	/// <summary>An OpenGL context on the control's own X11 window.</summary>
	public class RenderingContext : IDisposable
	{
		private readonly IWindowInfo window;
		private readonly GraphicsContext context;

		internal RenderingContext(Control control, GraphicsMode mode)
		{
			// Mono's WinForms keeps its X display in XplatUIX11; the window is the control's handle.
			Type xplat = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms", true);
			BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
			IntPtr display = (IntPtr)xplat.GetField("DisplayHandle", flags).GetValue(null);
			IntPtr root = (IntPtr)xplat.GetField("RootWindow", flags).GetValue(null);
			int screen = (int)xplat.GetField("ScreenNo", flags).GetValue(null);
			window = Utilities.CreateX11WindowInfo(display, screen, control.Handle, root, IntPtr.Zero);
			context = new GraphicsContext(mode, window);
			context.MakeCurrent(window);
			context.LoadAll();
		}

		/// <summary>There is no device context on X11.</summary>
		public IntPtr HDC
		{
			get { return IntPtr.Zero; }
		}

		public int SwapInterval
		{
			get { return context.SwapInterval; }
			set { context.SwapInterval = value; }
		}

		public void MakeCurrent()
		{
			context.MakeCurrent(window);
		}

		internal void SwapBuffers()
		{
			context.SwapBuffers();
		}

		internal void Update()
		{
			context.Update(window);
		}

		public void Dispose()
		{
			context.Dispose();
		}
	}

	/// <summary>
	/// Control that shows a Scene: the scene's frame controller calls for each frame, and the
	/// control hands on its size changes and mouse events.
	/// </summary>
	public class GLSControl : UserControl
	{
		private Scene scene;

		static GLSControl()
		{
			Toolkit.Init(new ToolkitOptions { Backend = PlatformBackend.PreferX11 });
		}

		public GLSControl()
		{
			// OpenGL paints the whole client area, so no background is painted.
			SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public PixelFormatDescriptor PixelFormat { get; } = new PixelFormatDescriptor();

		public PixelFormatAttributes PixelFormatAttribute { get; } = new PixelFormatAttributes();

		public RenderingContext Context { get; private set; }

		public Scene RenderingScene
		{
			get { return scene; }
			set
			{
				if (scene != null)
				{
					scene.OnPreRemovedFromRenderingControl(EventArgs.Empty);
					scene.Detach();
				}
				scene = null;
				if (value == null) return;
				if (Context == null) CreateHandle();
				scene = value;
				value.RenderingControl = this;
				value.Context = Context;
				value.OnSetToRenderingControl(EventArgs.Empty);
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			GraphicsMode mode = new GraphicsMode(new ColorFormat(PixelFormat.ColorBits), PixelFormat.DepthBits,
				PixelFormat.StencilBits, PixelFormatAttribute.Samples, new ColorFormat(PixelFormat.AccumBits),
				PixelFormat.DoubleBuffer ? 2 : 1, false);
			Context = new RenderingContext(this, mode);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (Context == null) return;
			Context.Update();
			if (scene != null)
			{
				Context.MakeCurrent();
				scene.OnClientSizeChanged();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (scene != null) scene.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (scene != null) scene.OnMouseMove(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RenderingScene = null;
				if (Context != null) Context.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
