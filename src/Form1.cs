/*
 * Hosts the GL control either full-screen on the primary screen or, when given a window handle, as
 * a child of that window sized to its client area. On load it attaches a new ShogiScene and passes
 * it the preview flag. Outside preview mode the cursor is hidden, and a key press, a mouse click
 * or a mouse move of more than 20 pixels ends the application.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using GLSharp;

namespace GLSharp_template
{
	public partial class Form1 : Form
	{
		bool IsPreviewMode;
		private ShogiScene sc;

		// メインフォーム作成（通常起動）
		public Form1()
		{
			InitializeComponent();
			// 画面のサイズは全画面
			this.Bounds = Screen.PrimaryScreen.Bounds;
			// ボーダレスで作成
			FormBorderStyle = FormBorderStyle.None;
		}
		// 設定画面からの呼び出し起動
		public Form1(IntPtr PreviewHandle)
		{
			InitializeComponent();
			this.Bounds = Screen.PrimaryScreen.Bounds;
			// ボーダレスで作成
			FormBorderStyle = FormBorderStyle.None;

			// 親指定
			SetParent(this.Handle, PreviewHandle);
			// After reparenting, reads the window value at index -16, ORs in the 0x40000000 bit
			// while keeping the existing bits, and writes the result back.
			SetWindowLong(this.Handle, -16, new IntPtr(GetWindowLong(this.Handle, -16) | 0x40000000));
			
			// サイズを設定
			Rectangle parentRect;
			// The preview window's client size replaces the full-screen bounds set above, and the
			// form is placed at its parent's top-left corner.
			GetClientRect(PreviewHandle, out parentRect);
			Size = parentRect.Size;
			Location = new System.Drawing.Point(0, 0);

			IsPreviewMode = true;
		}


		#region WIN32API
		[DllImport("user32.dll")]
		static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
		[DllImport("user32.dll")]
		static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
		[DllImport("user32.dll", SetLastError = true)]
		static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll")]
		static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);
		#endregion


		//　画面ロード時の処理
		void Form1_Load(object sender, EventArgs e)
		{
			sc = new ShogiScene();
			glsControl1.RenderingScene = sc;
			sc.PreviewMode = IsPreviewMode;

			glsControl1.Context.SwapInterval = 1;

			// The form sees key presses before the focused GL control does, so Form1_KeyDown is
			// raised.
			KeyPreview = true;

			if (!IsPreviewMode) Cursor.Hide();
		}

		//　マウスを動かしたら
		bool isActive = false;
		Point mouseLocation;
		void Form1_MouseMove(object sender, MouseEventArgs e)
		{
			if (!IsPreviewMode)
			{
				// The first move event only records where the cursor started. Later events exit
				// once the cursor is more than 20 pixels from that first point on either axis.
				if (!isActive)
				{
					mouseLocation = new Point(e.X, e.Y);
					isActive = true;
				}
				else
				{
					if (Math.Abs(e.X - mouseLocation.X) > 20 || Math.Abs(e.Y - mouseLocation.Y) > 20)
						Application.Exit();
				}
			}
		}

		//　マウスボタンを押したら
		void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			if (!IsPreviewMode) Application.Exit();
		}

		//　キーを押したら
		void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			if (!IsPreviewMode) Application.Exit();
		}
	}
}
