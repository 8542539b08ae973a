using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UCCurrentTime
{
    public partial class UserControl1
    {
        private System.Windows.Forms.PictureBox picBoxLeft;
        private System.Windows.Forms.PictureBox picBoxRight;
        private System.Windows.Forms.PictureBox picBoxMiddle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            picBoxMiddle = new System.Windows.Forms.PictureBox();
            picBoxRight = new System.Windows.Forms.PictureBox();
            picBoxLeft = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(picBoxMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picBoxLeft)).BeginInit();
            this.SuspendLayout();
            //
            // picBoxMiddle
            //
            picBoxMiddle.Location = new System.Drawing.Point(8, 0);
            picBoxMiddle.Name = "picBoxMiddle";
            picBoxMiddle.Size = new System.Drawing.Size(0, 10);
            picBoxMiddle.TabIndex = 3;
            picBoxMiddle.TabStop = false;
            //
            // picBoxRight
            //
            picBoxRight.Dock = DockStyle.Right;
            picBoxRight.Location = new System.Drawing.Point(8, 0);
            picBoxRight.Name = "picBoxRight";
            picBoxRight.Size = new System.Drawing.Size(8, 10);
            picBoxRight.TabIndex = 2;
            picBoxRight.TabStop = false;
            //
            // picBoxLeft
            //
            picBoxLeft.Dock = DockStyle.Left;
            picBoxLeft.Location = new System.Drawing.Point(0, 0);
            picBoxLeft.Name = "picBoxLeft";
            picBoxLeft.Size = new System.Drawing.Size(8, 10);
            picBoxLeft.TabIndex = 1;
            picBoxLeft.TabStop = false;
            //
            // UserControl1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(picBoxMiddle);
            this.Controls.Add(picBoxRight);
            this.Controls.Add(picBoxLeft);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(16, 10);
            this.SizeChanged += new EventHandler(UserControl1_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(picBoxMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picBoxLeft)).EndInit();
            this.ResumeLayout(false);
        }
        public int UCTime
        {
            get { return this.Width; }
            set
            {
                if (value < 16)
                {
                    this.Width = value + 16;
                }
                else
                {
                    this.Width = value;
                }
            }
        }
        public System.Drawing.Image LeftBackImage
        {
            set { picBoxLeft.BackgroundImage = value; }
            get { return picBoxLeft.BackgroundImage; }
        }
        public Image RightBackImage
        {
            set { picBoxRight.BackgroundImage = value; }
            get { return picBoxRight.BackgroundImage; }
        }
        public Image MiddleBackImage
        {
            set { picBoxMiddle.BackgroundImage = value; }
            get { return picBoxMiddle.BackgroundImage; }
        }
        private System.ComponentModel.IContainer components = null;
    }
}
