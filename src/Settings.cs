/*
 * Settings holds the options as public fields, gives them defaults in the constructor, and stores
 * them as XML in the user application data folder. LoadOptions starts from a default instance.
 * When the file can be deserialized, its contents replace those defaults; when it cannot, the file
 * is rewritten from the defaults. The chosen values are then copied into this instance.
 * XmlSerializer writes only public members, so OptionsPath is never stored and is set again by the
 * constructor.
 */
using System;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;

namespace GLSharp_template
{
	// オプション保存用
	public class Settings{
		public String KifPath;			// 0
		/// <summary>
		/// ShogiScene maps this as follows: 0 reads the built-in game, 1 reads the file at KifPath,
		/// and any other value reads a random file under FolderPath.
		/// </summary>
		public int SKifReadMode;	// 0 1 2
		public bool ForthReadDefKif;	// 1
		public String FolderPath;		// 2
		
		public int S_elevation;			// 45
		/// <summary>
		/// A percent value: ShogiScene sets its Zoom to 60 divided by S_zoom/100, so 200 gives 30.
		/// </summary>
		public int S_zoom;				// 100
		public int S_iangle;			// 0

		// 棋譜再生オプション
		public int S_rotatespeed;   // 10
		public bool S_SPmodespeed;  // false
		public bool S_isSPmode;     // false
		public int S_movespeed;     // 1
		public int S_moveinterval;  // 0

		// 色設定
		public int S_gridcolor;				// 0
		public int S_backcolor;				// 0

		private String OptionsPath;

		public Settings(){
			KifPath = "";
			SKifReadMode = 0; // 0
			ForthReadDefKif = false; // 1
			FolderPath = "";    // 2

			S_elevation = 45;   // 45
			S_zoom = 100;       // 100
			S_iangle = 0;       // 0

			S_rotatespeed = 10;		// 10
			S_SPmodespeed = false;	// false
			S_isSPmode = false;		// false
			S_movespeed = 1;		// 1
			S_gridcolor = System.Drawing.Color.FromArgb(0, 64, 0).ToArgb(); // Green
			S_backcolor = System.Drawing.Color.Black.ToArgb();      // Black
            S_moveinterval = 0;     // 0

			OptionsPath = Application.UserAppDataPath + "\\KifuSaverConfig.dat";
		}

		// 設定のファイルがあるかどうかを返す
		public bool IsOptionFileExisting(){
			FileInfo FI = new FileInfo(OptionsPath);
			return FI.Exists;
		}

		// 設定の読み込み
		public void LoadOptions(){
			Settings Op = new Settings();
			// 設定のファイルがある場合、読み込む
			if( Op.IsOptionFileExisting() ){
				var serializer = new XmlSerializer(GetType());
				var sr = new StreamReader(OptionsPath);
				var reader = new XmlTextReader(sr);
				// Resources that the file refers to externally are not resolved while reading.
				reader.XmlResolver = null;
				
				// 型宣言した型と、引数で渡した型が不整合の時falseを返す			
				try{
					if( serializer.CanDeserialize(reader) ){
						Op = (Settings)serializer.Deserialize(reader);
					}else{		// 不整合だったとき、ファイルを再作成する
						// The reader and stream are closed first so that SaveOptions can reopen
						// the same path for writing. Op still holds the defaults here, so the
						// unusable file is replaced with a default one.
						reader.Close();
						sr.Close();
						Op.SaveOptions();
					}
				}catch(Exception ex) when (ex is XmlException || ex is InvalidOperationException){
					// A file that is cut short or not well-formed XML is rewritten the same way.
					reader.Close();
					sr.Close();
					Op.SaveOptions();
				}
				
				// ファイルを開じる	
				reader.Close();
				sr.Close();
			}
			
			// データをそのままフィールドにコピーする
			KifPath = Op.KifPath;
			SKifReadMode = Op.SKifReadMode;
			ForthReadDefKif = Op.ForthReadDefKif;
			FolderPath = Op.FolderPath;
			
			S_elevation = Op.S_elevation;
			S_zoom = Op.S_zoom;
			S_iangle = Op.S_iangle;
			
			S_rotatespeed = Op.S_rotatespeed;
			S_SPmodespeed = Op.S_SPmodespeed;
			S_isSPmode = Op.S_isSPmode;
			S_movespeed = Op.S_movespeed;
			S_gridcolor = Op.S_gridcolor;
			S_backcolor = Op.S_backcolor;
			S_moveinterval = Op.S_moveinterval;
		}
		
		// 設定の保存
		public void SaveOptions(){
			var sw = new StreamWriter(OptionsPath);
			var serializer = new XmlSerializer(GetType());
			
			// シリアライズして渡す
			serializer.Serialize(sw, this);
			
			// ファイルを閉じる		
			sw.Close();
		}
	}
	
}
