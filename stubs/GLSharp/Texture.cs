// Stand-in for the GLSharp library (no registry serves it): textures through OpenTK, and the
// text and material types the program keeps but never draws with, written from its calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;

namespace GLSharp
{
	public abstract class Texture
	{
		protected int id;

		public void Bind()
		{
			GL.BindTexture(TextureTarget.Texture2D, id);
		}
	}

	/// <summary>Uploads a bitmap as a GL texture; the current context must be the one it draws in.</summary>
	public class Texture2D : Texture
	{
		/// <summary>The program passes false for mipmap and makes no mipmaps.</summary>
		public Texture2D(Bitmap bitmap, string name, bool mipmap)
		{
			id = GL.GenTexture();
			Bind();
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
				ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
				OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
			bitmap.UnlockBits(data);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
		}
	}

	public enum AntiAliasFormat
	{
		HighQuality,
	}

	public class BitmapGlyphDictionary
	{
		public BitmapGlyphDictionary(IntPtr hdc)
		{
		}
	}

	public class BitmapGlyphFont
	{
		public BitmapGlyphFont(Font font, AntiAliasFormat format, Color color)
		{
		}
	}

	public class Material
	{
		public Material(string name, Color color, float shininess)
		{
		}
	}
}
