/*
 * ShogiScene replays a shogi game on a 3D board. The constructor reads Settings and turns them
 * into view, speed and pause fields. When the scene is attached to its control, it sets the OpenGL
 * state and camera, creates ShogiLib and KomaManager, and fills MoveList from the built-in game, a
 * kif file or a random kif file in a folder. Each RenderScene call draws the rotated grid and
 * piece stands, passes CurrentMove to KomaMan.TestMove until that returns false, and then dequeues
 * the next move. The lists end with a Dummy move; once it is reached and DummyTimer runs out, the
 * board and move list are reset and read again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

using GLSharp;
using GLSharp.Library;
using GLSharp.Library.Common;
using GLSharp.Library.Primitives.TransformPrimitives;

namespace GLSharp_template
{

    public class ShogiScene : GLSharp.Scene
    {
        #region private

        //カメラ
        private Camera cam;
        // ライト
        private Light light0;
        private EmptyRenderingParams renderingParams;
        private FpsController fpsController;

        // ここから駒と盤の描画に関するパラメータ
        private ShogiLib SLib;
        private KomaManager KomaMan;
        /// <summary>
        /// Holds boxed Move values ending with a Dummy move. RenderScene takes one out each time
        /// the current move finishes.
        /// </summary>
        private Queue MoveList;
        /// <summary>
        /// The move now being animated; kind Dummy means the game has ended.
        /// </summary>
        private Move CurrentMove;
        private double period = 10000.0;
        private readonly double KomaThick = 0.8;
        //ここからファイル展開に関するパラメータ
        private string ErrorLine;
        /// <summary>
        /// Destination of the last parsed move, used when a line gives the square as 同 (the same
        /// square).
        /// </summary>
        private int bef_fx;
        private int bef_fy;
        //ここから設定に関するパラメータ
        private Settings st;
        private KifReadMode KifReadmode;          //kifファイルの読み方
        private string KifuPath = string.Empty;          //Path指定の場合のkifファイルのPath
        private string FolderPath = string.Empty;        //Folder指定の場合のフォルダーPath
        private bool ForthReadKif;      //正常に読み込めない際にデフォルトのkifファイルを展開するか否か
        private Color BgColor = Color.Black;          //背景色
        private Color GridColor = Color.Green;        //三面図、駒台、升目の色
        private SPModeSpeed SPMSpeed;   //SPモードの自転速度
        private MoveSpeed MSpeed = MoveSpeed.Middle;       //駒を動かす速度
        private int Elevation = 10;          //今のところ視線のy軸の角度
        private float Zoom = 60.0f;             //投射するものの角度、すなわちズームのしやすさ
        private int InitAngle;          //初期角度、0なら変わらない
        private int RotateSpeed = 10;        //自転速度
        /// <summary>
        /// Number of frames to pause after each move. It is set from S_moveinterval and handed to
        /// KomaManager.
        /// </summary>
        private int MaxSleepCount;      //スタック速度
        //ここんから隠しモードに関する(色々捨て置かれてます)
        private bool UsingSPMode = true;          //SPモードか
        int frameCount;
        float fps;
        /// <summary>
        /// Board angle in tenths of a degree, used for the SP-mode half turn.
        /// </summary>
        int iangle = 0;
        /// <summary>
        /// Board angle in degrees about the z axis, applied to the grid, stands and pieces.
        /// </summary>
        double angle;
        /// <summary>
        /// True while an SP-mode half turn is running; no move is advanced during it.
        /// </summary>
        private bool rotateflag = false;
        /// <summary>
        /// Set by the first mouse move, which only records lastPos.
        /// </summary>
        private bool isActive = false;
        public bool PreviewMode;
        private Point lastPos = new Point();
        private enum KifReadMode
        {
            Default = 0,
            FromFile = 1,
            FromFolder = 2
        }
        private enum SPModeSpeed
        {
            High = 0,
            Low = 1
        }

        private GLSharp.BitmapGlyphDictionary glyphDict;
        private GLSharp.BitmapGlyphFont textFont;
        private GLSharp.Material textMat = new Material("text", Color.White, 1.0f);

        #endregion

        private float[] clearColor = new float[4];

        public ShogiScene()
        {
            fpsController = new FpsController();
            // MaxSleepCount values and the SP-mode turn steps are counted in frames at this rate,
            // so 60 frames is one second.
            fpsController.Fps = 60.0f;
            
            fpsController.Accuracy = FpstAccuracy.High;
            FrameController = fpsController;


            st = new Settings();
            st.LoadOptions();
            KifuPath = st.KifPath;
            FolderPath = st.FolderPath;
            ForthReadKif = st.ForthReadDefKif;
            // Matches Settings.SKifReadMode: any value past 1 reads from the folder.
            switch (st.SKifReadMode)
            {
                case 0: KifReadmode = KifReadMode.Default; break;
                case 1: KifReadmode = KifReadMode.FromFile; break;
                default: KifReadmode = KifReadMode.FromFolder; break;
            }
            Elevation = st.S_elevation;
            // S_zoom is a percent: 100 keeps 60, 200 gives 30 and 50 gives 120.
            Zoom = 60.0f / (st.S_zoom / 100.0f);
            InitAngle = st.S_iangle;
            RotateSpeed = st.S_rotatespeed;
            if (!st.S_isSPmode)
            {
                UsingSPMode = false;
            }
            else
            {
                UsingSPMode = true;
            }
            if (!st.S_SPmodespeed)
            {
                SPMSpeed = SPModeSpeed.Low;
            }
            else
            {
                SPMSpeed = SPModeSpeed.High;
            }
            switch (st.S_movespeed)
            {
                case 0: MSpeed = MoveSpeed.Low; break;
                case 1: MSpeed = MoveSpeed.Middle; break;
                case 2: MSpeed = MoveSpeed.High; break;
                // Any value above 2 selects MoveSpeed.Lunatic.
                default: MSpeed = MoveSpeed.Lunatic; break;
            }
            BgColor = Color.FromArgb(st.S_backcolor);
            GridColor = Color.FromArgb(st.S_gridcolor);
            switch (st.S_moveinterval)
            {
                case 0: MaxSleepCount = 0; break;   //0.2sec
                case 1: MaxSleepCount = 60; break;  //1.0sec
                case 2: MaxSleepCount = 120; break; //2.0sec
                case 3: MaxSleepCount = 180; break; //3.0sec
                case 4: MaxSleepCount = 240; break; //4.0sec
                default: MaxSleepCount = 300; break;//5.0sec
            }
        }

        protected override void OnSetToRenderingControl(EventArgs e)
        {
            // Made current first so that the GL calls below go to this control's context.
            Context.MakeCurrent();

            renderingParams = new EmptyRenderingParams();

            // ライトの初期化。
            light0 = new Light(LightName.Light0, LightType.Point, 0f, -0f, 30f, 0f, 0f, -0.1f);
            float[] ambient = { 0.8f, 0.8f, 0.8f, 1.0f };
            float[] diffuse = { 1.0f, 1.0f, 1.0f, 1.0f };
            float[] mat_specular = { 0.1f, 0.1f, 0.1f, 1.0f };
            light0.Ambient = ambient;
            light0.Specular = mat_specular;
            light0.Diffuse = diffuse;


            glyphDict = new BitmapGlyphDictionary(Context.HDC);
            textFont = new BitmapGlyphFont(
                new Font(RenderingControl.Font.FontFamily, 30),
                AntiAliasFormat.HighQuality,
                Color.White);

            // フレームクリアカラーを設定。
            GL.ClearColor(
                clearColor[0],
                clearColor[1],
                clearColor[2],
                clearColor[3]);

            // 深さテストを有効化。
            GL.Enable(EnableCap.DepthTest);
            GL.DepthFunc(DepthFunction.Lequal);

            // 滑らかハイライトを使用。
            GL.Hint(HintTarget.PerspectiveCorrectionHint, HintMode.Nicest);

            GL.Enable(EnableCap.CullFace);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

            // Specular highlights are computed from the eye position rather than from a viewer at
            // infinity.
            GL.LightModel(LightModelParameter.LightModelLocalViewer, 1);

            SetProjection();



            #region 元の部分
            // KomaManager takes the speed and pause chosen in the constructor. MoveList must exist
            // before SetMoveList, because every reader enqueues into it and sets CurrentMove.
            ErrorLine = string.Empty;
            SLib = new ShogiLib(5);
            KomaMan = new KomaManager(SLib, MSpeed, MaxSleepCount);
            MoveList = new Queue();
            SetMoveList(KifReadmode);

            QuadricObject quadricObject = new QuadricObject();
            quadricObject.DrawStyle = QuadricDrawStyle.Fill;
            quadricObject.Normal = QuadricNormal.Smooth;
            quadricObject.GenTextureCoord = true;


            // Frame timing starts only once the move list is ready.
            fpsController.StartAsync();
            #endregion
        }

        protected override void OnPreRemovedFromRenderingControl(EventArgs e)
        {
        }

        /// <summary>
        /// Called on attach and on every client size change. It resets the projection matrix and
        /// viewport to the current client size, then applies a fresh camera's projection.
        /// </summary>
        public void SetProjection()
        {
            // プロジェクションモードに変更し、行列を初期化。
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();

            // ビューポートの設定。
            GL.Viewport(0, 0,
                RenderingControl.ClientRectangle.Width,
                RenderingControl.ClientRectangle.Height);

            // A new camera each time, so that a resize does not tilt it again.
            cam = new Camera(0.0f, 0.0f, Zoom, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f);
            cam.ProjectionMode = ProjectionMode.Symmetric;
            cam.fovy = 60.0;
            // Width over height, e.g. 1920 by 1080 gives about 1.78.
            cam.aspect = (double)RenderingControl.ClientRectangle.Width / RenderingControl.ClientRectangle.Height;
            cam.zFar = 700.0;
            cam.zNear = 0.1;

            // Tilts the camera so that an Elevation of 90 looks straight down at the board, 0
            // looks from the side and -90 from below.
            cam.RotateV(90.0f - Elevation);
            cam.SetAspect(RenderingControl.ClientSize);
            cam.ApplyProjection();
        }

        protected override void RenderScene()
        {
            double time = fpsController.CurrentFrameTime;

            // The background is cleared to BgColor every frame, so the colour set up at attach
            // time lasts only until the first frame.
            GL.ClearColor(BgColor);
            // フレームパッファを消去。
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            // モデルビュー行列を初期化。
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();



            // ビュー行列の設定。
            cam.ApplyView();

            // ライティングを有効化。
            GL.Enable(EnableCap.Normalize);
            GL.Enable(EnableCap.Lighting);
            light0.ON();
            // Points the light from the camera position back toward the origin.
            light0.direction[0] = -cam.position[0];
            light0.direction[1] = -cam.position[1];
            light0.direction[2] = -cam.position[2];

            // Current colour for the grid and piece stands. Lighting is switched off around them
            // so that this colour is drawn as it is.
            GL.Color3(GridColor);


            #region 駒が動く部分
            // Outside SP mode the board turns steadily: angle = InitAngle + time × RotateSpeed /
            // 1000. In SP mode the angle changes only during the half turn below.
            if (!UsingSPMode)
            {
                angle = InitAngle + time * RotateSpeed / 1000.0;
            }
            // The outer matrix holds the board rotation shared by the grid, stands and pieces; the
            // inner push keeps KomaMan.Show from altering it.
            GL.PushMatrix();
            GL.Rotate(angle, 0.0, 0.0, 1.0);
            GL.Disable(EnableCap.Lighting);
            SLib.Grid();
            SLib.Komadai();
            GL.Enable(EnableCap.Lighting);
            // A move is animated until TestMove returns false, and then the next one is dequeued.
            // Because the Dummy move is last in the list, dequeuing stops before the queue runs
            // empty.
            if (CurrentMove.kind != KomaKind.Dummy)
            {
                if (!rotateflag)
                {
                    if (!KomaMan.TestMove(CurrentMove))
                    {
                        CurrentMove = (Move)MoveList.Dequeue();
                        // In SP mode every finished move starts a half turn of the board before
                        // the next move is animated.
                        if (UsingSPMode)
                        {
                            rotateflag = true;
                        }
                    }
                }
                else
                {
                    // Steps of 1 or 0.6 degrees per frame, so a half turn of 1800 tenths takes 180
                    // frames at High and 300 at Low.
                    if (SPMSpeed == SPModeSpeed.High)
                    {
                        iangle += 10;
                    }
                    else//slow
                    {
                        iangle += 6;
                    }
                    // Wraps at a full turn. 0 is a multiple of 1800, so the turn that lands there
                    // also stops.
                    if (iangle >= 360 * 10)
                    {
                        iangle = 0;
                    }
                    // Ends the turn at 180 and at 360 degrees.
                    if (iangle % 1800 == 0)
                    {
                        rotateflag = false;
                    }
                    angle = iangle / 10.0;
                }
            }
            else
            {
                // After the last move, DummyTimer returns true until its wait ends. Then the
                // angle, the pieces and the move list are reset and a fresh frame controller is
                // started, so the replay starts over.
                if (!KomaMan.DummyTimer())
                {
                    //再スタート
                    angle = 0.0;
                    iangle = 0;
                    rotateflag = false;
                    fpsController = new FpsController
                    {
                        Fps = 60.0f,
                        Accuracy = FpstAccuracy.High
                    };
                    FrameController = fpsController;
                    KomaMan.KomasInit();
                    // In folder mode each new round picks its file at random again.
                    SetMoveList(KifReadmode);
                    fpsController.StartAsync();
                }
            }
            GL.PushMatrix();
            KomaMan.Show();
            GL.PopMatrix();
            GL.PopMatrix();
            #endregion

            // A GL error raised while drawing this frame is thrown as a GLException.
            ErrorCode errorCode = GL.GetError();

            if (errorCode != ErrorCode.NoError)
            {
                throw new GLException(errorCode);
            }

            // Blocks until every GL command of this frame has completed.
            GL.Finish();
        }

        public override void OnClientSizeChanged()
        {
            SetProjection();
        }

        /// <summary>
        /// Fills MoveList and sets CurrentMove according to the read mode. If the folder or file
        /// cannot be used, the program either shows an error and exits, or falls back to the
        /// built-in game when ForthReadKif is set.
        /// </summary>
        private void SetMoveList(KifReadMode krm)
        {
            switch (krm)
            {
                case KifReadMode.Default: SetDefaultMoveList(); break;
                case KifReadMode.FromFile: SetPathMoveList(KifuPath); break;
                case KifReadMode.FromFolder:
                    string[] ArrayFileNames;
                    try
                    {
                        // Collects every .kif file, including those in subfolders.
                        ArrayFileNames = System.IO.Directory.GetFiles(@FolderPath, "*.kif", System.IO.SearchOption.AllDirectories);
                    }
                    catch (Exception)
                    {
                        if (!ForthReadKif)
                        {
                            MessageBox.Show("指定フォルダを開くことが出来ません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            return;
                        }
                        else
                        {
                            SetDefaultMoveList();
                            return;
                        }
                    }

                    if (ArrayFileNames.Length == 0)
                    {
                        if (!ForthReadKif)
                        {
                            MessageBox.Show("指定フォルダ内にkifファイルが存在しません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            return;
                        }
                        SetDefaultMoveList();
                        return;
                    }
                    Random rnd = new Random();
                    // Each file found has the same chance of being chosen.
                    SetPathMoveList(ArrayFileNames[rnd.Next(ArrayFileNames.Length)]);
                    break;
            }
        }

        /// <summary>
        /// The built-in game as a fixed list. Drops use 0,0 as their start square, the same as
        /// parsed drops.
        /// </summary>
        private void SetDefaultMoveList()
        {
            MoveList.Enqueue(new Move(7, 7, 7, 6, KomaKind.Fu, false, true)); //76fu
            MoveList.Enqueue(new Move(3, 3, 3, 4, KomaKind.Fu, false, false)); //34fu
            MoveList.Enqueue(new Move(2, 7, 2, 6, KomaKind.Fu, false, true)); //27fu
            MoveList.Enqueue(new Move(8, 3, 8, 4, KomaKind.Fu, false, false)); //84fu
            MoveList.Enqueue(new Move(2, 6, 2, 5, KomaKind.Fu, false, true)); //26fu 2o
            MoveList.Enqueue(new Move(8, 4, 8, 5, KomaKind.Fu, false, false)); //85fu
            MoveList.Enqueue(new Move(6, 9, 7, 8, KomaKind.Kin, false, true)); //68kin
            MoveList.Enqueue(new Move(4, 1, 3, 2, KomaKind.Kin, false, false)); //42kin
            MoveList.Enqueue(new Move(2, 5, 2, 4, KomaKind.Fu, false, true)); //25fu 2o
            MoveList.Enqueue(new Move(2, 3, 2, 4, KomaKind.Fu, false, false)); //23fu
            MoveList.Enqueue(new Move(2, 8, 2, 4, KomaKind.Hisha, false, true)); //28hisha
            MoveList.Enqueue(new Move(8, 5, 8, 6, KomaKind.Fu, false, false)); //85fu
            MoveList.Enqueue(new Move(8, 7, 8, 6, KomaKind.Fu, false, true)); //87fu 
            MoveList.Enqueue(new Move(8, 2, 8, 6, KomaKind.Hisha, false, false)); //82hisha
            MoveList.Enqueue(new Move(2, 4, 3, 4, KomaKind.Hisha, false, true)); //24hisha
            MoveList.Enqueue(new Move(2, 2, 3, 3, KomaKind.Kaku, false, false)); //22kaku
            MoveList.Enqueue(new Move(3, 4, 3, 6, KomaKind.Hisha, false, true)); //34hisha
            MoveList.Enqueue(new Move(8, 6, 8, 4, KomaKind.Hisha, false, false)); //86hisha
            MoveList.Enqueue(new Move(3, 6, 2, 6, KomaKind.Hisha, false, true)); //36hisha
            MoveList.Enqueue(new Move(3, 1, 2, 2, KomaKind.Gin, false, false)); //31gin
            MoveList.Enqueue(new Move(0, 0, 8, 7, KomaKind.Fu, false, true)); //87fu 打2o
            MoveList.Enqueue(new Move(5, 1, 5, 2, KomaKind.Ou, false, false)); //52ou
            MoveList.Enqueue(new Move(1, 7, 1, 6, KomaKind.Fu, false, true)); //17fu
            MoveList.Enqueue(new Move(1, 3, 1, 4, KomaKind.Fu, false, false)); //13fu
            MoveList.Enqueue(new Move(3, 9, 4, 8, KomaKind.Gin, false, true)); //38gin
            MoveList.Enqueue(new Move(9, 3, 9, 4, KomaKind.Fu, false, false)); //93fu
            MoveList.Enqueue(new Move(9, 7, 9, 6, KomaKind.Fu, false, true)); //97fu
            MoveList.Enqueue(new Move(6, 1, 7, 2, KomaKind.Kin, false, false)); //51kin
            MoveList.Enqueue(new Move(5, 9, 6, 9, KomaKind.Ou, false, true)); //59ou
            MoveList.Enqueue(new Move(7, 1, 6, 2, KomaKind.Gin, false, false)); //71gin
            MoveList.Enqueue(new Move(4, 9, 5, 9, KomaKind.Kin, false, true)); //49kin
            MoveList.Enqueue(new Move(8, 4, 3, 4, KomaKind.Hisha, false, false)); //84hisha
            MoveList.Enqueue(new Move(2, 9, 1, 7, KomaKind.Kei, false, true)); //29kei
            MoveList.Enqueue(new Move(0, 0, 3, 8, KomaKind.Fu, false, false)); //38fu 打
            MoveList.Enqueue(new Move(8, 8, 3, 3, KomaKind.Kaku, true, true)); //82kaku成
            MoveList.Enqueue(new Move(2, 1, 3, 3, KomaKind.Kei, false, false)); // 21kei
            MoveList.Enqueue(new Move(1, 7, 2, 5, KomaKind.Kei, false, true)); //17kei
            MoveList.Enqueue(new Move(0, 0, 4, 4, KomaKind.Kaku, false, false)); //44kaku 打
            MoveList.Enqueue(new Move(0, 0, 5, 6, KomaKind.Kaku, false, true)); //56kaku 打2o
            MoveList.Enqueue(new Move(3, 4, 3, 5, KomaKind.Hisha, false, false)); //34hisha
            MoveList.Enqueue(new Move(0, 0, 2, 3, KomaKind.Fu, false, true)); //23fu 打
            MoveList.Enqueue(new Move(2, 2, 3, 1, KomaKind.Gin, false, false)); //22gin
            MoveList.Enqueue(new Move(2, 5, 3, 3, KomaKind.Kei, true, true)); //25kei成
            MoveList.Enqueue(new Move(3, 5, 3, 3, KomaKind.Hisha, false, false)); //35hisha
            MoveList.Enqueue(new Move(2, 6, 2, 5, KomaKind.Hisha, false, true)); //26hisha 2o
            MoveList.Enqueue(new Move(0, 0, 6, 4, KomaKind.Kei, false, false)); //64kei 打
            MoveList.Enqueue(new Move(5, 6, 4, 5, KomaKind.Kaku, false, true)); //56kaku 2o
            MoveList.Enqueue(new Move(4, 4, 9, 9, KomaKind.Kaku, true, false)); //44kaku 成
            MoveList.Enqueue(new Move(8, 9, 7, 7, KomaKind.Kei, false, true)); //89kei
            MoveList.Enqueue(new Move(3, 8, 3, 9, KomaKind.Fu, true, false)); //38fu成
            MoveList.Enqueue(new Move(4, 8, 3, 9, KomaKind.Gin, false, true)); //48gin
            MoveList.Enqueue(new Move(0, 0, 2, 4, KomaKind.Fu, false, false)); //24fu 打
            MoveList.Enqueue(new Move(2, 5, 2, 4, KomaKind.Hisha, false, true)); //25hisha 2o
            MoveList.Enqueue(new Move(3, 3, 3, 7, KomaKind.Hisha, true, false)); //33hisha 成
            MoveList.Enqueue(new Move(2, 4, 3, 4, KomaKind.Hisha, false, true)); //24hisha
            MoveList.Enqueue(new Move(3, 7, 4, 7, KomaKind.Ryu, false, false)); //37ryu
            MoveList.Enqueue(new Move(4, 5, 1, 8, KomaKind.Kaku, false, true)); //45kaku
            MoveList.Enqueue(new Move(0, 0, 3, 3, KomaKind.Kyo, false, false)); //33kyo 打
            MoveList.Enqueue(new Move(3, 4, 6, 4, KomaKind.Hisha, false, true)); //34hisha
            MoveList.Enqueue(new Move(3, 3, 3, 9, KomaKind.Kyo, true, false)); //33kyo 成
            MoveList.Enqueue(new Move(6, 4, 3, 4, KomaKind.Hisha, false, true)); //64hisha
            MoveList.Enqueue(new Move(3, 9, 4, 9, KomaKind.NKyo, false, false)); //39nkyo
            MoveList.Enqueue(new Move(5, 9, 5, 8, KomaKind.Kin, false, true)); //59kin
            MoveList.Enqueue(new Move(4, 9, 4, 8, KomaKind.NKyo, false, false)); //49nkyo
            MoveList.Enqueue(new Move(5, 8, 4, 7, KomaKind.Kin, false, true)); //58kin
            MoveList.Enqueue(new Move(0, 0, 5, 8, KomaKind.Gin, false, false)); //58gin 打
            MoveList.Enqueue(new Move(6, 9, 6, 8, KomaKind.Ou, false, true)); //69ou
            MoveList.Enqueue(new Move(4, 8, 4, 7, KomaKind.NKyo, false, false)); //48nkyo
            MoveList.Enqueue(new Move(7, 8, 8, 8, KomaKind.Kin, false, true)); //78kin
            MoveList.Enqueue(new Move(0, 0, 6, 9, KomaKind.Kin, false, false)); //69kin 打
            MoveList.Enqueue(new Move(6, 8, 7, 8, KomaKind.Ou, false, true)); //68ou
            MoveList.Enqueue(new Move(4, 7, 5, 7, KomaKind.NKyo, false, false)); //47nkyo
            MoveList.Enqueue(new Move(8, 7, 8, 6, KomaKind.Fu, false, true)); //87fu
            MoveList.Enqueue(new Move(5, 7, 6, 7, KomaKind.NKyo, false, false)); //57nkyo
            MoveList.Enqueue(new Move(7, 8, 8, 7, KomaKind.Ou, false, true)); //78ou
            MoveList.Enqueue(new Move(6, 9, 7, 9, KomaKind.Kin, false, false)); //69kin
            MoveList.Enqueue(new Move(0, 0, 6, 4, KomaKind.Kei, false, true)); //64kei 打
            MoveList.Enqueue(new Move(6, 3, 6, 4, KomaKind.Fu, false, false)); //63fu
            MoveList.Enqueue(new Move(1, 8, 7, 2, KomaKind.Kaku, true, true)); //18kaku
            MoveList.Enqueue(new Move(9, 9, 8, 8, KomaKind.Uma, false, false)); //99uma
            MoveList.Enqueue(new Move(8, 7, 8, 8, KomaKind.Ou, false, true)); //87ou
            MoveList.Enqueue(new Move(7, 9, 7, 8, KomaKind.Kin, false, false)); //79kin
            // Marks the end of the game. RenderScene stops taking moves once this becomes
            // CurrentMove.
            MoveList.Enqueue(new Move(1, 1, 1, 1, KomaKind.Dummy, false, true));

            // The first move is taken out at once so that CurrentMove is ready before the first
            // frame.
            CurrentMove = (Move)MoveList.Dequeue();
        }

        /// <summary>
        /// Reads a kif file line by line. Each line is rewritten into the form "dd NAME(dd)" with
        /// ASCII digits and three-letter piece names, and then the destination, kind, promotion and
        /// origin are pulled out with regexes.
        /// </summary>
        private void SetPathMoveList(string Path)
        {
            System.IO.StreamReader sr = null;
            try
            {
                sr = new System.IO.StreamReader(Path, Encoding.Default);
            }
            catch (Exception)
            {
                if (!ForthReadKif)
                {
                    MessageBox.Show("kifファイルを開くことが出来ません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }
                else
                {
                    SetDefaultMoveList();
                    return;
                }
            }

            string StrTemp;
            string InString = sr.ReadLine();
            int cnt = 0;
            while (InString != null)
            {
                string[] FullWidthNum = new string[] { "１", "２", "３", "４", "５", "６", "７", "８", "９" };
                string[] kansuji = new string[] { "一", "二", "三", "四", "五", "六", "七", "八", "九" };
                string[] ArabNum = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };

                StrTemp = InString.Trim();
                StrTemp = StrTemp.Replace("同　", "00");
                StrTemp = StrTemp.Replace("同", "00");
                // A drop gets "(00)" so that it has an origin like a board move and fits the same
                // pattern. The later 打 replacement then turns it into "-U(00)".
                StrTemp = StrTemp.Replace("打", "打(00)");
                // Promoted names are replaced before the single characters they contain, and the
                // bare 成 is replaced last. This way 成香 becomes NKY rather than KYO followed by -N.
                StrTemp = StrTemp.Replace("と", " NFU");
                StrTemp = StrTemp.Replace("成香", " NKY");
                StrTemp = StrTemp.Replace("成桂", " NKE");
                StrTemp = StrTemp.Replace("成銀", " NGI");
                StrTemp = StrTemp.Replace("竜", " RYU");
                StrTemp = StrTemp.Replace("龍", " RYU");
                StrTemp = StrTemp.Replace("馬", " UMA");
                StrTemp = StrTemp.Replace("歩", " FUU");
                StrTemp = StrTemp.Replace("香", " KYO");
                StrTemp = StrTemp.Replace("桂", " KEI");
                StrTemp = StrTemp.Replace("銀", " GIN");
                StrTemp = StrTemp.Replace("金", " KIN");
                StrTemp = StrTemp.Replace("飛", " HIS");
                StrTemp = StrTemp.Replace("角", " KAK");
                StrTemp = StrTemp.Replace("王", " OUU");
                StrTemp = StrTemp.Replace("玉", " GYO");
                StrTemp = StrTemp.Replace("成", "-N");
                StrTemp = StrTemp.Replace("打", "-U");
                // Full-width and kanji digits become ASCII digits. For example, "７六歩(77)" ends up
                // as "76 FUU(77)".
                for (int i = 0; i < 9; i++)
                {
                    StrTemp = StrTemp.Replace(FullWidthNum[i], ArabNum[i]);
                    StrTemp = StrTemp.Replace(kansuji[i], ArabNum[i]);
                }

                // Matches two digits, optional spaces, a name that may carry -N or -U, and a
                // two-digit origin in parentheses. Taking only the match drops the rest of the
                // line, such as a leading move number. A line with no match gives an empty string
                // and is skipped.
                Regex reg = new Regex(@"\d\d *[\w-]+\(\d\d\)");

                // A line starting with まで or 投了 ends the game, and nothing after it is read.
                if (StrTemp.StartsWith("まで") || StrTemp.StartsWith("投了"))
                {
                    StrTemp = "end";
                }
                else
                {
                    StrTemp = reg.Match(StrTemp).Value;

                }
                StrTemp = StrTemp.Trim();
                int x = 0, y = 0;
                KomaKind k = KomaKind.Fu;
                bool NaruF = false, ErrorF = false;
                if (StrTemp == "end") break;
                if (StrTemp != null && StrTemp != string.Empty)
                {

                    reg = new Regex(@"\d\d");
                    Match m;
                    string StrTemp2;
                    m = reg.Match(StrTemp);

                    if (m.Success)
                    {
                        // Subtracting 0x30, the code of '0', turns each digit character into its
                        // value, so "76" gives x 7 and y 6. A 0 from 同 takes the previous
                        // destination instead, and is an error when there is none yet.
                        StrTemp2 = reg.Match(StrTemp).Value;
                        //数値変換(左端から見て)
                        x = StrTemp2[0] - 0x30;
                        y = StrTemp2[1] - 0x30;
                        if (x == 0 || y == 0)
                        {
                            //同　の場合
                            if (bef_fx != 0 && bef_fy != 0)
                            {
                                x = bef_fx;
                                y = bef_fy;
                            }
                            else
                            {
                                ErrorF = true;
                            }
                        }
                    }
                    else
                    {
                        ErrorF = true;
                    }

                    reg = new Regex(@" +[\w-]+");
                    m = reg.Match(StrTemp);
                    if (m.Success)
                    {
                        StrTemp2 = reg.Match(StrTemp).Value;
                        StrTemp2 = StrTemp2.Trim();
                        // The kind comes from the first three letters. A five-letter name ending
                        // in "-N" marks a promotion, so "KAK-N" promotes while the drop "KAK-U"
                        // does not.
                        if (StrTemp2.Length >= 3)
                        {
                            //駒の名前
                            if (StrTemp2.StartsWith("FUU")) { k = KomaKind.Fu; }
                            else if (StrTemp2.StartsWith("KYO")) { k = KomaKind.Kyo; }
                            else if (StrTemp2.StartsWith("KEI")) { k = KomaKind.Kei; }
                            else if (StrTemp2.StartsWith("GIN")) { k = KomaKind.Gin; }
                            else if (StrTemp2.StartsWith("KIN")) { k = KomaKind.Kin; }
                            else if (StrTemp2.StartsWith("HIS")) { k = KomaKind.Hisha; }
                            else if (StrTemp2.StartsWith("KAK")) { k = KomaKind.Kaku; }
                            else if (StrTemp2.StartsWith("OUU")) { k = KomaKind.Ou; }
                            else if (StrTemp2.StartsWith("GYO")) { k = KomaKind.Gyoku; }
                            else if (StrTemp2.StartsWith("NFU")) { k = KomaKind.To; }
                            else if (StrTemp2.StartsWith("NKY")) { k = KomaKind.NKyo; }
                            else if (StrTemp2.StartsWith("NKE")) { k = KomaKind.NKei; }
                            else if (StrTemp2.StartsWith("NGI")) { k = KomaKind.NGin; }
                            else if (StrTemp2.StartsWith("RYU")) { k = KomaKind.Ryu; }
                            else if (StrTemp2.StartsWith("UMA")) { k = KomaKind.Uma; }
                            else { ErrorF = true; }
                        }
                        if (StrTemp2.Length == 5 && StrTemp2[3] == '-' && StrTemp2[4] == 'N')
                        {
                            //成る
                            NaruF = true;
                        }
                    }
                    else
                    {
                        ErrorF = true;
                    }

                    int bef_x_koma = 0, bef_y_koma = 0;
                    reg = new Regex(@"\(\d\d\)");
                    m = reg.Match(StrTemp);
                    if (m.Success)
                    {
                        StrTemp2 = reg.Match(StrTemp).Value;
                        //駒が元々あった座標
                        bef_x_koma = StrTemp2[1] - 0x30;
                        bef_y_koma = StrTemp2[2] - 0x30;
                    }
                    else
                    {
                        ErrorF = true;
                    }
                    // Application.Exit does not stop this loop, so reading stops here after the
                    // error box.
                    if (ErrorF)
                    {
                        MessageBox.Show("正常なkifファイルではありません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        break;
                    }
                    else
                    {
                        // cnt counts accepted moves only. Even counts are sente, so sides
                        // alternate starting from the first move.
                        MoveList.Enqueue(new Move(bef_x_koma, bef_y_koma, x, y, k, NaruF, cnt % 2 == 0));
                        // Remembered for a following 同.
                        bef_fx = x; bef_fy = y;
                        cnt++;
                    }
                }

                InString = sr.ReadLine();
            }
            // Appended even when reading stopped at an error, so RenderScene still finds an end
            // marker.
            MoveList.Enqueue(new Move(1, 1, 1, 1, KomaKind.Dummy, false, true));
            sr.Close();
            // Takes out the first parsed move, or the Dummy move if no line was accepted.
            CurrentMove = (Move)MoveList.Dequeue();
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            // Outside preview mode, any click ends the program.
            if (!PreviewMode)
            {
                Application.Exit();
            }
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            if (!PreviewMode)
            {
                // Unlike the form's handler, lastPos follows the cursor, so only a jump of more
                // than 10 pixels between two move events ends the program.
                if (!isActive) { lastPos = e.Location; isActive = true; return; }
                if (Math.Abs(e.X - lastPos.X) > 10 || Math.Abs(e.Y - lastPos.Y) > 10) { Application.Exit(); }
                lastPos = e.Location;
            }
        }
    }
}
