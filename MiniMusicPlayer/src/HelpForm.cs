/*
 * Help window whose label and OK button are built by InitializeComponent, which the constructor
 * calls.
 */
using System.Windows.Forms;

namespace MiniMusicPlayer
{
    /// <summary>
    /// 帮助窗口：说明迷你音乐播放器的快捷键与托盘菜单，按“确定”返回 DialogResult.OK。
    /// </summary>
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }
    }
}
