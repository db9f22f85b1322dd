/*
 * Wraps the closing-date division category search dialog for callers that hold a
 * CorpOperationConfig_SA. ShowSearchDialog builds a new dialog from the config's connection string
 * and shows it modally. It then copies the chosen ID, code and name into its own properties and
 * disposes the dialog before returning the dialog result. The disposal members only track a flag:
 * Dispose or the finalizer sets it, and ThrowExceptionIfDisposed throws once it is set.
 */
using System;
using System.Windows.Forms;

using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;

namespace Norlanex.Bugyo.Win.Forms.SearchDialogs.Bases
{
    /// <summary>
    /// 締日／分区区分検索クラス
    /// </summary>
    internal class SearchClosingDateDivisionCategory : IDisposable
    {
        /// <summary>
        /// Kept from the constructor; ShowSearchDialog reads its ConnectionString on every call, so
        /// each dialog queries the database it names.
        /// </summary>
        private CorpOperationConfig_SA _corpOperationConfig;

        /// <summary>選択されたID、コード、名称（ShowSearchDialogがダイアログから写す）</summary>
        public int SelectedData_ID { get; private set; }
        public string SelectedData_Code { get; private set; }
        public string SelectedData_Name { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchClosingDateDivisionCategory( CorpOperationConfig_SA corpOperationConfig )
        {
            InitializeDisposeFinalizePattern();
            _corpOperationConfig = corpOperationConfig;
        }

        /// <summary>
        /// 検索Dialogを表示する
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowSearchDialog()
        {
            // The using block disposes the dialog even if ShowDialog throws, and every call starts
            // from a fresh dialog with freshly loaded rows.
            using ( SearchClosingDateDivisionCategoryDialog form = new SearchClosingDateDivisionCategoryDialog( _corpOperationConfig.ConnectionString ) )
            {
                DialogResult form_result = form.ShowDialog();
                // The values are copied whatever the result; after Cancel they are the dialog's
                // cleared values, ID -1 with empty code and name, because only an OK confirmation
                // in the dialog changes them.
                SelectedData_ID = form.SelectedData_ID;
                SelectedData_Code = form.SelectedData_Code;
                SelectedData_Name = form.SelectedData_Name;

                return form_result;
            }
        }

        /// <summary>
        /// サンプルメソッド。
        /// </summary>
        public void Method1()
        {
            // Throws ObjectDisposedException once Dispose has run.
            ThrowExceptionIfDisposed();
        }

        #region Implementation of IDisposable

        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            // Suppressing finalization first means the finalizer will not later call
            // Dispose(false) on an object already disposed.
            GC.SuppressFinalize( this );
            this.Dispose( true );
        }

        /// <summary>このクラスがデストラクタ（ファイナライザ）を実装している場合にのみ必要なコードです。</summary>
        ~SearchClosingDateDivisionCategory()
        {
            this.Dispose( false );
        }

        #endregion
        #region Implementation Details

        // Finalize/Disposeで処理を共有します
        protected virtual void Dispose( bool disposing )
        {
            // disposedフラグをチェックします
            if ( this.disposed ) { return; }

            // Once set, repeated Dispose calls return at the check above and
            // ThrowExceptionIfDisposed throws.
            disposed = true;
        }

        // This class is Disposed?
        private bool disposed;
        //    System.ObjectDisposedException を送出します
        protected void ThrowExceptionIfDisposed()
        {
            if ( this.disposed )
            {
                throw new System.ObjectDisposedException( this.GetType().FullName );
            }
        }

        // disposed field should be initialized/cleared inside of constructor.
        private void InitializeDisposeFinalizePattern()
        {
            this.disposed = false;
        }
        #endregion
    }
}
