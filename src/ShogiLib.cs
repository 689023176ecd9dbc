    /*
     * Draws a shogi board and its pieces with legacy OpenGL immediate-mode calls. The constructor
     * turns embedded PNG resources into textures, one per piece face plus a blank one. Grid and
     * Komadai draw flat line work around the origin, scaled by the grid size given at
     * construction. Koma draws one textured pentagonal piece as a prism, using gnquad and gntri
     * for its side walls. Every method issues GL calls directly, so each must run on a thread
     * whose GL context is current.
     */
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Reflection;
    using OpenTK.Graphics.OpenGL;
    namespace GLSharp_template
    {
        /// <summary>
        /// Holds the cell size and the textures that Koma picks from by piece kind.
        /// </summary>
        class ShogiLib
        {
            /// <summary>
            /// Edge length of one board cell in world units; every shape here is sized from it.
            /// </summary>
            private double GridSize;

            /// <summary>
            /// Reused as scratch while loading, so after construction it refers only to the last
            /// bitmap loaded.
            /// </summary>
            private System.Drawing.Bitmap bmp;
            /// <summary>
            /// Used as the back face of pieces that have no promoted side (Ou, Gyoku, Kin).
            /// </summary>
            private GLSharp.Texture2D TexBlank;
            private GLSharp.Texture2D TexOu;
            private GLSharp.Texture2D TexGyoku;
            private GLSharp.Texture2D TexHisha;
            private GLSharp.Texture2D TexRyu;
            private GLSharp.Texture2D TexKaku;
            private GLSharp.Texture2D TexUma;
            private GLSharp.Texture2D TexKin;
            private GLSharp.Texture2D TexGin;
            private GLSharp.Texture2D TexNGin;
            private GLSharp.Texture2D TexKei;
            private GLSharp.Texture2D TexNKei;
            private GLSharp.Texture2D TexKyo;
            private GLSharp.Texture2D TexNKyo;
            private GLSharp.Texture2D TexFu;
            private GLSharp.Texture2D TexTo;

            /// <summary>
            /// Loads sixteen embedded images in turn, each into its own texture; resource names
            /// must match the embedded names exactly, including the capitalised Fu.png and To.png.
            /// </summary>
            public ShogiLib(int InputGridSize)
            {
                GridSize = InputGridSize;
                Assembly assembly = Assembly.GetExecutingAssembly();

                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.blank.png"));
                TexBlank = new GLSharp.Texture2D(bmp, "Blank", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.oushou.png"));
                TexOu = new GLSharp.Texture2D(bmp, "Ou", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.gyoku.png"));
                TexGyoku = new GLSharp.Texture2D(bmp, "Gyoku", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.hisha.png"));
                TexHisha = new GLSharp.Texture2D(bmp, "Hisha", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.ryu.png"));
                TexRyu = new GLSharp.Texture2D(bmp, "Ryu", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.kaku.png"));
                TexKaku = new GLSharp.Texture2D(bmp, "Kaku", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.uma.png"));
                TexUma = new GLSharp.Texture2D(bmp, "Uma", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.kin.png"));
                TexKin = new GLSharp.Texture2D(bmp, "Kin", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.gin.png"));
                TexGin = new GLSharp.Texture2D(bmp, "Gin", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.ngin.png"));
                TexNGin = new GLSharp.Texture2D(bmp, "NGin", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.kei.png"));
                TexKei = new GLSharp.Texture2D(bmp, "Kei", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.nkei.png"));
                TexNKei = new GLSharp.Texture2D(bmp, "NKei", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.kyo.png"));
                TexKyo = new GLSharp.Texture2D(bmp, "Kyo", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.nkyo.png"));
                TexNKyo = new GLSharp.Texture2D(bmp, "NKyo", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.Fu.png"));
                TexFu = new GLSharp.Texture2D(bmp, "Fu", false);
                bmp = new Bitmap(assembly.GetManifestResourceStream("GLSharp_template.To.png"));
                TexTo = new GLSharp.Texture2D(bmp, "To", false);
            }

            /// <summary>
            /// Draws a 9 by 9 cell board centred on the origin: ten vertical and ten horizontal
            /// lines. With GridSize 10, i = 0 puts a line at x = 45 and i = 9 one at x = -45.
            /// </summary>
            public void Grid()
            {
                for (int i = 0; i < 10; ++i)
                {
                    // Each pass opens its own Lines batch holding one vertical and one horizontal
                    // segment.
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(GridSize * 4.5 - GridSize * i, GridSize * 4.5, 0);
                    GL.Vertex3(GridSize * 4.5 - GridSize * i, -GridSize * 4.5, 0);
                    GL.Vertex3(GridSize * 4.5, GridSize * 4.5 - GridSize * i, 0);
                    GL.Vertex3(-GridSize * 4.5, GridSize * 4.5 - GridSize * i, 0);
                    GL.End();
                }
            }

            /// <summary>
            /// Outlines two piece-stand rectangles, each 4.5 cells wide and 5 cells tall, set 1.5
            /// units (not scaled by GridSize) outside the board edge. With GridSize 10, the right
            /// stand spans x 46.5 to 91.5 and y 0 to -50.
            /// </summary>
            public void Komadai()
            {
                // One Lines batch: each consecutive vertex pair is a segment, eight segments in
                // all.
                GL.Begin(BeginMode.Lines);
                GL.Vertex3(GridSize * 4.5 + 1.5, -GridSize * 0.0, 0.0);
                GL.Vertex3(GridSize * 4.5 + 1.5, -GridSize * 5.0, 0.0);
                GL.Vertex3(GridSize * 9.0 + 1.5, -GridSize * 0.0, 0.0);
                GL.Vertex3(GridSize * 9.0 + 1.5, -GridSize * 5.0, 0.0);

                GL.Vertex3(GridSize * 4.5 + 1.5, -GridSize * 0.0, 0.0);
                GL.Vertex3(GridSize * 9.0 + 1.5, -GridSize * 0.0, 0.0);
                GL.Vertex3(GridSize * 4.5 + 1.5, -GridSize * 5.0, 0.0);
                GL.Vertex3(GridSize * 9.0 + 1.5, -GridSize * 5.0, 0.0);

                // Mirror of the first rectangle through the origin: left of the board and above
                // the centre line.
                GL.Vertex3(-GridSize * 4.5 - 1.5, GridSize * 0.0, 0.0);
                GL.Vertex3(-GridSize * 4.5 - 1.5, GridSize * 5.0, 0.0);
                GL.Vertex3(-GridSize * 9.0 - 1.5, GridSize * 0.0, 0.0);
                GL.Vertex3(-GridSize * 9.0 - 1.5, GridSize * 5.0, 0.0);

                GL.Vertex3(-GridSize * 4.5 - 1.5, GridSize * 0.0, 0.0);
                GL.Vertex3(-GridSize * 9.0 - 1.5, GridSize * 0.0, 0.0);
                GL.Vertex3(-GridSize * 4.5 - 1.5, GridSize * 5.0, 0.0);
                GL.Vertex3(-GridSize * 9.0 - 1.5, GridSize * 5.0, 0.0);

                GL.End();
            }

            /// <summary>
            /// Draws one triangle with a flat normal taken as the cross product of (v2 - v1) and
            /// (v3 - v2). For (0,0,0), (1,0,0), (1,1,0) that is (1,0,0) x (0,1,0) = (0,0,1), so
            /// counterclockwise vertices face the viewer.
            /// </summary>
            public void gntri(double x1, double y1, double z1,
                double x2, double y2, double z2,
                double x3, double y3, double z3)
            {
                double nx = (y2 - y1) * (z3 - z2) - (z2 - z1) * (y3 - y2);
                double ny = (z2 - z1) * (x3 - x2) - (x2 - x1) * (z3 - z2);
                double nz = (x2 - x1) * (y3 - y2) - (y2 - y1) * (x3 - x2);
                double l = Math.Sqrt(nx * nx + ny * ny + nz * nz);
                // A degenerate triangle gives length zero; the zero normal is then sent
                // unnormalised instead of dividing by zero.
                if (l != 0)
                {
                    nx = nx / l;
                    ny = ny / l;
                    nz = nz / l;
                }
                GL.Begin(BeginMode.Polygon);
                GL.Normal3(nx, ny, nz);
                GL.Vertex3(x1, y1, z1); GL.Vertex3(x2, y2, z2); GL.Vertex3(x3, y3, z3);
                GL.End();
            }

            /// <summary>
            /// Draws the vertical wall between points (x0,y0) and (x2,y2), spanning heights z0 to
            /// z2, as two triangles sharing the diagonal from (x2,y2,z0) to (x0,y0,z2). Both
            /// triangles wind the same way, so they get the same normal.
            /// </summary>
            public void gnquad(
                double x0, double y0, double z0,
                double x2, double y2, double z2)
            {
                gntri(x0, y0, z0,
                    x2, y2, z0,
                    x0, y0, z2);
                gntri(x0, y0, z2,
                    x2, y2, z0,
                    x2, y2, z2);
            }

            /// <summary>
            /// Draws one piece as a pentagonal prism of thickness hi. TexA goes on the +z face and
            /// TexB on the -z face; sente false turns the piece 180 degrees about z, and yangle
            /// then tilts it about y.
            /// </summary>
            public void Koma(double xp, double yp, double zp, double hi, double yangle, double XYScale, double ZScale, KomaKind kind, bool sente)
            {
                double Px, Py, Qx, Qy, Rx, Ry, Sx, Sy, Tx, Ty;
                // With GridSize 10 the outline is apex P(0, 4.5), shoulders Q(-3, 3) and T(3, 3),
                // and base corners R(-3.5, -4.5) and S(3.5, -4.5).
                double ShoulderX = GridSize / 2.0 * 0.6;
                double BaseX = GridSize / 2.0 * 0.7;
                double ShoulderY = GridSize / 2.0 * 0.6;
                double BaseY = GridSize / 2.0 * 0.9;

                Px = 0;
                Py = GridSize / 2.0 * 0.9;
                Qx = -ShoulderX;
                Qy = ShoulderY;
                Rx = -BaseX;
                Ry = -BaseY;
                Sx = BaseX;
                Sy = -BaseY;
                Tx = ShoulderX;
                Ty = ShoulderY;
                GLSharp.Texture TexA;
                GLSharp.Texture TexB;

                // TexA is the kind's own face and TexB its other side: the promoted face for an
                // unpromoted kind, the unpromoted face for a promoted one, and blank where there
                // is none. Unlisted values draw like To.
                switch (kind)
                {
                    case KomaKind.Ou:
                        TexA = TexOu;
                        TexB = TexBlank;
                        break;
                    case KomaKind.Gyoku:
                        TexA = TexGyoku;
                        TexB = TexBlank;
                        break;
                    case KomaKind.Hisha:
                        TexA = TexHisha;
                        TexB = TexRyu;
                        break;
                    case KomaKind.Ryu:
                        TexA = TexRyu;
                        TexB = TexHisha;
                        break;
                    case KomaKind.Kaku:
                        TexA = TexKaku;
                        TexB = TexUma;
                        break;
                    case KomaKind.Uma:
                        TexA = TexUma;
                        TexB = TexKaku;
                        break;
                    case KomaKind.Kin:
                        TexA = TexKin;
                        TexB = TexBlank;
                        break;
                    case KomaKind.Gin:
                        TexA = TexGin;
                        TexB = TexNGin;
                        break;
                    case KomaKind.NGin:
                        TexA = TexNGin;
                        TexB = TexGin;
                        break;
                    case KomaKind.Kei:
                        TexA = TexKei;
                        TexB = TexNKei;
                        break;
                    case KomaKind.NKei:
                        TexA = TexNKei;
                        TexB = TexKei;
                        break;
                    case KomaKind.Kyo:
                        TexA = TexKyo;
                        TexB = TexNKyo;
                        break;
                    case KomaKind.NKyo:
                        TexA = TexNKyo;
                        TexB = TexKyo;
                        break;
                    case KomaKind.Fu:
                        TexA = TexFu;
                        TexB = TexTo;
                        break;
                    case KomaKind.To:
                        TexA = TexTo;
                        TexB = TexFu;
                        break;
                    default:
                        TexA = TexTo;
                        TexB = TexFu;
                        break;
                }

                //カレントマトリックスをスタックに入れる
                GL.PushMatrix();

                //マテリアルの定義
                float[] ambient = new float[] { 0.5F, 0.3F, 0.1F, 1.0F };
                float[] diffuse = new float[] { 0.5F, 0.3F, 0.1F, 1.0F };
                float[] specular = new float[] { 0.3F, 0.3F, 0.3F, 1.0F };
                float shininess = 0.1F;
                // Set on both faces so the back and the side walls are lit the same way.
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, ambient);
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, diffuse);
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, specular);
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Shininess, shininess);
                GL.Enable(EnableCap.Texture2D);
                TexA.Bind();
                // These settings are stored in the texture object bound now, TexA; TexB is later
                // drawn with whatever settings its own object holds.
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Repeat);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Repeat);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);

                // Lifting by hi/2 puts the bottom face at zp when ZScale is 1; with other ZScale
                // values the prism is scaled about its own centre.
                GL.Translate(xp, yp, zp + hi / 2.0);
                if (sente == false)
                { GL.Rotate(180.0, 0.0, 0.0, 1.0); };
                // Transforms apply to vertices in reverse order of the calls: scale first, then
                // the y tilt, then the optional z turn, then the move to position.
                GL.Rotate(yangle, 0.0, 1.0, 0.0);
                GL.Scale(XYScale, XYScale, ZScale);
                GL.PushMatrix();

                // P, Q, R, S, T run counterclockwise seen from +z, so the front face points up the
                // piece's z axis, matching its normal.
                GL.Begin(BeginMode.Polygon);
                GL.Normal3(0.0, 0.0, 1.0);
                GL.TexCoord2(0.5, 1.0); GL.Vertex3(Px, Py, hi / 2.0);
                GL.TexCoord2(0.0, 0.75); GL.Vertex3(Qx, Qy, hi / 2.0);
                GL.TexCoord2(0.0, 0.1); GL.Vertex3(Rx, Ry, hi / 2.0);
                GL.TexCoord2(1.0, 0.1); GL.Vertex3(Sx, Sy, hi / 2.0);
                GL.TexCoord2(1.0, 0.75); GL.Vertex3(Tx, Ty, hi / 2.0);
                GL.End();

                TexB.Bind();//後部に貼り付ける
                // Vertices run in reverse order so this face points toward -z, and the texture
                // coordinates are mirrored so the image reads correctly from behind.
                GL.Begin(BeginMode.Polygon);
                GL.Normal3(0.0, 0.0, -1.0);
                GL.TexCoord2(0.5, 1.0); GL.Vertex3(Px, Py, -hi / 2.0);
                GL.TexCoord2(0.0, 0.75); GL.Vertex3(Tx, Ty, -hi / 2.0);
                GL.TexCoord2(0.0, 0.1); GL.Vertex3(Sx, Sy, -hi / 2.0);
                GL.TexCoord2(1.0, 0.1); GL.Vertex3(Rx, Ry, -hi / 2.0);
                GL.TexCoord2(1.0, 0.75); GL.Vertex3(Qx, Qy, -hi / 2.0);
                GL.End();
                // Texturing is turned off so the side walls show only the material colour.
                GL.Disable(EnableCap.Texture2D);
                // The walls go round the outline T, S, R, Q, P, each passing the top height first,
                // which makes gntri's normals point outward. For T to S with GridSize 10 the
                // normal is along (7.5, 0.5, 0), toward +x.
                gnquad(
                  Tx, Ty, hi / 2.0,
                  Sx, Sy, -hi / 2.0);
                gnquad(
                    Sx, Sy, hi / 2.0,
                    Rx, Ry, -hi / 2.0);
                gnquad(
                    Rx, Ry, hi / 2.0,
                    Qx, Qy, -hi / 2.0);
                gnquad(
                    Qx, Qy, hi / 2.0,
                    Px, Py, -hi / 2.0);
                gnquad(
                   Px, Py, hi / 2.0,
                    Tx, Ty, -hi / 2.0);
                // カレントマトリックスを復帰させる
                GL.PopMatrix();
                // Two pops balance the two pushes, so the caller's matrix is left unchanged.
                GL.PopMatrix();
            }        
        }
    }
