// Stand-in for the GLSharp library (no registry serves it): a quadric's settings, kept by the
// program and never drawn with.
namespace GLSharp.Library.Primitives.TransformPrimitives
{
	public enum QuadricDrawStyle
	{
		Fill,
	}

	public enum QuadricNormal
	{
		Smooth,
	}

	public class QuadricObject
	{
		public QuadricDrawStyle DrawStyle { get; set; }
		public QuadricNormal Normal { get; set; }
		public bool GenTextureCoord { get; set; }
	}
}
