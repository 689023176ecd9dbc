// Stand-in for the GLSharp library (no registry serves it): the scene that a GLSControl shows,
// written from the program's calls.
using System;
using System.Windows.Forms;
using GLSharp.Library.Common;

namespace GLSharp
{
	public abstract class Scene
	{
		private FpsController frameController;
		private bool rendering;

		/// <summary>Frames come from the controller set last; the one it replaces stops.</summary>
		public FpsController FrameController
		{
			get { return frameController; }
			set
			{
				if (frameController != null) frameController.Stop();
				frameController = value;
				if (value != null) value.Frame = RenderFrame;
			}
		}

		public RenderingContext Context { get; internal set; }

		public Control RenderingControl { get; internal set; }

		protected internal virtual void OnSetToRenderingControl(EventArgs e) { }

		protected internal virtual void OnPreRemovedFromRenderingControl(EventArgs e) { }

		protected internal abstract void RenderScene();

		public virtual void OnClientSizeChanged() { }

		public virtual void OnMouseDown(MouseEventArgs e) { }

		public virtual void OnMouseMove(MouseEventArgs e) { }

		/// <summary>
		/// One frame. A frame does not start while the one before still runs, as when it shows a
		/// modal message box and the message loop turns under it.
		/// </summary>
		internal void RenderFrame()
		{
			if (rendering || RenderingControl == null) return;
			rendering = true;
			try
			{
				Context.MakeCurrent();
				RenderScene();
				if (RenderingControl != null) Context.SwapBuffers();
			}
			finally
			{
				rendering = false;
			}
		}

		internal void Detach()
		{
			if (frameController != null) frameController.Stop();
			RenderingControl = null;
		}
	}
}
