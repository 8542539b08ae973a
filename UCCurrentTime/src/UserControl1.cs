/*
 * Builds a 10-pixel-high bar from an 8-pixel left cap, an 8-pixel right cap and a middle strip at
 * x=8 that fills the gap between them; the size handler keeps the height fixed and the strip's
 * width in step with the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UCCurrentTime
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            this.InitializeComponent();

            //设置3个PictureBox初始宽高度
            picBoxLeft.Size = new System.Drawing.Size(8, 10);
            picBoxRight.Size = new System.Drawing.Size(8, 10);
            picBoxMiddle.Size = new System.Drawing.Size(0, 10);

            //设置PictureBox1和2的停靠属性
            picBoxLeft.Dock = DockStyle.Left;
            picBoxRight.Dock = DockStyle.Right;
            // The two caps take 16 pixels, so the strip gets whatever is left; at the default
            // width of 16 it is 0.
            picBoxMiddle.Width = this.Width - 16;
            picBoxMiddle.Location = new System.Drawing.Point(8, 0);

            // 设置默认背景色和透明
            this.BackColor = System.Drawing.Color.Transparent;
            picBoxLeft.BackColor = System.Drawing.Color.Transparent;
            picBoxRight.BackColor = System.Drawing.Color.Transparent;
            picBoxMiddle.BackColor = System.Drawing.Color.Transparent;

            //显示背景图片
            picBoxLeft.BackgroundImage = LeftBackImage;
            picBoxRight.BackgroundImage = RightBackImage;
            picBoxMiddle.BackgroundImage = MiddleBackImage;
        }
        private void UserControl1_SizeChanged(object sender, EventArgs e)
        {
            // UCTime returns Width, so only the height is forced to 10; a width of 100 then leaves
            // a 92-pixel strip.
            this.Size = new System.Drawing.Size(UCTime, 10);
            picBoxMiddle.Width = this.Width - 16;
        }
    }
}
