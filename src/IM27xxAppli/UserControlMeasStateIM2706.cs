/*
 * Shows a strip of small labels with the measurement conditions (frequency, shift, voltage, range,
 * speed, circuit, cable length), the open/short/load correction states and a check-mode marker,
 * all laid out in the designer part. Callers push display text through the text-update methods,
 * which only assign the label text. The correction methods color a label from two OFFON values.
 * The showMeasStateIcon setting governs visibility: the constructor applies it through
 * VisibleCorrState, and CheckModeLabelUpdate also requires it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class UserControlMeasStateIM2706 : UserControl
    {

        /*******************************************************************************
         * @brief   デフォルトコンストラクタ（再描画無し）
         ******************************************************************************/
        public UserControlMeasStateIM2706()
        {
            // Must run first, because it creates every label used below.
            InitializeComponent();
            // Both E moni labels start hidden, and VisibleCorrState never changes them.
            labelEmoni.Visible = false;
            labelEmoni2.Visible = false;

            // The setting is read once here, so a later change of the setting takes effect only
            // through another VisibleCorrState call.
            VisibleCorrState(Properties.Settings.Default.showMeasStateIcon);

        }
        /// <summary>
        /// Shows or hides every status label except the two E moni labels. This includes
        /// labelCheckMode, whose visibility CheckModeLabelUpdate also sets, so whichever of the two
        /// runs last decides it.
        /// </summary>
        public void VisibleCorrState(bool tf)
        {
            labelLoad.Visible = tf;
            labelOpen.Visible = tf;
            labelShort.Visible = tf;
            labelFreqShift.Visible = tf;
            labelCable.Visible = tf;
            labelFreq.Visible = tf;
            labelVolt.Visible = tf;
            labelRange.Visible = tf;
            labelSpeed.Visible = tf;
            labelCircuit.Visible = tf;
            labelCheckMode.Visible = tf;
        }

        /**
        * @brief 外部制御モニタ表示
        * @param 表示文字列
        * @retval なし
        */
        public void EMoniDrawing(string str)
        {

        }

        /***************************************************************************//**
        * @brief 補正ラベル色更新
        * @param 補正状態 OFF or ON, 補正値有効 OFF or ON, 対象ラベル
        * @retval なし
        ******************************************************************************/
        private void CorrLabelDrawing(OFFON state,OFFON valid, Label label)
        {
            // The state is tested before validity, so OFF gives light gray whatever valid is; (ON,
            // OFF) gives salmon and (ON, ON) gives deep sky blue.
            if (state == OFFON.OFF)
            {
                label.BackColor = Color.LightGray;
                return;
            }

            if (valid == OFFON.OFF)
            {
                label.BackColor = Color.Salmon;
                return;
            }

             label.BackColor = Color.DeepSkyBlue;


        }
        
        /*******************************************************************************
         * @brief   Openラベル更新
         * @param   補正状態, 補正値有効
         * @retval  なし
         ******************************************************************************/
        public void OpenLabelUpdate(OFFON state,OFFON valid)
        {
            // Open, Short and Load all use the same color rule, each on its own label.
            CorrLabelDrawing(state, valid, labelOpen);
        }

        /*******************************************************************************
         * @brief   Shortラベル更新
         * @param   補正状態, 補正値有効
         * @retval  なし
         ******************************************************************************/
        public void ShortLabelUpdate(OFFON state, OFFON valid)
        {
            CorrLabelDrawing(state, valid, labelShort);
        }
        

        /*******************************************************************************
         * @brief   Loadラベル更新
         * @param   補正状態, 補正値有効
         * @retval  なし
         ******************************************************************************/
        public void LoadLabelUpdate(OFFON state, OFFON valid)
        {
            CorrLabelDrawing(state, valid, labelLoad);
        }
            

        /***************************************************************************//**
        * @brief 周波数シフトラベル更新
        * @param   表示文字列
        * @retval  なし
        ******************************************************************************/
        public void FreqShiftLabelUpdate(string str)
        {
            // The text is shown as given; the label's minimum and maximum size hold it at 38 by 13
            // pixels, so longer text does not widen it.
            labelFreqShift.Text = str;
        }

        /*******************************************************************************
         * @brief   ケーブル長ラベル更新
         * @param   表示文字列
         * @retval  なし
         ******************************************************************************/
        public void CableLabelUpdate(string str)
        {
            labelCable.Text = str;
        }

       
        /*******************************************************************************
         * @brief   電圧ラベル更新
         * @param   表示文字列
         * @retval  なし
         ******************************************************************************/
        public void VoltLabelUpdate(string str)
        {
            labelVolt.Text = str;
          
        }

        /*******************************************************************************
         * @brief   周波数ラベル更新
         * @param   表示文字列
         * @retval  なし
         ******************************************************************************/
        public void FreqLabelUpdate(string str)
        {
            labelFreq.Text = str;

        }


        /*******************************************************************************
         * @brief   レンジラベル更新
         * @param   表示文字列
         * @retval  なし
         ******************************************************************************/
        public void RangeLabelUpdate(string str)
        {
            labelRange.Text = str;

        }


        /*******************************************************************************
         * @brief   測定速度ラベル更新
         * @param   表示文字列
         * @retval  なし
         ******************************************************************************/
        public void SpeedLabelUpdate(string str)
        {
            labelSpeed.Text = str;

        }

        /*******************************************************************************
         * @brief   等価回路ラベル更新
         * @param   表示文字列
         * @retval  なし
         ******************************************************************************/
        public void CircuitLabelUpdate(string str)
        {
            labelCircuit.Text = str;
        }
        /*******************************************************************************
         * @brief   チェックモードラベル表示更新
         * @param   表示する場合true
         * @retval  なし
         ******************************************************************************/
        public void CheckModeLabelUpdate(bool IsShow)
        {
            // Shown only when requested and when showMeasStateIcon is on, so with the setting off
            // a true IsShow still hides the label.
            labelCheckMode.Visible = IsShow && Properties.Settings.Default.showMeasStateIcon;

        }
    }
}
