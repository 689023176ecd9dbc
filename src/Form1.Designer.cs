using System;
using System.Windows.Forms;

namespace GLSharp_template
{
	partial class Form1
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private GLSharp.GLSControl glsControl1;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.glsControl1 = new GLSharp.GLSControl();
			
			this.SuspendLayout();
			
			// create glsControl1
			this.glsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glsControl1.Location = new System.Drawing.Point(0, 0);
			this.glsControl1.Name = "glsControl1";
			this.glsControl1.PixelFormat.AccumBits = ((System.Byte)64);
			this.glsControl1.PixelFormat.AlphaBits = ((System.Byte)8);
			this.glsControl1.PixelFormat.AuxBuffers = ((System.Byte)4);
			this.glsControl1.PixelFormat.ColorBits = ((System.Byte)32);
			this.glsControl1.PixelFormat.DepthBits = ((System.Byte)24);
			this.glsControl1.PixelFormat.DoubleBuffer = true;
			this.glsControl1.PixelFormat.PixelType = GLSharp.PfdPixelType.TYPE_RGBA;
			this.glsControl1.PixelFormat.StencilBits = ((System.Byte)0);
			this.glsControl1.PixelFormatAttribute.Acceleration = GLSharp.PFAAccelerationType.ACCELERATED;
			this.glsControl1.PixelFormatAttribute.SampleBuffers = 0;
			this.glsControl1.PixelFormatAttribute.Samples = 0;
			this.glsControl1.Size = new System.Drawing.Size(400, 427);
			this.glsControl1.TabIndex = 0;

			// Form1
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 427);
			this.Controls.Add(this.glsControl1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Form1";
			this.Text = "Earth";
			this.Load += new System.EventHandler(this.Form1_Load);
			
			this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
			this.MouseDown += new MouseEventHandler(this.Form1_MouseDown);
			this.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
			
			this.ResumeLayout(false);
		}
		#endregion
	}
}
