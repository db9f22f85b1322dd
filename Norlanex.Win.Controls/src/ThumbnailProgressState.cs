using System.Windows.Forms;
using System.Security;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// アプリケーションが管理する Application の進捗状況を指定します.
    /// </summary>
    public enum ThumbnailProgressState
    {
        /// <summary>
        /// 進捗状況は表示されません.
        /// </summary>
        NoProgress = 0x0,
        /// <summary>
        /// 進行状況は不明です.
        /// </summary>
        Indeterminate = 0x1,
        /// <summary>
        /// ゲージが緑色で標準の進行状況が表示されます.
        /// </summary>
        Normal = 0x2,
        /// <summary>
        /// ゲージが赤色でアプリケーションにエラーが発生したしたことを示します.
        ///</summary>
        Error = 0x4,
        /// <summary>
        /// ゲージが黄色でアプリケーションが一時停止中であることを示します.
        /// </summary>
        Paused = 0x8
    }
}
