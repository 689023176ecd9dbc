/*
 * Checks the game rules the screensaver rests on. It reads kif lines into moves, including drops
 * (打), 同, promotions and stop markers. It covers the messages shown when a record is malformed or
 * cannot be found, and the fallback to the built-in game. A KomaManager is driven move by move to
 * check captures, drops and promotions on the board and in the hands. Settings loading is checked
 * to fall back to defaults. The form tests save their settings before the form is shown.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace GLSharp_template.Tests
{
	/// <summary>The rules the screensaver rests on: reading records, applying moves, keeping settings.</summary>
	public class RuleTests
	{
		/// <summary>
		/// Writes the current move, then the queued MoveList entries, as from-file, from-rank,
		/// to-file, to-rank and kind, adding 成 for a promotion and + or - for the side, with Dummy
		/// entries dropped; for example 7776Fu+ is a sente pawn going from 77 to 76.
		/// </summary>
		static string Moves(ShogiScene scene)
		{
			var moves = new[] { Ui.Current(scene) }.Concat(((Queue)Ui.Get(scene, "MoveList")).Cast<Move>());
			return string.Join(" ", moves.Where(m => m.kind != KomaKind.Dummy).Select(m =>
				"" + m.initx + m.inity + m.finalx + m.finaly + m.kind + (m.propotion ? "成" : "") + (m.sente ? "+" : "-")));
		}

		static ShogiScene ShowRecord(string kif)
		{
			Ui.Save(st => { st.SKifReadMode = 1; st.KifPath = kif; });
			return Ui.Scene(Ui.Show());
		}

		[Fact]
		public void KifLinesBecomeMoves()
		{
			string kif = Ui.Kif(Path.Combine(Ui.Temp, "rules", "moves.kif"),
				"   1 ７六歩(77)   ( 0:00/00:00:00)", "   2 ３四歩(33)", "   3 ２二角成(88)", "   4 同　銀(31)",
				"   5 ４五角打", "   6 ８八飛(82)", "   7 ２一角不成(22)", "   8 ８九龍(88)", "   9 １二成香(13)",
				"  10 ３三成桂(45)", "  11 ４四成銀(55)", "  12 ５五と(56)", "  13 ５八王(59)", "  14 ５二玉(51)",
				"  15 １三桂成(25)", "まで15手で後手の勝ち", "  16 ７七歩(76)");
			string stopped = Ui.Kif(Path.Combine(Ui.Temp, "rules", "resigned.kif"), "   1 ７六歩(77)", "投了", "   2 ３四歩(33)");
			Ui.Run(() =>
			{
				Assert.Equal("7776Fu+ 3334Fu- 8822Kaku成+ 3122Gin- 0045Kaku+ 8288Hisha- 2221Kaku+ 8889Ryu- 1312NKyo+"
					+ " 4533NKei- 5544NGin+ 5655To- 5958Ou+ 5152Gyoku- 2513Kei成+", Moves(ShowRecord(kif)));
				// 投了 ends the reading, so the later 3334 move is not kept.
				Assert.Equal("7776Fu+", Moves(ShowRecord(stopped)));
			});
		}

		[Fact]
		public void MoveNamingNoPieceShowsTheErrorBox()
		{
			// 象 names no piece kind, so this one-line record must be rejected with the
			// malformed-file message.
			string kif = Ui.Kif(Path.Combine(Ui.Temp, "rules", "bad.kif"), "   1 ７六象(77)");
			Ui.Run(() =>
			{
				var boxes = Ui.AnswerBoxes(() => ShowRecord(kif));
				Assert.Equal(new[] { "正常なkifファイルではありません" }, boxes);
			});
		}

		[Fact]
		public void RecordThatCannotBeFoundEndsOrFallsBack()
		{
			// An existing empty folder serves both cases: a one-file path inside it that does not
			// exist, and a folder search that finds no kif. Each case must show its own message
			// and leave the form disposed.
			string empty = Path.Combine(Ui.Temp, "rules", "empty");
			Directory.CreateDirectory(empty);
			Action<Settings>[] cases =
			{
				st => { st.SKifReadMode = 1; st.KifPath = Path.Combine(empty, "none.kif"); },
				st => { st.SKifReadMode = 2; st.FolderPath = empty; },
			};
			string[] texts = { "kifファイルを開くことが出来ません", "指定フォルダ内にkifファイルが存在しません" };
			for (int i = 0; i < cases.Length; i++)
			{
				Ui.Run(() =>
				{
					Ui.Save(cases[i]);
					Form1 form = null;
					Assert.Equal(new[] { texts[i] }, Ui.AnswerBoxes(() => form = Ui.Show()));
					Assert.True(form.IsDisposed);
				});
			}
			Ui.Run(() =>
			{
				// With ForthReadDefKif set, the empty folder no longer ends the form; the built-in
				// game, starting 7776Fu+ 3334Fu- 2726Fu+, is played instead.
				Ui.Save(st => { st.SKifReadMode = 2; st.FolderPath = empty; st.ForthReadDefKif = true; });
				Assert.StartsWith("7776Fu+ 3334Fu- 2726Fu+", Moves(Ui.Scene(Ui.Show())));
			});
		}

		static KomaManager Manager()
		{
			// A form is shown only to take its ShogiLib, and a separate KomaManager is built on it
			// at MoveSpeed.Lunatic so tests can drive moves directly.
			Ui.Save();
			var scene = Ui.Scene(Ui.Show());
			return new KomaManager((ShogiLib)Ui.Get(scene, "SLib"), MoveSpeed.Lunatic, 0);
		}

		static void Play(KomaManager km, Move mv)
		{
			// TestMove is called until it returns false, which these tests take as the end of the
			// move; after 1000 calls the test fails.
			for (int n = 0; km.TestMove(mv); n++) Assert.True(n < 1000, "move never ends");
		}

		[Fact]
		public void MovesCaptureDropAndPromote()
		{
			Ui.Run(() =>
			{
				var km = Manager();
				// A sente pawn jumps from 27 onto the gote pawn at 23 and promotes, so 23 shows
				// +To and sente holds one Fu.
				Play(km, new Move(2, 7, 2, 3, KomaKind.Fu, true, true));
				Assert.Contains("23+To", Ui.Board(km));
				Assert.Equal("+Fu 1", Ui.Hands(km));

				// The gote bishop takes back on 23, so gote holds the To as a plain Fu. Sente then
				// drops its Fu on 55 from origin 0,0. The king at 59 still shows as Ou when moved
				// with the Gyoku kind.
				Play(km, new Move(2, 2, 2, 3, KomaKind.Kaku, false, false));
				Play(km, new Move(0, 0, 5, 5, KomaKind.Fu, false, true));
				Play(km, new Move(5, 9, 5, 8, KomaKind.Gyoku, false, true));
				string board = Ui.Board(km);
				Assert.Contains("23-Kaku", board);
				Assert.Contains("55+Fu", board);
				Assert.Contains("58+Ou", board);
				Assert.DoesNotContain("22-", board);
				Assert.Equal("-Fu 1", Ui.Hands(km));
			});
		}

		[Fact]
		public void MoveFromEmptySquareOrDropNotInHandShowsTheErrorBox()
		{
			// One move starts from the empty square 55, and the other drops a Kin that sente does
			// not hold; both must be reported as an inconsistent record.
			foreach (var mv in new[] { new Move(5, 5, 5, 4, KomaKind.Fu, false, true), new Move(0, 0, 5, 5, KomaKind.Kin, false, true) })
			{
				Ui.Run(() =>
				{
					var km = Manager();
					Assert.Equal(new[] { "kifファイルの整合性が取れません" }, Ui.AnswerBoxes(() => km.TestMove(mv)));
				});
			}
		}

		[Fact]
		public void MissingOrForeignSettingsFileGivesTheDefaults()
		{
			string path = Ui.OptionsPath;
			// With no file, loading resets the changed fields to the defaults 100, 0 and 45 and
			// does not create the file.
			File.Delete(path);
			var st = new Settings { S_zoom = 7, SKifReadMode = 2 };
			st.LoadOptions();
			Assert.Equal(new[] { 100, 0, 45 }, new[] { st.S_zoom, st.SKifReadMode, st.S_elevation });
			Assert.False(File.Exists(path));

			// A file whose root element is not the expected one counts as unreadable: the defaults
			// are used and written back to the file.
			File.WriteAllText(path, "<Other><S_zoom>5</S_zoom></Other>");
			st = new Settings { S_zoom = 7 };
			st.LoadOptions();
			Assert.Equal(100, st.S_zoom);
			Assert.Contains("<S_zoom>100</S_zoom>", File.ReadAllText(path));
		}
	}
}
