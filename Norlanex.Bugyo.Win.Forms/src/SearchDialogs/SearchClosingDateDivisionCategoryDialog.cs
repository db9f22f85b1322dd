/*
 * Points the simple search dialog at closing-date division categories. Both constructors pass the
 * connection string to the base form, whose constructor builds the controls. SetDialogProperty
 * then names the table and its ID, code and name columns and sets the code lengths. These settings
 * are in place before the form loads, so the first query the base runs on Shown already uses them.
 */
using Norlanex.Bugyo.Win.Forms.SearchDialogs.Bases;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;

namespace Norlanex.Bugyo.Win.Forms.SearchDialogs
{
    public class SearchClosingDateDivisionCategoryDialog : SearchDialogSimple
    {
        private CorpOperationConfig_SA _corpOperationConfig;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchClosingDateDivisionCategoryDialog( string connectionString )
            : base(connectionString)
        {
            _corpOperationConfig = new CorpOperationConfig_SA( connectionString );
            SetDialogProperty();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchClosingDateDivisionCategoryDialog(CorpOperationConfig_SA corpOperationConfig)
            : base(corpOperationConfig.ConnectionString)
        {
            _corpOperationConfig = corpOperationConfig;
            SetDialogProperty();
        }

        #endregion

        private void SetDialogProperty()
        {
            // 共通マスタプロパティ設定
            this.Table = "tbDemandClosingDateDivisionCategory";
            this.Column_ID = "ClosingDateDivisionCategoryID";
            this.Column_Code = "ClosingDateDivisionCategoryCode";
            this.Column_Name = "ClosingDateDivisionCategoryName";
            // The stored code length comes from MaxCodeLength. The display length of 2 also
            // matches the code box's designer MaxLength of 2.
            this.CodeInternalLength = MaxCodeLength.ClosingDateDivisionCategoryCode;
            this.CodeExternalLength = 2;
        }
    }
}
