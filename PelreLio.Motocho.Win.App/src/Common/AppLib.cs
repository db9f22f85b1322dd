/*
 * Opens the guide dialog for the given GuideIndex modally and disposes it on close; any exception
 * while creating or showing it becomes an error message instead of reaching the caller.
 */
using System.Windows.Forms;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App.Common
{
    public class AppLib
    {
        /// <summary>
        /// 電帳法操作ガイドダイアログを表示
        /// </summary>
        public static void ShowGuideDialog(GuideIndex guideIndex)
        {
            try
            {
                // 操作ガイドダイアログを起動
                using (var guideDialog = new GuideDialog(guideIndex))
                {
                    guideDialog.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                MessageDialog.Error("操作ガイドの起動に失敗しました。\n\n" + ex.Message);
            }
        }
    }
}
