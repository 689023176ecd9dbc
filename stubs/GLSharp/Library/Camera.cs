// Stand-in for the GLSharp library (no registry serves it): camera and light, written from the
// program's calls and drawn through OpenTK.
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace GLSharp.Library
{
	public enum ProjectionMode
	{
		Symmetric,
	}

	public class Camera
	{
		/// <summary>The eye, x y z.</summary>
		public float[] position;
		private Vector3d center;
		private Vector3d up;

		public ProjectionMode ProjectionMode;
		public double fovy = 60.0;
		public double aspect = 1.0;
		public double zNear = 0.1;
		public double zFar = 1000.0;

		public Camera(float eyeX, float eyeY, float eyeZ, float centerX, float centerY, float centerZ,
			float upX, float upY, float upZ)
		{
			position = new float[] { eyeX, eyeY, eyeZ };
			center = new Vector3d(centerX, centerY, centerZ);
			up = new Vector3d(upX, upY, upZ);
		}

		private Vector3d Eye
		{
			get { return new Vector3d(position[0], position[1], position[2]); }
		}

		public void SetAspect(Size size)
		{
			aspect = (double)size.Width / size.Height;
		}

		/// <summary>A symmetric perspective, multiplied into the current matrix.</summary>
		public void ApplyProjection()
		{
			Matrix4d m = Matrix4d.CreatePerspectiveFieldOfView(MathHelper.DegreesToRadians(fovy), aspect, zNear, zFar);
			GL.MultMatrix(ref m);
		}

		/// <summary>Looks from the eye to the centre, multiplied into the current matrix.</summary>
		public void ApplyView()
		{
			Matrix4d m = Matrix4d.LookAt(Eye, center, up);
			GL.MultMatrix(ref m);
		}

		/// <summary>
		/// Turns the eye and the up vector about the centre, around the camera's horizontal axis;
		/// a positive angle lowers the eye toward the side the up vector points away from.
		/// </summary>
		public void RotateV(float degrees)
		{
			Vector3d axis = Vector3d.Normalize(Vector3d.Cross(center - Eye, up));
			Matrix4d turn = Matrix4d.CreateFromAxisAngle(axis, MathHelper.DegreesToRadians(degrees));
			Vector3d eye = center + Vector3d.TransformVector(Eye - center, turn);
			up = Vector3d.TransformVector(up, turn);
			position = new float[] { (float)eye.X, (float)eye.Y, (float)eye.Z };
		}
	}

	public enum LightType
	{
		Point,
	}

	public class Light
	{
		private readonly LightName name;
		private readonly float[] pos;
		public float[] direction;
		public float[] Ambient = { 0f, 0f, 0f, 1f };
		public float[] Diffuse = { 1f, 1f, 1f, 1f };
		public float[] Specular = { 1f, 1f, 1f, 1f };

		public Light(LightName name, LightType type, float px, float py, float pz, float dx, float dy, float dz)
		{
			this.name = name;
			pos = new float[] { px, py, pz, 1f };
			direction = new float[] { dx, dy, dz };
		}

		/// <summary>Enables the light and sets its position, spot direction and colours.</summary>
		public void ON()
		{
			GL.Enable((EnableCap)name);
			GL.Light(name, LightParameter.Position, pos);
			GL.Light(name, LightParameter.SpotDirection, direction);
			GL.Light(name, LightParameter.Ambient, Ambient);
			GL.Light(name, LightParameter.Diffuse, Diffuse);
			GL.Light(name, LightParameter.Specular, Specular);
		}
	}
}
