/*
 * Opens a file with exclusive sharing, retrying once a second while the open fails, and returns
 * the stream or null once the attempts run out.
 */
using System.IO;
using System.Threading;

namespace Norlanex.Utilities
{
    /// <summary>
    /// ファイルの取り扱いの拡張機能を提供します
    /// </summary>
    public class NorlanexFile
    {
        /// <summary>
        /// ロックされているファイルが解除されるまで待ちます
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="mode">モード</param>
        /// <param name="access">アクセスタイプ</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <returns>ストリーム</returns>
        public static Stream OpenWaitLock(string path, FileMode mode, FileAccess access, int retryCount)
        {
            Stream stream = null;
            // Each failed attempt sleeps one second, including the last one. With retryCount 3
            // against a file locked throughout, this takes about three seconds and returns null; a
            // retryCount of 0 or less makes no attempt and returns null.
            for (int loop = 0; loop < retryCount; loop++)
            {
                // Every exception is caught, so a missing file or a bad path is retried the same
                // way as a locked one.
                try
                {
                    // FileShare.None makes the returned stream exclusive; other openers fail until
                    // the caller disposes it.
                    FileStream f = File.Open(path, mode, access, FileShare.None);
                    stream = f;
                    if (f != null)
                    {
                        break;
                    }
                }
                catch
                {
                    Thread.Sleep(1000);
                }
            }

            return stream;
        }

        /// <summary>
        /// ロックされているファイルが解除されるまで待ちます
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <returns>ストリーム</returns>
        public static Stream OpenWaitLock(string path, int retryCount)
        {
            // Shortcut for reading an existing file with the same retry rules. The caller owns the
            // returned stream and must dispose it.
            return OpenWaitLock(path, FileMode.Open, FileAccess.Read, retryCount);
        }
    }
}
