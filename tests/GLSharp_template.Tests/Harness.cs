using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GLSharp_template.Tests
{
	/// <summary>
	/// Runs each test on a UI thread of its own (Application.Exit ends that thread's message loop),
	/// with the settings file in a temporary folder, and shows the program's forms small under Xvfb.
	/// </summary>
	static class Ui
	{
		public static readonly string Temp = Path.Combine(Path.GetTempPath(), "GLSharp_template-tests-" + Guid.NewGuid().ToString("N"));
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		static Ui()
		{
			Directory.CreateDirectory(Temp);
			// Application.UserAppDataPath lies under XDG_CONFIG_HOME on Mono.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Temp);
		}

		[ThreadStatic] static List<string> boxes;

		/// <summary>Runs the test; a message box it does not wait for with AnswerBoxes is closed and fails it.</summary>
		public static void Run(Action body)
		{
			Exception error = null;
			var thread = new Thread(() =>
			{
				var stray = boxes = new List<string>();
				var timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += AnswerBox;
				timer.Start();
				try { body(); }
				catch (Exception e) { error = e is TargetInvocationException ? e.InnerException : e; }
				finally
				{
					timer.Dispose();
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
				}
				if (stray.Count > 0) error = new Xunit.Sdk.XunitException("unexpected message box: " + string.Join(", ", stray), error);
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "test thread timed out");
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>Saves the settings the next scene reads: the defaults at the quickest moves, then the change.</summary>
		public static void Save(Action<Settings> change = null)
		{
			var st = new Settings();
			st.S_movespeed = 3;
			if (change != null) change(st);
			st.SaveOptions();
		}

		public static string OptionsPath
		{
			get { return (string)Get(new Settings(), "OptionsPath"); }
		}

		/// <summary>Shows the screensaver form, small so that frames are cheap.</summary>
		public static Form1 Show(bool preview = false)
		{
			var form = new Form1();
			form.Bounds = new Rectangle(0, 0, 160, 120);
			if (preview) Set(form, "IsPreviewMode", true);
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static ShogiScene Scene(Form1 form)
		{
			return (ShogiScene)Get(form, "sc");
		}

		public static KomaManager Koma(ShogiScene scene)
		{
			return (KomaManager)Get(scene, "KomaMan");
		}

		public static Move Current(ShogiScene scene)
		{
			return (Move)Get(scene, "CurrentMove");
		}

		/// <summary>One frame, as the frame controller starts it.</summary>
		public static void Frame(ShogiScene scene)
		{
			typeof(GLSharp.Scene).GetMethod("RenderFrame", Any).Invoke(scene, null);
		}

		/// <summary>
		/// Drives frames until the condition holds, and returns how many it took. It pumps no
		/// messages, so the scene's own timer adds none.
		/// </summary>
		public static int FramesUntil(ShogiScene scene, Func<bool> done, int most = 20000)
		{
			for (int n = 0; n < most; n++)
			{
				if (done()) return n;
				Frame(scene);
			}
			throw new Xunit.Sdk.XunitException("not reached after " + most + " frames");
		}

		/// <summary>Answers each message box shown while the action runs; returns the boxes' texts.</summary>
		public static List<string> AnswerBoxes(Action action)
		{
			var outer = boxes;
			var mine = boxes = new List<string>();
			try { action(); }
			finally { boxes = outer; }
			return mine;
		}

		static void AnswerBox(object sender, EventArgs e)
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
			{
				boxes.Add((string)Get(box, "msgbox_text"));
				box.Close();
			}
		}

		/// <summary>The pieces on the board as "xy+Kind" (sente) or "xy-Kind" (gote), by square.</summary>
		public static string Board(KomaManager km)
		{
			var komas = (Koma[,])Get(km, "komas");
			var sb = new StringBuilder();
			for (int x = 1; x <= 9; x++)
				for (int y = 1; y <= 9; y++)
					if (komas[x, y] != null)
						sb.Append(" " + x + y + (komas[x, y].sente ? "+" : "-") + komas[x, y].kind);
			return sb.ToString().Trim();
		}

		/// <summary>The hands as "+Kind n" and "-Kind n" for each kind held.</summary>
		public static string Hands(KomaManager km)
		{
			return string.Join(" ", km.SenteMoti.Where(p => p.Value != 0).Select(p => "+" + p.Key + " " + p.Value)
				.Concat(km.GoteMoti.Where(p => p.Value != 0).Select(p => "-" + p.Key + " " + p.Value)).OrderBy(s => s, StringComparer.Ordinal));
		}

		/// <summary>Writes a UTF-8 record: a header, then the lines given.</summary>
		public static string Kif(string path, params string[] lines)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, new[] { "# ---- 棋譜ファイル ----", "開始日時：2026/12/14", "手合割：平手", "先手：金井", "後手：銀山",
				"手数----指手---------消費時間--" }.Concat(lines), new UTF8Encoding(false));
			return path;
		}

		public static object Get(object o, string name)
		{
			return Field(o.GetType(), name).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			Field(o.GetType(), name).SetValue(o, value);
		}

		static FieldInfo Field(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any);
				if (f != null) return f;
			}
			throw new MissingFieldException(name);
		}

		public static void Send(Control c, int msg, int wparam, int x, int y)
		{
			var m = Message.Create(c.Handle, msg, new IntPtr(wparam), new IntPtr((y << 16) | x));
			typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { m });
		}
	}
}
