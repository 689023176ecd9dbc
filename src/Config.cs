/*
 * Shows a settings window and saves what the user picks. The constructor loads stored values into
 * one Settings instance and copies each value into its control. The handlers let the user pick a
 * kif file, a folder and two colors, and keep the read-only text boxes beside the scroll bars in
 * step. OK copies every control back into that same instance and calls SaveOptions before closing.
 * Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLSharp_template
{
    public partial class Config : Form
    {
        /// <summary>
        /// Holds the settings loaded in the constructor. Only the OK handler changes it and saves
        /// it.
        /// </summary>
        private Settings st;

        public Config()
        {
            InitializeComponent();
            st = new Settings();
            // Every control assignment below reads from st, so the options must be loaded before
            // them.
            st.LoadOptions();

            //kifファイル指定のところの設定
            CF_Tbx_KifFilePath.Text = st.KifPath;
            // Both paths are filled before the read mode is chosen. Checking a radio button raises
            // its CheckedChanged handler, which shows a warning and falls back to the built-in
            // record if the matching path box is still empty.
            CF_Tbx_FolderPath.Text = st.FolderPath;
            // Mode 0 selects the built-in record and 1 a single file. Any other value selects the
            // folder, matching the 2 written by the OK handler.
            switch (st.SKifReadMode)
            {
                case 0:
                    CF_Rbtn_UseDefKif.Checked = true;
                    break;
                case 1:
                    CF_Rbtn_ChooseOneKif.Checked = true;
                    break;
                default:
                    CF_RBtn_ChooseFolder.Checked = true;
                    break;
            }
            //GetDefaultKifの判定
            if (st.ForthReadDefKif)
            {
                CF_Cbx_ForthReadDefKif.Checked = true;
            }
            else
            {
                CF_Cbx_ForthReadDefKif.Checked = false;
            }

            //仰俯角,と拡大縮小の設定
            CF_HScr_Elevation.Value = st.S_elevation;
            CF_Tbx_Elevation.Text = st.S_elevation.ToString();
            CF_HScr_Zoom.Value = st.S_zoom;
            // The zoom is kept as a percentage and shown as a factor, e.g. 60 gives "0.60".
            CF_Tbx_Zoom.Text = string.Format("{0:f2}", st.S_zoom / (double)100);

            //初期角度・回転角度
            CF_HScr_InitAngle.Value = st.S_iangle;
            CF_Tbx_InitAngle.Text = st.S_iangle.ToString();
            CF_HScr_RotateSpeed.Value = st.S_rotatespeed;
            CF_Tbx_RotateSpeed.Text = st.S_rotatespeed.ToString();
            //回転速度
            if (st.S_SPmodespeed == false)
            {
                // The combo box has two items, so only index 0 or 1 is used here.
                CF_Cmbx_RotateSpeed.SelectedIndex = 0;
            }
            else
            {
                CF_Cmbx_RotateSpeed.SelectedIndex = 1;
            }
            //回転モード
            if (st.S_isSPmode == false)
            {
                CF_Rbtn_SPModeFalse.Checked = true;
            }
            else
            {
                CF_Rbtn_SPModeTrue.Checked = true;
            }

            //指し手の移動速度
            CF_Cmbx_MoveSpeed.SelectedIndex = st.S_movespeed;

            //背景色とグリッドの色
            CF_Pnl_BackColor.BackColor = Color.FromArgb(st.S_backcolor);
            CF_Pnl_GridColor.BackColor = Color.FromArgb(st.S_gridcolor);

            //指し手の移動間隔
            CF_Cmbx_MoveInterval.SelectedIndex = st.S_moveinterval;

            
        }

        //kifファイルの選択ボタン
        private void CF_Btn_SelectKifFile_Click(object sender, EventArgs e)
        {
            DialogResult result;
            string filename = String.Empty;

            //ダイアログの設定
            openFileDialog1.Title = "ファイルの選択";
            // The file dialog already requires an existing file; the File.Exists check below tests
            // it again after the dialog closes.
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "kifファイル|*.kif";
            result = openFileDialog1.ShowDialog();

            //OKなら読み込む
            if (result == DialogResult.OK)
            {
                filename = openFileDialog1.FileName;
                //存在しないなら抜ける
                if (System.IO.File.Exists(filename) == false)
                {
                    MessageBox.Show("ファイルが存在しません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                CF_Tbx_KifFilePath.Text = filename;
            }
        }

        //フォルダ選択
        private void CF_Btn_SelectFolder_Click(object sender, EventArgs e)
        {
            DialogResult result;
            string filename = String.Empty;

            // The selected path text is only updated on OK, so cancelling keeps the earlier
            // folder.
            result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    filename = folderBrowserDialog1.SelectedPath;
                }
                catch (Exception)
                {
                    MessageBox.Show("フォルダが認識できません", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                CF_Tbx_FolderPath.Text = filename;
            }
        }

        //1つのkifファイルを指定するラジオボタン
        private void CF_Rbtn_ChooseOneKif_CheckedChanged(object sender, EventArgs e)
        {
            // Checking UseDefKif unchecks this button, since both sit in the same group box. That
            // raises this handler again with Checked false, so the warning is not repeated.
            if (CF_Tbx_KifFilePath.Text == String.Empty && CF_Rbtn_ChooseOneKif.Checked == true)
            {
                MessageBox.Show("kifファイルを指定してください", "注意", MessageBoxButtons.OK);
                CF_Rbtn_UseDefKif.Checked = true;
            }
        }

        //フォルダ指定のラジオボタン
        private void CF_RBtn_ChooseFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (CF_Tbx_FolderPath.Text == String.Empty && CF_RBtn_ChooseFolder.Checked == true)
            {
                MessageBox.Show("フォルダを指定してください", "注意", MessageBoxButtons.OK);
                CF_Rbtn_UseDefKif.Checked = true;
            }
        }

        #region 視点設定のスクロールバー制御
        //仰俯角のスクロールバー
        private void CF_HScr_Elevation_Scroll(object sender, ScrollEventArgs e)
        {
            // A user can only scroll to Maximum - LargeChange + 1. With the default LargeChange of
            // 10 that is 99 - 10 + 1 = 90, matching the label's range.
            CF_Tbx_Elevation.Text = CF_HScr_Elevation.Value.ToString();
        }

        //拡大縮小のスクロールバー
        private void CF_HScr_Zoom_Scroll(object sender, ScrollEventArgs e)
        {
            // The reachable maximum is 209 - 10 + 1 = 200, shown as "2.00".
            CF_Tbx_Zoom.Text = string.Format("{0:f2}", CF_HScr_Zoom.Value / (double)100);
        }

        //初期角度のスクロールバー
        private void CF_HScr_InitAngle_Scroll(object sender, ScrollEventArgs e)
        {
            // The reachable maximum is 369 - 10 + 1 = 360.
            CF_Tbx_InitAngle.Text = CF_HScr_InitAngle.Value.ToString();
        }

        //回転速度のスクロールバー
        private void CF_HScr_RotateSpeed_Scroll(object sender, ScrollEventArgs e)
        {
            // LargeChange is 5 here, so the reachable maximum is 49 - 5 + 1 = 45.
            CF_Tbx_RotateSpeed.Text = CF_HScr_RotateSpeed.Value.ToString();
        }

        #endregion

        //背景色、グリッドの色の指定
        private void CF_Pnl_BackColor_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // Both color panels share colorDialog1, and its Color is not set before ShowDialog.
            // The dialog therefore opens on the last color picked in either panel, not on this
            // panel's color.
            result = colorDialog1.ShowDialog();
            
            if (result == DialogResult.OK)
            {
                CF_Pnl_BackColor.BackColor = colorDialog1.Color;
            }
        }

        private void CF_Pnl_GridColor_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = colorDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                CF_Pnl_GridColor.BackColor = colorDialog1.Color;
            }
        }

        //設定を保存
        private void CF_Btn_OK_Click(object sender, EventArgs e)
        {
            //kifファイル、フォルダの指定の設定
            st.KifPath = CF_Tbx_KifFilePath.Text;
            st.FolderPath = CF_Tbx_FolderPath.Text;
            // This maps the radio buttons back to 0, 1 or 2, matching the constructor's switch.
            if (CF_Rbtn_UseDefKif.Checked == true)
            {
                st.SKifReadMode = 0;
            }
            else if (CF_Rbtn_ChooseOneKif.Checked == true)
            {
                st.SKifReadMode = 1;
            }
            else
            {
                st.SKifReadMode = 2;
            }
            //GetDefaultKifもtrueなら、記録しておく
            if (CF_Cbx_ForthReadDefKif.Checked)
            {
                st.ForthReadDefKif = true;
            }
            else
            {
                st.ForthReadDefKif = false;
            }

            //仰角俯角と、拡大縮小の設定
            st.S_elevation = CF_HScr_Elevation.Value;
            // The raw scroll bar percentage is stored, not the factor shown in the text box.
            st.S_zoom = CF_HScr_Zoom.Value;

            //初期角度と回転角度の設定
            st.S_iangle = CF_HScr_InitAngle.Value;
            st.S_rotatespeed = CF_HScr_RotateSpeed.Value;
            if (CF_Rbtn_SPModeFalse.Checked == true)
            {
                st.S_isSPmode = false;
            }
            else
            {
                st.S_isSPmode = true;
            }
            //回転速度の設定
            if (CF_Cmbx_RotateSpeed.SelectedIndex == 0)
            {
                st.S_SPmodespeed = false;
            }
            else
            { 
                st.S_SPmodespeed = true;
            }

            //指し手の移動速度の設定
            st.S_movespeed = CF_Cmbx_MoveSpeed.SelectedIndex;

            //背景色とグリッドの色の設定
            st.S_backcolor = CF_Pnl_BackColor.BackColor.ToArgb();
            st.S_gridcolor = CF_Pnl_GridColor.BackColor.ToArgb();

            //指し手の移動間隔
            st.S_moveinterval = CF_Cmbx_MoveInterval.SelectedIndex;

            //以上の設定をセーブする
            st.SaveOptions();

            //この設定画面を閉じる
            this.Close();
        }

        //Cancel
        private void CF_Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved here, so changes made in the dialog are dropped.
            this.Close();
        }

    }
}
