using System.Drawing.Drawing2D;

namespace MiniMusicPlayer
{
    /// <summary>
    /// Outline of the whole window at the given size, with corners rounded by radius; a radius of
    /// 0 gives the plain rectangle.
    /// </summary>
    public class borderStyle
    {
        public GraphicsPath graPath = new GraphicsPath();

        public borderStyle(int width, int height, int radius)
        {
            if (radius <= 0)
            {
                graPath.AddRectangle(new System.Drawing.Rectangle(0, 0, width, height));
                return;
            }
            int d = radius * 2;
            graPath.AddArc(0, 0, d, d, 180, 90);
            graPath.AddArc(width - d, 0, d, d, 270, 90);
            graPath.AddArc(width - d, height - d, d, d, 0, 90);
            graPath.AddArc(0, height - d, d, d, 90, 90);
            graPath.CloseFigure();
        }
    }
}
