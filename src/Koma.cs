/*
 * Move holds one move as a start square and an end square, the piece kind, a promotion flag and
 * the side making it. Koma is one piece. Its x and y are kept in thousandths of a board unit and
 * are converted to board units when drawn through ShogiLib. Its animations are per-frame state
 * machines: BanMove and Appear each advance one step per call and return true until the whole
 * sequence, including the closing pause, is done. A caller therefore repeats the call every frame
 * until it returns false. The current phase is kept in mmode, amode and SleepCount between calls.
 */
using System;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using GLSharp;
using Boolean = System.Boolean;

namespace GLSharp_template
{
	// 指し手の情報を格納
	struct Move{
		public int initx, inity, finalx, finaly;
		public KomaKind kind;
		public bool propotion;
		public bool sente;

		public Move(int ix, int iy, int fx, int fy, KomaKind ikind, bool iprop, bool isente){
			initx = ix;
			inity = iy;
			finalx = fx;
			finaly = fy;
			kind = ikind;
			propotion = iprop;
			sente = isente;
		}
	}

	// 将棋の駒情報
	class Koma{
		// 座標情報
		public int x{ get; set; } // コマの座標情報（1000分の1）
		public int y{ get; set; }
		private double z;
		public double yangle;
		public KomaKind kind = KomaKind.Fu; // 駒の種類
		public bool sente = true; // 先手か後手か
		public ShogiLib SLib;
		
		// 初刻表示用の縮尺
		private double xyscale = 1;
		private double zscale = 1;

		KomaManager KomaMan;
		
		// 移動モード
		enum movemode{
			UP,
			MOVE,
			DOWN,
			SLEEP,
		};
		private movemode mmode;
		
		// 消滅で使う
		private Koma vanishtarget;

		// 出現で使う
		private bool IsMotigomaPlus = true;
		
		// 出現モード
		enum AppearMode{
			APPEAR,
			SLEEP,
		};
		private AppearMode amode;
		
		// スリープ経過カウント
		private int SleepCount;
		
		// コンストラクタ（初期化処理）
		// 初期配置などに使う
		public Koma(ShogiLib ISLib, int ShogibanX, int ShogibanY, KomaKind kindi, bool sentei, KomaManager iKomaMan){
			SLib = ISLib;
			// Square to coordinate: column 1 gives 20000, column 5 gives 0 and column 9 gives
			// -20000. Squares are 5 units apart and the board is centred on the origin.
			x = ( 20 - 5 * (ShogibanX-1) ) * 1000;
			y = ( 20 - 5 * (ShogibanY-1) ) * 1000;
			kind = kindi;
			sente = sentei;
			this.KomaMan = iKomaMan;
		}
		/// <summary>
		/// This overload starts the piece at 0.1 scale and raised to z 5, which is the state Appear
		/// grows and lowers it from.
		/// </summary>
		public Koma(ShogiLib ISLib, int ShogibanX, int ShogibanY, KomaKind kindi, bool sentei, bool set, KomaManager iKomaMan){
			SLib = ISLib;
			x = ( 20 - 5 * (ShogibanX-1) ) * 1000;
			y = ( 20 - 5 * (ShogibanY-1) ) * 1000;
			kind = kindi;
			sente = sentei;
			xyscale = 0.1;
			zscale = 0.1;
			z = 5;
			this.KomaMan = iKomaMan;
		}
		
		// 形成中に必要なので追加
		public void SetShogiLib(ShogiLib ISLib){
			SLib = ISLib;
		}
		
		// 特定の座標に駒を配置する
		public void SetShogibanPos(int xi, int yi){
			x = ( 20 - 5 * (xi-1) ) * 1000;
			y = ( 20 - 5 * (yi-1) ) * 1000;
		}
		
		// 表示
		public void Show(){
			// 実態があれば
			if (SLib != null){
				SLib.Koma(x/1000.0, y/1000.0, z, 0.7, yangle, xyscale, zscale, kind, sente);
			}
		}
		
		// 特定の座標に移動させる
		public Boolean XYMove(int InitShogibanX, int InitShogibanY, int FinalShogibanX, int FinalShogibanY, int delta, Boolean prop, double PropDelta){
			// The per-call step is the whole distance divided by delta, using integer division.
			// From 7,7 to 7,6, y goes from -10000 to -5000, so delta 50 gives 100 per call over 50
			// calls. Steps are added to the current x and y, so the piece must already stand on
			// the start square.
			int px = ( 20 - 5 * (InitShogibanX-1) ) * 1000,
			    py = ( 20 - 5 * (InitShogibanY-1) ) * 1000,
			    qx = ( 20 - 5 * (FinalShogibanX-1) ) * 1000,
			    qy = ( 20 - 5 * (FinalShogibanY-1) ) * 1000;
			
			// 移動単位を計算
			int sx = (qx - px) / delta,
			    sy = (qy - py) / delta;
				
			// 座標に変化がなければ
			if (sx == 0 && sy == 0){
				// A zero step ends the phase at once without moving. This happens when start and
				// end are the same square, or when the distance is smaller than delta.
				return false;
			}
			
			// 駒を移動する
			x += sx;
			y += sy;
			
			// 成るアニメーションのとき
			if (prop){
				// During a promotion the piece turns about y by PropDelta each step, and the angle
				// stops at 180.
				yangle += PropDelta;
				if (yangle >= 180) yangle = 180;
			}

			// 座標が終了点についたら
			if ( x == qx && y == qy){
				return false;
			}else{
				return true;
			}
		}
		
		// 指定した座標(z)に移動する
		public Boolean ZMove(double Finalz, double delta){
			// The sign of delta picks the direction. On the step that reaches or passes Finalz, z
			// is clamped to Finalz and the call returns false.
			z += delta;
			// 上昇過程
			if (delta >= 0){
				if (z >= Finalz){
					z = Finalz;
					return false;
				}
			}else{
				if (z <= Finalz){
					z = Finalz;
					return false;
				}
			}
			return true;
		}
		
		// 駒を地面に載せる
		public Boolean BanMove(int InitShogibanX, int InitShogibanY, int FinalShogibanX, int FinalShogibanY, int XYdelta, double Finalz, double Zdelta, Koma VanishTarget, double VanishDelta, 
		                       Boolean prop, double PropDelta, int MaxSleepCount){
			vanishtarget = VanishTarget;
			
			// The phases run in order UP, MOVE, DOWN, SLEEP. The call that finishes SLEEP returns
			// false and sets the phase back to UP, so the same piece can carry a later move.
			switch(mmode){
				case movemode.UP:
				// 持ち上げる
				if (! ZMove(Finalz, Zdelta) ){
					mmode = movemode.MOVE;
				}
				break;
				case movemode.MOVE:
				// 指定した座標に移動させる
				if (! XYMove(InitShogibanX, InitShogibanY, FinalShogibanX, FinalShogibanY, XYdelta, prop, PropDelta) ){
					mmode = movemode.DOWN;
				}
				break;
				// The captured piece shrinks in the same calls that lower this one. Once its scale
				// is at or below zero, Vanish returns false on every later DOWN call.
				// IsMotigomaPlus therefore lets the hand count rise only once per capture, and it
				// is set back when this piece lands.
				case movemode.DOWN:
				// 先に消滅させておく
				if (VanishTarget != null && ! vanishtarget.Vanish(VanishDelta) ){
					// 持ち駒の枚数を増加
					if (IsMotigomaPlus){
						KomaKind mkind;
						// A captured promoted piece goes into the hand as its unpromoted kind; for
						// example, Ryu becomes Hisha and To becomes Fu.
						if (      vanishtarget.kind == KomaKind.To){
							mkind = KomaKind.Fu;
						}else if (vanishtarget.kind == KomaKind.NKyo){
							mkind = KomaKind.Kyo;
						}else if (vanishtarget.kind == KomaKind.NKei){
							mkind = KomaKind.Kei;
						}else if (vanishtarget.kind == KomaKind.NGin){
							mkind = KomaKind.Gin;
						}else if (vanishtarget.kind == KomaKind.Ryu){
							mkind = KomaKind.Hisha;
						}else if (vanishtarget.kind == KomaKind.Uma){
							mkind = KomaKind.Kaku;
						}else{
							mkind = vanishtarget.kind;
						}

						// 取られた駒を相手側の持ち駒に追加
						if (vanishtarget.sente){
							KomaMan.GoteMoti[mkind] = KomaMan.GoteMoti[mkind] + 1;
						}else{
							KomaMan.SenteMoti[mkind] = KomaMan.SenteMoti[mkind] + 1;
						}

						IsMotigomaPlus = false;
					}

					vanishtarget = null; // 参照を削除する
				}
				// 駒を置く
				if (! ZMove(0, -Zdelta) ){
					// 持ち駒係数増加のフラグを戻す
					IsMotigomaPlus = true;
					// スリープへ移る
					mmode = movemode.SLEEP;
				}
				break;
				case movemode.SLEEP:
				// With MaxSleepCount 60, Sleep returns true for 60 calls and false on the 61st.
				if (! Sleep(MaxSleepCount) ){
					mmode = movemode.UP;
					return false; // スリープが終わったらfalseにする
				}
				break;
				default:
				// サポートしていないmodeなら終了する
				Application.Exit();
				break;
			}
			
			return true;
		}
		
		// 消滅させる
		public Boolean Vanish(double delta){
			// Both scales fall together by delta. Starting from 1, the piece is gone after about
			// 1/delta calls.
			xyscale -= delta;
			zscale -= delta;
			
			if (xyscale <= 0 && zscale <= 0){
				return false; // 終了するときはfalseにする
			}else{
				return true;
			}
		}
		
		// 出現させる
		public Boolean Appear(double delta, double Zdelta, int MaxSleepCount){
			switch(amode){
				case AppearMode.APPEAR:
				// First both scales grow to 1, clamped. Then z drops by Zdelta to 0. Then the
				// piece pauses, and the pause's last call returns false and resets the mode to
				// APPEAR.
				if (xyscale < 1 || zscale < 1){
					xyscale += delta;
					zscale += delta;
					// 1を超えたら
					if (xyscale >= 1) xyscale = 1;
					if (zscale >= 1) zscale = 1;
				}else{
					// 駒を下ろす
					if (z > 0){
						z -= Zdelta;
						// 0を越えたら
						if (z <= 0) z = 0;
					}else{
						amode = AppearMode.SLEEP;
					}
				}
				break;
				case AppearMode.SLEEP:
				if (! Sleep(MaxSleepCount) ){
					amode = AppearMode.APPEAR;
					return false; // スリープが終わったらfalseにする
				}
				break;
				default:
				// サポートしていないmodeなら終了する
				Application.Exit();
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Returns false on the call that takes SleepCount past MaxSleepCount and resets the
		/// counter to 0. BanMove and Appear on the same piece share this counter.
		/// </summary>
		public Boolean Sleep(int MaxSleepCount){
			SleepCount++;
			if (SleepCount > MaxSleepCount){
				SleepCount = 0;
				return false;
			}
			return true;
		}
	}
}
