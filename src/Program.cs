/*
 * Runs the full-screen form for /s, a preview form inside the given window handle for /p, and the
 * settings dialog for /c, anything else or no argument.
 */
using System;
using System.Windows.Forms;

namespace GLSharp_template
{
	static class Program
	{
		// スクリーンセーバーの起動: /s 全画面, /p <handle> プレビュー, /c または引数なしで設定画面
		[STAThread]
		static void Main(string[] args)
		{
			string mode = args.Length > 0 ? args[0].Trim().ToLower() : "/c";
			string handle = args.Length > 1 ? args[1] : null;
			// Splits a joined argument such as "/p:1234" into mode "/p" and handle "1234".
			if (mode.Length > 2 && mode[2] == ':')
			{
				handle = mode.Substring(3);
				mode = mode.Substring(0, 2);
			}

			if (mode == "/s")
				Application.Run(new Form1());
			else if (mode == "/p")
				Application.Run(new Form1(new IntPtr(long.Parse(handle))));
			else
				Application.Run(new Config());
		}
	}
}
