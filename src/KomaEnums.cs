/*
 * Declares two enums with explicit integer values: a public four-member MoveSpeed numbered 0 to 3,
 * and an internal sixteen-member KomaKind numbered 0 to 15.
 */
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
namespace GLSharp_template
{
    public enum MoveSpeed
    {
        Lunatic = 0,
        High = 1,
        Middle = 2,
        Low = 3
    }
    internal enum KomaKind
    {
        Ou = 0,
        Gyoku = 1,
        Hisha = 2,
        Ryu = 3,
        Kaku = 4,
        Uma = 5,
        Kin = 6,
        Gin = 7,
        NGin = 8,
        Kei = 9,
        NKei = 10,
        Kyo = 11,
        NKyo = 12,
        Fu = 13,
        To = 14,
        Dummy = 15
    }
}
