/*
 * Holds a shogi position as a 10 by 10 grid of Koma pieces plus per-side counts of pieces in hand.
 * It draws them through the shared ShogiLib and animates record moves one call at a time. The
 * constructor picks animation step sizes from a speed setting and then calls KomasInit to lay out
 * the opening position. A caller passes the same Move to TestMove repeatedly until it returns
 * false: the first call finds the piece and keeps it in target, later calls advance its animation,
 * and the last call writes the result into the grid. Show reads the grid and the hand counts
 * whenever it is called.
 */
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using System.Windows.Forms;

namespace GLSharp_template
{
    class KomaManager
    {
        /// <summary>
        /// Indexed [x, y] with x and y from 1 to 9, matching shogi coordinates; index 0 is never
        /// filled, and a Move whose initx or inity is 0 means a drop from the hand.
        /// </summary>
        Koma[,] komas;    //盤
        Koma koma;        // 現在の駒

        /// <summary>
        /// Only DummyTimer reads or changes this counter.
        /// </summary>
        int SleepCount = 0;                //アニメーション用カウンタ
        /// <summary>
        /// These initial values match the Middle preset; the constructor always overwrites all five
        /// step values because its switch has a default case.
        /// </summary>
        int XYMoveDelta = 100;             //駒移動時の刻み
        double ZDelta = 0.1;               //駒移動時のz軸方向の刻み
        double AppearDelta = 0.01;         //駒が出現する刻み
        double VanishDelta = 0.04;            //駒が消失する刻み
        double PropDelta = 5;              //成る時の変化の刻み
        /// <summary>
        /// Passed on unchanged to Koma.Appear and Koma.BanMove on every animation call.
        /// </summary>
        int MaxSleep;                      //空回し数

        /// <summary>
        /// Keys are the seven kinds that can be held. KomasInit creates each key with 0, and Show
        /// and TestMove read them by indexer, so a missing key would throw.
        /// </summary>
        public Dictionary<KomaKind, int> SenteMoti;       //持ち駒（先手）
        public Dictionary<KomaKind, int> GoteMoti;        //持ち駒（後手）

        ShogiLib SLib;
                
        /// <summary>
        /// target is the piece TestMove is animating and stays set between calls until its
        /// animation ends. vtarget is the piece already on the destination square, if any, handed
        /// to BanMove as the piece being taken.
        /// </summary>
        Koma target, vtarget;         //対象となる駒
        private enum MoveMode         //駒の動作の状態
        {
            SET,
            MOVE
        }

        /// <summary>
        /// Chooses which animation TestMove runs. It is assigned every time target is chosen, so
        /// its initial value is never read first.
        /// </summary>
        MoveMode st = MoveMode.MOVE;  //駒の動作の状態

        public KomaManager(ShogiLib ISLib, MoveSpeed ims, int iMaxSleep)
        {
            // Size 10 so coordinates 1 to 9 index the array directly without subtracting one.
            komas = new Koma[10, 10];
            SenteMoti = new Dictionary<KomaKind, int>();
            GoteMoti = new Dictionary<KomaKind, int>();

            SLib = ISLib;

            //駒の動作の速度を設定
            switch (ims)
            {
                // Each faster preset doubles ZDelta, AppearDelta, VanishDelta and PropDelta and
                // halves XYMoveDelta compared with the next slower one. For example, Lunatic uses
                // ZDelta 0.4 against Middle's 0.1 and XYMoveDelta 25 against 100. Any speed not
                // listed gets the slowest values.
                case MoveSpeed.Lunatic:
                    XYMoveDelta = 25;
                    ZDelta = 0.4;
                    AppearDelta = 0.04;
                    VanishDelta = 0.16;
                    PropDelta = 20;
                    break;
                case MoveSpeed.High:
                    XYMoveDelta = 50;
                    ZDelta = 0.2;
                    AppearDelta = 0.02;
                    VanishDelta = 0.08;
                    PropDelta = 10;
                    break;
                case MoveSpeed.Middle:
                    XYMoveDelta = 100;
                    ZDelta = 0.1;
                    AppearDelta = 0.01;
                    VanishDelta = 0.04;
                    PropDelta = 5;
                    break;
                default:
                    XYMoveDelta = 200;
                    ZDelta = 0.05;
                    AppearDelta = 0.005;
                    VanishDelta = 0.02;
                    PropDelta = 2.5;
                    break;
            }
            MaxSleep = iMaxSleep;

            // Must run after SLib is assigned, since every new Koma receives it.
            KomasInit();
        }

        //駒の配置の初期化
        public void KomasInit()
        {

            //駒配置の初期化
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // All 100 cells are cleared, including the unused row and column 0, so calling
                    // KomasInit again wipes a board left from an earlier game.
                    komas[i, j] = null;
                }
            }

            //それぞれの盤上における駒の配置
            //歩安置
            for (int i = 1; i <= 9; i++)
            {
                // The bool argument is the side: true for sente, whose pieces start on rows 7 to
                // 9, and false for gote on rows 1 to 3.
                komas[i, 7] = new Koma(SLib, i, 7, KomaKind.Fu, true, this);
            }
            for (int i = 1; i <= 9; i++)
            {
                komas[i, 3] = new Koma(SLib, i, 3, KomaKind.Fu, false, this);
            }

            //角安置
            komas[8, 8] = new Koma(SLib, 8, 8, KomaKind.Kaku, true, this);
            komas[2, 2] = new Koma(SLib, 2, 2, KomaKind.Kaku, false, this);

            //飛車
            komas[2, 8] = new Koma(SLib, 2, 8, KomaKind.Hisha, true, this);
            komas[8, 2] = new Koma(SLib, 8, 2, KomaKind.Hisha, false, this);
            //香車
            komas[1, 9] = new Koma(SLib, 1, 9, KomaKind.Kyo, true, this);
            komas[9, 9] = new Koma(SLib, 9, 9, KomaKind.Kyo, true, this);
            komas[1, 1] = new Koma(SLib, 1, 1, KomaKind.Kyo, false, this);
            komas[9, 1] = new Koma(SLib, 9, 1, KomaKind.Kyo, false, this);
            //桂馬
            komas[2, 9] = new Koma(SLib, 2, 9, KomaKind.Kei, true, this);
            komas[8, 9] = new Koma(SLib, 8, 9, KomaKind.Kei, true, this);
            komas[2, 1] = new Koma(SLib, 2, 1, KomaKind.Kei, false, this);
            komas[8, 1] = new Koma(SLib, 8, 1, KomaKind.Kei, false, this);
            //銀
            komas[3, 9] = new Koma(SLib, 3, 9, KomaKind.Gin, true, this);
            komas[7, 9] = new Koma(SLib, 7, 9, KomaKind.Gin, true, this);
            komas[3, 1] = new Koma(SLib, 3, 1, KomaKind.Gin, false, this);
            komas[7, 1] = new Koma(SLib, 7, 1, KomaKind.Gin, false, this);
            //金
            komas[4, 9] = new Koma(SLib, 4, 9, KomaKind.Kin, true, this);
            komas[6, 9] = new Koma(SLib, 6, 9, KomaKind.Kin, true, this);
            komas[4, 1] = new Koma(SLib, 4, 1, KomaKind.Kin, false, this);
            komas[6, 1] = new Koma(SLib, 6, 1, KomaKind.Kin, false, this);

            //玉安置
            komas[5, 9] = new Koma(SLib, 5, 9, KomaKind.Ou, true, this);
            // Sente's king is created as Ou and gote's as Gyoku; TestMove accepts either name for
            // either king.
            komas[5, 1] = new Koma(SLib, 5, 1, KomaKind.Gyoku, false, this);
            
            //持ち駒初期化
            SenteMoti[KomaKind.Fu] = GoteMoti[KomaKind.Fu] = 0;
            SenteMoti[KomaKind.Kyo] = GoteMoti[KomaKind.Kyo] = 0;
            SenteMoti[KomaKind.Kei] = GoteMoti[KomaKind.Kei] = 0;
            SenteMoti[KomaKind.Gin] = GoteMoti[KomaKind.Gin] = 0;
            SenteMoti[KomaKind.Kin] = GoteMoti[KomaKind.Kin] = 0;
            SenteMoti[KomaKind.Hisha] = GoteMoti[KomaKind.Hisha] = 0;
            SenteMoti[KomaKind.Kaku] = GoteMoti[KomaKind.Kaku] = 0;
        }

        //描画
        public void Show()
        {
            //盤上の駒
            foreach (Koma tmp in komas)
            {
                // foreach over a two-dimensional array visits all 100 cells, so empty cells must
                // be skipped.
                if (tmp != null)
                    tmp.Show();
            }

            //持ち駒（先手）
            SenteMotigomaShow(
                SenteMoti[KomaKind.Fu], SenteMoti[KomaKind.Kyo], SenteMoti[KomaKind.Kei],
                SenteMoti[KomaKind.Gin], SenteMoti[KomaKind.Kin], SenteMoti[KomaKind.Hisha],
                SenteMoti[KomaKind.Kaku]);
            //持ち駒（後手）
            GoteMotigomaShow(
                GoteMoti[KomaKind.Fu], GoteMoti[KomaKind.Kyo], GoteMoti[KomaKind.Kei],
                GoteMoti[KomaKind.Gin], GoteMoti[KomaKind.Kin], GoteMoti[KomaKind.Hisha],
                GoteMoti[KomaKind.Kaku]);
        }

        //持ち駒（先手）の表示
        public void SenteMotigomaShow(int nFu, int nKyo, int nKei, int nGin, int nKin, int nHisha, int nKaku)
	{
            // Sente hand pieces go at positive x from 26.5 and negative z, with one row per group:
            // index 0 for Hisha and Kaku, 1 for Kin and Gin, 2 for Kei and Kyo, and 3 and 4 for
            // Fu. Small counts stand 4.4 apart with 0 as the third and fifth arguments. Larger
            // counts keep the first piece that way and pack the rest 2.2 apart with 0.5 and 15
            // instead.
            double[] motigo_z = {2.5, 7.5,12.5,17.5,22.5};   //盤上のz座標

        
            //歩
    		if(nFu <= 5){  
    		// For example, nFu = 3 gives x = 26.5, 30.9 and 35.3.
    		for(int i = 0;i < nFu;i++){
                SLib.Koma(26.5 + 4.4 * i, -motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, true);
    		 }
    		}else if(nFu <= 9){    	
            // From 6 to 9 pawns all stay on row 3: nFu = 7 puts the loose piece at 26.5 and six
            // packed ones from 28.7 to 39.7.
            SLib.Koma(26.5, -motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, true);
    		for(int i = 1;i < nFu;i++){
                SLib.Koma(26.5 + 2.2 * i, -motigo_z[3], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, true);
    		}
    		}else if(nFu <= 14){    	
            // From 10 to 14 pawns, nine go packed on row 4, reaching x = 26.5 + 2.2 * 8 = 44.1.
            // The other nFu - 9 stand 4.4 apart on row 3, so nFu = 12 leaves three there.
            SLib.Koma(26.5, -motigo_z[4], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, true);
    		for(int i = 1;i < 9;i++){
                SLib.Koma(26.5 + 2.2 * i, -motigo_z[4], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, true);
    		}
    		for(int i = 0;i < nFu-9;i++){
                SLib.Koma(26.5 + 4.4 * i, -motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, true);
    		}
            }else{
            // From 15 pawns, the first loose piece sits on row 3 and a second loose piece starts
            // row 4. Row 4 then holds nine and row 3 holds 1 + (nFu - 10). For nFu = 16, row 4 has
            // nine and row 3 has seven, the last at x = 26.5 + 2.2 * 6 = 39.7.
            SLib.Koma(26.5, -motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, true);
    		for(int i = 1;i < 9;i++){
                SLib.Koma(26.5 + 2.2 * i, -motigo_z[4], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, true);
    		}
            SLib.Koma(26.5, -motigo_z[4], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, true);
    		for(int i = 1;i < nFu-9;i++){
                SLib.Koma(26.5 + 2.2 * i, -motigo_z[3], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, true);
    		}
    		}

            //桂
            if (nKei <= 2)
            {
                for (int i = 0; i < nKei; i++)
                {
                    SLib.Koma(26.5 + 4.4 * i, -motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kei, true);
                }
            }
            else
            {
                // More than two knights pack from x = 26.5: nKei = 4 draws at 26.5, 28.7, 30.9 and
                // 33.1.
                SLib.Koma(26.5, -motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kei, true);
                for (int i = 1; i < nKei; i++)
                {
                    SLib.Koma(26.5 + 2.2 * i, -motigo_z[2], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Kei, true);
                }
            }

            //香車
            if (nKyo <= 2)
            {
    		// Lances share row 2 with knights but start from slot 3, x = 26.5 + 4.4 * 3 = 39.7,
    		// leaving room for two loose knights on the left.
    		for(int i = 0+3;i < nKyo+3;i++){
                SLib.Koma(26.5 + 4.4 * i, -motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kyo, true);
    		}
            }
            else
            {
            // 37.5 equals 26.5 + 2.2 * 5, so the loose lance takes packed slot 5 and the loop
            // fills slots 6 to nKyo + 4. nKyo = 3 draws at 37.5, 39.7 and 41.9, which is nKyo
            // pieces in all.
            SLib.Koma(37.5, -motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kyo, true);
    		for(int i = 6;i < nKyo+5;i++){
                SLib.Koma(26.5 + 2.2 * i, -motigo_z[2], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Kyo, true);
    		}
            }

            //金・銀
            if (nKin <= 2)
            {
                for (int i = 0; i < nKin; i++)
                {
                    SLib.Koma(26.5 + 4.4 * i, -motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kin, true);
                }
            }
            else
            {
            SLib.Koma(26.5, -motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kin, true);
    		for(int i = 1;i < nKin;i++){
            SLib.Koma(26.5 + 2.2 * i, -motigo_z[1], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Kin, true);
    		}
            }

            // Silvers use the same slot-3 and 37.5 layout as lances, on row 1 beside the golds.
            if (nGin <= 2)
            {
    		for(int i = 0+3;i < nGin+3;i++){
                SLib.Koma(26.5 + 4.4 * i, -motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Gin, true);
    		}
            }
            else
            {
            SLib.Koma(37.5, -motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Gin, true);
    		for(int i = 6;i < nGin+5;i++){
                SLib.Koma(26.5 + 2.2 * i, -motigo_z[1], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Gin, true);
    		}
            }

            //飛 角
    		for(int i = 0;i < nHisha;i++){
                // Rooks and bishops have no packed layout; bishops start at slot 3, x = 39.7,
                // beside the rooks.
                SLib.Koma(26.5 + 4.4 * i, -motigo_z[0], 0, 0.7, 0, 0.9, 0.9, KomaKind.Hisha, true);
    		}
    		for(int i = 0+3;i < nKaku+3;i++){
                SLib.Koma(26.5 + 4.4 * i, -motigo_z[0], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kaku, true);
    		}
    }

        //持ち駒（後手）の表示
        public void GoteMotigomaShow(int nFu, int nKyo, int nKei, int nGin, int nKin, int nHisha, int nKaku)
	{
            // Mirrors SenteMotigomaShow for gote: every x is negated, z is positive and false is
            // passed as the side, so equal counts give the same arrangement on the opposite side.
            double[] motigo_z = {2.5, 7.5,12.5,17.5,22.5};   //盤上のz座標

        
            //歩
    		if(nFu <= 5){  
    		for(int i = 0;i < nFu;i++){
                SLib.Koma(-26.5 - 4.4 * i, motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, false);
    		 }
    		}else if(nFu <= 9){    	
            SLib.Koma(-26.5, motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, false);
    		for(int i = 1;i < nFu;i++){
                SLib.Koma(-26.5 - 2.2 * i, motigo_z[3], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, false);
    		}
    		}else if(nFu <= 14){    	
            SLib.Koma(-26.5, motigo_z[4], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, false);
    		for(int i = 1;i < 9;i++){
                SLib.Koma(-26.5 - 2.2 * i, motigo_z[4], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, false);
    		}
    		for(int i = 0;i < nFu-9;i++){
                SLib.Koma(-26.5 - 4.4 * i, motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, false);
    		}
            }else{
            SLib.Koma(-26.5, motigo_z[3], 0, 0.7, 0, 0.9, 0.9, KomaKind.Fu, false);
    		for(int i = 1;i < 9;i++){
                SLib.Koma(-26.5 - 2.2 * i, motigo_z[4], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, false);
    		}
            SLib.Koma(-26.5, motigo_z[4], 0, 0.7, 0,0.9, 0.9, KomaKind.Fu, false);
    		for(int i = 1;i < nFu-9;i++){
                SLib.Koma(-26.5 - 2.2 * i, motigo_z[3], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Fu, false);
    		}
    		}

            //桂
            if (nKei <= 2)
            {
                for (int i = 0; i < nKei; i++)
                {
                    SLib.Koma(-26.5 - 4.4 * i, motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kei, false);
                }
            }
            else
            {
                SLib.Koma(-26.5, motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kei, false);
                for (int i = 1; i < nKei; i++)
                {
                    SLib.Koma(-26.5 - 2.2 * i, motigo_z[2], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Kei, false);
                }
            }

            //香車
            if (nKyo <= 2)
            {
    		for(int i = 0+3;i < nKyo+3;i++){
                SLib.Koma(-26.5 - 4.4 * i, motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kyo, false);
    		}
            }
            else
            {
            // -37.5 mirrors the loose piece at packed slot 5, that is -(26.5 + 2.2 * 5).
            SLib.Koma(-37.5, motigo_z[2], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kyo, false);
    		for(int i = 6;i < nKyo+5;i++){
                SLib.Koma(-26.5 - 2.2 * i, motigo_z[2], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Kyo, false);
    		}
            }

            //金・銀
            if (nKin <= 2)
            {
                for (int i = 0; i < nKin; i++)
                {
                    SLib.Koma(-26.5 - 4.4 * i, motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kin, false);
                }
            }
            else
            {
            SLib.Koma(-26.5, motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kin, false);
    		for(int i = 1;i < nKin;i++){
            SLib.Koma(-26.5 - 2.2 * i, motigo_z[1], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Kin, false);
    		}
            }

            if (nGin <= 2)
            {
    		for(int i = 0+3;i < nGin+3;i++){
                SLib.Koma(-26.5 - 4.4 * i, motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Gin, false);
    		}
            }
            else
            {
            SLib.Koma(-37.5, motigo_z[1], 0, 0.7, 0, 0.9, 0.9, KomaKind.Gin, false);
    		for(int i = 6;i < nGin+5;i++){
                SLib.Koma(-26.5 - 2.2 * i, motigo_z[1], 0.5, 0.7, 15, 0.9, 0.9, KomaKind.Gin, false);
    		}
            }

            //飛 角
    		for(int i = 0;i < nHisha;i++){
                SLib.Koma(-26.5 - 4.4 * i, motigo_z[0], 0, 0.7, 0, 0.9, 0.9, KomaKind.Hisha, false);
    		}
    		for(int i = 0+3;i < nKaku+3;i++){
                SLib.Koma(-26.5 - 4.4 * i, motigo_z[0], 0, 0.7, 0, 0.9, 0.9, KomaKind.Kaku, false);
    		}
    }

        //棋譜に応じた駒の動作
        //動作が完了したらfalse、動作中はtrueを返す
        public bool TestMove(Move mv)
        {
            //最初に動かす駒の特定
            if (target == null)
            {
                //持ち駒から盤上に移動
                if ((mv.initx == 0) || (mv.inity == 0))
                {
                    //もし移動先に駒があった場合は棋譜の不備
                    if (komas[mv.finalx, mv.finaly] != null)
                    {
                        // Application.Exit only asks the message loop to close, so the method
                        // still returns. It returns true with target still null, which reports the
                        // move as still running.
                        MessageBox.Show("kifファイルの整合性が取れません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return true;
                    }
                    //そもそも持ち駒に無かったら棋譜の不備
                    if (mv.sente)
                    {
                        // The count is checked before it is decremented, so a drop never takes it
                        // below zero.
                        if (SenteMoti[mv.kind] <= 0)
                        {
                            MessageBox.Show("kifファイルの整合性が取れません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            return true;
                        }
                        SenteMoti[mv.kind]--;
                    }
                    else
                    {
                        if (GoteMoti[mv.kind] <= 0)
                        {
                            MessageBox.Show("kifファイルの整合性が取れません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            return true;
                        }
                        GoteMoti[mv.kind]--;
                    }
                    // This constructor takes one more bool than the calls in KomasInit. The piece
                    // is built at its destination square, and SET mode then plays its appearance.
                    target = new Koma(SLib, mv.finalx, mv.finaly, mv.kind, mv.sente, true,this);
                    // The piece is stored on the board at once so that Show draws it while it
                    // fades in. The SET case below stores the same object again when it has
                    // appeared.
                    komas[mv.finalx, mv.finaly] = target;

                    st = MoveMode.SET;
                }
                //盤上籍の移動
                else if ((komas[mv.initx, mv.inity] != null)
                    && (komas[mv.initx, mv.inity].kind == mv.kind))
                {
                    // A board move needs the origin to hold a piece of the recorded kind. The
                    // piece stays in the grid at its origin, so Show keeps drawing it until the
                    // move finishes.
                    target = komas[mv.initx, mv.inity];
                    //移動先の駒は取られる駒
                    if (komas[mv.finalx, mv.finaly] != null)
                    {
                        // vtarget is set only here and in the king branch and is cleared when the
                        // move ends, so it stays null for a move onto an empty square.
                        vtarget = komas[mv.finalx, mv.finaly];
                    }
                    st = MoveMode.MOVE;
                }
                //先後の区別の不備
                else if (((komas[mv.initx, mv.inity] != null) && 
                    (((komas[mv.initx, mv.inity].kind == KomaKind.Ou) && (mv.kind == KomaKind.Gyoku))
                    ||((komas[mv.initx, mv.inity].kind == KomaKind.Gyoku) && (mv.kind == KomaKind.Ou)))))
                {
                    // Same as the branch above, but lets a record that names the king Ou or Gyoku
                    // move the king stored under the other name.
                    target = komas[mv.initx, mv.inity];
                    //移動先の駒は取られる駒
                    if (komas[mv.finalx, mv.finaly] != null)
                    {
                        vtarget = komas[mv.finalx, mv.finaly];
                    }
                    st = MoveMode.MOVE;
                }

                //棋譜の不備
                else
                {
                    // There is no return here: target stays null, the switch below is skipped and
                    // the method returns true.
                    MessageBox.Show("kifファイルの整合性が取れません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }


            }

            // Later calls skip the search above because target is already set, so mv must be the
            // same move on every call until false is returned.
            if (target != null)
            {
                switch (st)
                {
                //出現
                case MoveMode.SET:
                    // Appear returns false once the appearance has ended; until then the method
                    // falls through to return true.
                    if (!target.Appear(AppearDelta, ZDelta, MaxSleep))
                    {
                        komas[mv.finalx, mv.finaly] = target;
                        target = null;
                        return false;
                    }
                    break;
                    
                //成る・移動
                case MoveMode.MOVE:
                    // The grid is left untouched while BanMove returns true; all board changes for
                    // the move happen only after it returns false.
                    if (!target.BanMove(mv.initx, mv.inity, mv.finalx, mv.finaly,
                        XYMoveDelta, 3, ZDelta, vtarget, VanishDelta,mv.propotion,PropDelta, MaxSleep))
                    {
                        // The taken piece's reference is dropped here, and its grid cell is
                        // overwritten on the next line. This method does not add it to either hand
                        // count.
                        if (vtarget != null)
                        {
                            vtarget = null;
                        }
                        //駒を盤上に戻す
                        komas[mv.finalx, mv.finaly] = target;
                        //成る場合、駒を成駒に変更して駒を曲げる操作を初期化する
                        if (mv.propotion)
                        {
                            // yangle is reset to 0 before the kind changes. Each if tests the kind
                            // left by the earlier ones, but no promoted kind matches a later test,
                            // so at most one change happens. For example, Kaku becomes Uma, while
                            // Kin or a king stays as it is.
                            komas[mv.finalx, mv.finaly].yangle = 0;
                            if (komas[mv.finalx, mv.finaly].kind == KomaKind.Fu) { komas[mv.finalx, mv.finaly].kind = KomaKind.To; }
                            if (komas[mv.finalx, mv.finaly].kind == KomaKind.Kyo) { komas[mv.finalx, mv.finaly].kind = KomaKind.NKyo; }
                            if (komas[mv.finalx, mv.finaly].kind == KomaKind.Kei) { komas[mv.finalx, mv.finaly].kind = KomaKind.NKei; }
                            if (komas[mv.finalx, mv.finaly].kind == KomaKind.Gin) { komas[mv.finalx, mv.finaly].kind = KomaKind.NGin; }
                            if (komas[mv.finalx, mv.finaly].kind == KomaKind.Kaku) { komas[mv.finalx, mv.finaly].kind = KomaKind.Uma; }
                            if (komas[mv.finalx, mv.finaly].kind == KomaKind.Hisha) { komas[mv.finalx, mv.finaly].kind = KomaKind.Ryu; }
                        }
                        //もとの位置は空ける
                        komas[mv.initx, mv.inity] = null;
                        // Clearing target lets the next call with a new Move start its search
                        // again.
                        target = null;
                        return false;
                    }
                    break;
                }
            }
            return true;
        }

        //ダミータイマ
        //300回分だけ準備タイマを空回しする
        public bool DummyTimer()
        {
            // Returns true for the first 300 calls and false on the 301st, which also resets
            // SleepCount to 0 so the cycle repeats.
            SleepCount++;
            if (SleepCount > 300)
            {
                SleepCount = 0;
                return false;
            }
            return true;
        }
    }
}
