/*
 * Paints a radio button by hand: the standard 16-pixel circle, then three fixed text pieces drawn
 * left to right, with two horizontal lines across the middle piece; the control's Text property is
 * not drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace 精算システム_維持補修
{
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// UserPaint hands all drawing to OnPaint below.
        /// </summary>
        public CustomRadioButton()
        {
            // ボタンのスタイルを設定
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // 背景を描画
            e.Graphics.Clear(this.BackColor);

            // ラジオボタンの描画
            ControlPaint.DrawRadioButton(e.Graphics, new Rectangle(0, 0, 16, 16), Checked ? ButtonState.Checked : ButtonState.Normal);

            //テキストを3つに分ける!!
            string text1 = "汚水";
            string text2 = "(上部)";
            string text3 = "ます";

            // Text starts two pixels past the 16-pixel circle.
            const float XPoint = 18;

            // 最初のテキストを描画
            SizeF textSize1 = e.Graphics.MeasureString(text1, this.Font);
            e.Graphics.DrawString(text1, this.Font, Brushes.Black, XPoint, 0);

            // 2つ目のテキストを描画
            float xPos = XPoint + textSize1.Width;
            // Each piece starts where the previous piece's measured width ends.
            SizeF textSize2 = e.Graphics.MeasureString(text2, this.Font);
            e.Graphics.DrawString(text2, this.Font, Brushes.Black, xPos, 0);

            //線描画するためのねん
            float yLineFont = this.Font.Height / 4f;
            // Lines sit at one quarter and three quarters of the font height, so a height of 12
            // gives y = 3 and y = 9.
            float yLineFont2 = this.Font.Height / 4f * 3f;

            // Both lines span exactly the middle piece's width.
            float xLine = xPos + textSize2.Width;

            using (Pen blackPen = new Pen(Color.Black, 1.0F))
            {
                e.Graphics.DrawLine(blackPen, xPos, yLineFont, xLine, yLineFont);
            }
			using (Pen blackPen = new Pen(Color.Black, 1.0F))
			{
				e.Graphics.DrawLine(blackPen, xPos, yLineFont2, xLine, yLineFont2);
			}
			// 3つ目のテキストを描画
			float lastposition = xLine;
            e.Graphics.DrawString(text3, this.Font, Brushes.Black, lastposition, 0);
		}
    }
}
