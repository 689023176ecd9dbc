/*
 * Runs whole screensaver sessions through Form1 and its scene. It plays the built-in game to its
 * end and restart, replays one kif file or the first kif found under a folder, and falls back or
 * closes when the record cannot be read. It also checks that the board turns at the set speed or
 * by half a turn per move. The full-screen form must close on input while the preview stays open.
 * The settings dialog is checked to load, save, cancel and warn. Positions are compared as strings
 * of square, side sign and kind, and hands as side, kind and count.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GLSharp_template.Tests
{
	/// <summary>What the screensaver does, once each, through Form1 and its scene.</summary>
	public class ScreensaverTests
	{
		/// <summary>
		/// The starting position in that string form: for example, 59+Ou and 51-Gyoku are the sente
		/// and gote kings.
		/// </summary>
		const string Opening = "11-Kyo 13-Fu 17+Fu 19+Kyo 21-Kei 22-Kaku 23-Fu 27+Fu 28+Hisha 29+Kei 31-Gin 33-Fu 37+Fu 39+Gin"
			+ " 41-Kin 43-Fu 47+Fu 49+Kin 51-Gyoku 53-Fu 57+Fu 59+Ou 61-Kin 63-Fu 67+Fu 69+Kin 71-Gin 73-Fu 77+Fu 79+Gin"
			+ " 81-Kei 82-Hisha 83-Fu 87+Fu 88+Kaku 89+Kei 91-Kyo 93-Fu 97+Fu 99+Kyo";

		[Fact]
		public void BuiltInGameIsPlayedToItsEndAndStartsAgain()
		{
			Ui.Run(() =>
			{
				Ui.Save();
				var scene = Ui.Scene(Ui.Show());
				var km = Ui.Koma(scene);
				Assert.Equal(Opening, Ui.Board(km));
				// The first frame controller is kept so that a different one can later be
				// recognised as the restart.
				var first = scene.FrameController;

				// A Dummy current move marks the end of the built-in game; the position and hands
				// at that point are fixed below.
				Ui.FramesUntil(scene, () => Ui.Current(scene).kind == KomaKind.Dummy);
				Assert.Equal("11-Kyo 14-Fu 16+Fu 19+Kyo 23+Fu 31-Gin 32-Kin 34+Hisha 43-Fu 52-Gyoku 53-Fu 58-Gin 62-Gin 64-Fu"
					+ " 67-NKyo 72+Uma 73-Fu 76+Fu 77+Kei 78-Kin 81-Kei 86+Fu 88+Ou 91-Kyo 94-Fu 96+Fu", Ui.Board(km));
				Assert.Equal("+Fu 3 +Hisha 1 +Kaku 1 +Kei 1 +Kin 1 -Fu 4 -Gin 1 -Kei 1 -Kin 1", Ui.Hands(km));

				// About 300 frames pass before the restart. After it, the opening position, empty
				// hands and the first move from 77 to 76 are back.
				int wait = Ui.FramesUntil(scene, () => scene.FrameController != first);
				Assert.InRange(wait, 300, 302);
				Assert.Equal(Opening, Ui.Board(km));
				Assert.Equal("", Ui.Hands(km));
				Assert.Equal(7, Ui.Current(scene).initx);
				Assert.Equal(6, Ui.Current(scene).finaly);
			});
		}

		[Fact]
		public void OneKifFileIsReplayedToThePositionItDescribes()
		{
			string kif = Ui.Kif(Path.Combine(Ui.Temp, "one", "game.kif"),
				"   1 ７六歩(77)   ( 0:00/00:00:00)",
				"   2 ３四歩(33)   ( 0:00/00:00:00)",
				"   3 ２二角成(88)   ( 0:00/00:00:00)",
				"   4 同　銀(31)   ( 0:00/00:00:00)",
				"   5 ４五角打   ( 0:00/00:00:00)",
				"   6 ６二銀(71)   ( 0:00/00:00:00)",
				"   7 ２三角成(45)   ( 0:00/00:00:00)",
				"   8 ３三銀(22)   ( 0:00/00:00:00)",
				"   9 ２二馬(23)   ( 0:00/00:00:00)",
				"  10 ４二玉(51)   ( 0:00/00:00:00)",
				"  11 １一馬(22)   ( 0:00/00:00:00)",
				"  12 ５二金(41)   ( 0:00/00:00:00)",
				"  13 １四香打   ( 0:00/00:00:00)",
				"  14 ７二銀(62)   ( 0:00/00:00:00)",
				"  15 １三香成(14)   ( 0:00/00:00:00)",
				"  16 ８四歩(83)   ( 0:00/00:00:00)",
				"  17 １二成香(13)   ( 0:00/00:00:00)",
				"  18 投了",
				"まで17手で先手の勝ち");
			Ui.Run(() =>
			{
				Ui.Save(st => { st.SKifReadMode = 1; st.KifPath = kif; });
				var scene = Ui.Scene(Ui.Show());
				var km = Ui.Koma(scene);
				// After the last move, the position must match the 17 moves; the 投了 line and the
				// まで line add nothing.
				Ui.FramesUntil(scene, () => Ui.Current(scene).kind == KomaKind.Dummy);

				Assert.Equal("11+Uma 12+NKyo 17+Fu 19+Kyo 21-Kei 27+Fu 28+Hisha 29+Kei 33-Gin 34-Fu 37+Fu 39+Gin 42-Gyoku"
					+ " 43-Fu 47+Fu 49+Kin 52-Kin 53-Fu 57+Fu 59+Ou 61-Kin 63-Fu 67+Fu 69+Kin 72-Gin 73-Fu 76+Fu 79+Gin"
					+ " 81-Kei 82-Hisha 84-Fu 87+Fu 89+Kei 91-Kyo 93-Fu 97+Fu 99+Kyo", Ui.Board(km));
				// Captured pieces go to hand unpromoted. Gote's Kaku is the horse it took on 22.
				// Sente's two Fu came from 23 and 13; the Kyo taken on 11 was dropped again on 14.
				Assert.Equal("+Fu 2 -Kaku 1", Ui.Hands(km));
			});
		}

		[Fact]
		public void FolderModeFindsTheKifInASubfolder()
		{
			string folder = Path.Combine(Ui.Temp, "folder");
			Ui.Kif(Path.Combine(folder, "sub", "game.kif"), "   1 ２六歩(27)", "   2 ８四歩(83)");
			// The .txt file also holds a move line. 77+Fu staying in place shows that only the
			// .kif in the subfolder was played.
			File.WriteAllText(Path.Combine(folder, "readme.txt"), "   1 ７六歩(77)");
			Ui.Run(() =>
			{
				Ui.Save(st => { st.SKifReadMode = 2; st.FolderPath = folder; });
				var scene = Ui.Scene(Ui.Show());
				Ui.FramesUntil(scene, () => Ui.Current(scene).kind == KomaKind.Dummy);

				string board = Ui.Board(Ui.Koma(scene));
				Assert.Contains("26+Fu", board);
				Assert.Contains("84-Fu", board);
				Assert.Contains("77+Fu", board);
			});
		}

		[Fact]
		public void UnreadableRecordFallsBackOrEndsTheProgram()
		{
			Ui.Run(() =>
			{
				// A missing one-file record with ForthReadDefKif set falls back to the built-in
				// game: 7776 is current and 82 more moves are queued.
				Ui.Save(st => { st.SKifReadMode = 1; st.KifPath = Path.Combine(Ui.Temp, "missing.kif"); st.ForthReadDefKif = true; });
				var scene = Ui.Scene(Ui.Show());
				Move m = Ui.Current(scene);
				Assert.Equal(new[] { 7, 7, 7, 6 }, new[] { m.initx, m.inity, m.finalx, m.finaly });
				Assert.Equal(82, ((System.Collections.Queue)Ui.Get(scene, "MoveList")).Count);
			});
			Ui.Run(() =>
			{
				// Without the fallback flag, a folder that does not exist shows its own message
				// and the form is disposed.
				Ui.Save(st => { st.SKifReadMode = 2; st.FolderPath = Path.Combine(Ui.Temp, "missing"); });
				Form1 form = null;
				var boxes = Ui.AnswerBoxes(() => form = Ui.Show());
				Assert.Equal(new[] { "指定フォルダを開くことが出来ません" }, boxes);
				Assert.True(form.IsDisposed);
			});
		}

		[Fact]
		public void BoardTurnsSteadilyOrHalfATurnAfterEachMove()
		{
			Ui.Run(() =>
			{
				// The angle grows by 20 per 1000 units of frame time from the start angle 30, so
				// it must lie between the values for the frame times read just before and after
				// one frame. For example, a frame time of 500 gives 30 + 10 = 40.
				Ui.Save(st => { st.S_iangle = 30; st.S_rotatespeed = 20; });
				var scene = Ui.Scene(Ui.Show());
				System.Threading.Thread.Sleep(500);
				double before = scene.FrameController.CurrentFrameTime;
				Ui.Frame(scene);
				double after = scene.FrameController.CurrentFrameTime;
				Assert.InRange((double)Ui.Get(scene, "angle"), 30 + before * 20 / 1000, 30 + after * 20 / 1000);

				// A resize keeps the view's tilt.
				float[] eye = ((GLSharp.Library.Camera)Ui.Get(scene, "cam")).position;
				// Resizing the parent must leave the camera position array as it was.
				scene.RenderingControl.Parent.Size = new Size(200, 150);
				Assert.Equal(eye, ((GLSharp.Library.Camera)Ui.Get(scene, "cam")).position);
			});
			Ui.Run(() =>
			{
				// In SP mode the board turns after each move. While rotateflag is set, the board
				// and the next move, which starts from file 3, stay unchanged. The turn takes
				// exactly 180 frames and ends at 180 degrees.
				Ui.Save(st => { st.S_isSPmode = true; st.S_SPmodespeed = true; });
				var scene = Ui.Scene(Ui.Show());
				var km = Ui.Koma(scene);
				Ui.FramesUntil(scene, () => (bool)Ui.Get(scene, "rotateflag"));
				string board = Ui.Board(km);
				Assert.Contains("76+Fu", board);
				int turning = Ui.FramesUntil(scene, () =>
				{
					Assert.Equal(board, Ui.Board(km));
					Assert.Equal(3, Ui.Current(scene).initx);
					return !(bool)Ui.Get(scene, "rotateflag");
				});
				Assert.Equal(180, turning);
				Assert.Equal(180.0, (double)Ui.Get(scene, "angle"));
			});
		}

		[Fact]
		public void ClickKeyOrLongMouseMoveClosesTheFullScreenForm()
		{
			// Win32 message ids for mouse move, left button down and key down, sent straight to
			// the form's first control.
			const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_KEYDOWN = 0x100;
			Action<Form1, Control>[] inputs =
			{
				(f, c) => Ui.Send(c, WM_LBUTTONDOWN, 1, 10, 10),
				(f, c) => Ui.Send(c, WM_KEYDOWN, (int)Keys.Space, 0, 0),
				(f, c) =>
				{
					// Steps of 5 and then 3 pixels keep the form open; the 15-pixel step from 55
					// to 70 closes it.
					Ui.Send(c, WM_MOUSEMOVE, 0, 50, 50);
					Ui.Send(c, WM_MOUSEMOVE, 0, 55, 53);
					Assert.False(f.IsDisposed);
					Ui.Send(c, WM_MOUSEMOVE, 0, 70, 53);
				},
			};
			// Each input must close the full-screen form but leave the preview form open.
			foreach (var input in inputs)
			{
				Ui.Run(() =>
				{
					Ui.Save();
					var form = Ui.Show();
					input(form, form.Controls[0]);
					Assert.True(form.IsDisposed);
				});
				Ui.Run(() =>
				{
					var form = Ui.Show(preview: true);
					input(form, form.Controls[0]);
					Assert.False(form.IsDisposed);
				});
			}
		}

		[Fact]
		public void SettingsDialogShowsSavesAndWarns()
		{
			Ui.Run(() =>
			{
				// The saved settings must appear in the dialog: read mode 1 checks the one-file
				// button, and zoom 150 shows as 1.50.
				Ui.Save(st => { st.SKifReadMode = 1; st.KifPath = "/records/a.kif"; st.S_zoom = 150; st.S_isSPmode = true; st.S_backcolor = Color.Navy.ToArgb(); });
				var config = new Config();
				config.Show();
				Assert.True(((RadioButton)Ui.Get(config, "CF_Rbtn_ChooseOneKif")).Checked);
				Assert.Equal("/records/a.kif", ((TextBox)Ui.Get(config, "CF_Tbx_KifFilePath")).Text);
				Assert.Equal("1.50", ((TextBox)Ui.Get(config, "CF_Tbx_Zoom")).Text);
				Assert.True(((RadioButton)Ui.Get(config, "CF_Rbtn_SPModeTrue")).Checked);
				Assert.Equal(Color.Navy.ToArgb(), ((Panel)Ui.Get(config, "CF_Pnl_BackColor")).BackColor.ToArgb());

				((HScrollBar)Ui.Get(config, "CF_HScr_Elevation")).Value = -60;
				((RadioButton)Ui.Get(config, "CF_Rbtn_SPModeFalse")).Checked = true;
				((ComboBox)Ui.Get(config, "CF_Cmbx_MoveInterval")).SelectedIndex = 5;
				((Button)Ui.Get(config, "CF_Btn_OK")).PerformClick();
				// OK saves and closes. The reloaded settings hold the new elevation, SP mode off
				// and interval index 5, while the read mode, path and zoom are kept.
				Assert.True(config.IsDisposed);

				var saved = new Settings();
				saved.LoadOptions();
				Assert.Equal(new object[] { 1, "/records/a.kif", -60, 150, false, 5 },
					new object[] { saved.SKifReadMode, saved.KifPath, saved.S_elevation, saved.S_zoom, saved.S_isSPmode, saved.S_moveinterval });

				// Cancel must close without writing; the file's bytes are compared before and
				// after.
				byte[] file = File.ReadAllBytes(Ui.OptionsPath);
				config = new Config();
				config.Show();
				((HScrollBar)Ui.Get(config, "CF_HScr_Elevation")).Value = 10;
				((Button)Ui.Get(config, "CF_Btn_Cancel")).PerformClick();
				Assert.True(config.IsDisposed);
				Assert.Equal(file, File.ReadAllBytes(Ui.OptionsPath));

				config = new Config();
				config.Show();
				((TextBox)Ui.Get(config, "CF_Tbx_KifFilePath")).Text = "";
				var useDefault = (RadioButton)Ui.Get(config, "CF_Rbtn_UseDefKif");
				var boxes = Ui.AnswerBoxes(() =>
				{
					useDefault.Checked = true;
					((RadioButton)Ui.Get(config, "CF_Rbtn_ChooseOneKif")).Checked = true;
					Assert.True(useDefault.Checked);
					((RadioButton)Ui.Get(config, "CF_RBtn_ChooseFolder")).Checked = true;
					Assert.True(useDefault.Checked);
				});
				Assert.Equal(new[] { "kifファイルを指定してください", "フォルダを指定してください" }, boxes);
			});
		}
	}
}
