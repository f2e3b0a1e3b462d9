using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using VELREZA.Framework.BusinessEntity.Constant;
using System.Data;
using System.Collections.Generic;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
    /// <summary>
    /// Validator for the SVAT-05A schedule. Only the per-column basic rules below are applied.
    /// </summary>
    public class SVAT_05AValidate : ScheduleValidateBase
    {
        /// <summary>
        /// dataTable must not be null, because Clone is called on it here.
        /// </summary>
        public SVAT_05AValidate(DataTable dataTable)
        {
            this.ScheduleBasicRule = GetValidationRules02();

            this._dataTableSource = dataTable;

            // Clone copies the columns but no rows, so the copy starts empty with the same schema
            // as the source.
            this._dataTableCopy = dataTable.Clone();

            // Failed rows are reported by the value in the sheet number column.
            this._serialNoColumnName = Constants.SVAT_05AColumnName.SheetNumberColName;
        }

        /// <summary>
        /// One rule per column: column name, data type, maximum length (null when none is given)
        /// and required flag. All twelve columns are required.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules02()
        {
            ValidationRuleDto ruleReturnNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.SheetNumberColName, Constants.DataType.StringType, 10, true);

            // This schedule checks the TIN as Int32 with at most 9 digits. The largest,
            // 999,999,999, fits in Int32.
            ValidationRuleDto ruleRIPTINNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.RIP_TIN_NoColName, Constants.DataType.Int32Type, 9, true);

            ValidationRuleDto ruleRIPSVATNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.RIP_SVAT_NoColName, Constants.DataType.StringType, 13, true);

            ValidationRuleDto ruleInvoiceDateDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.Invoice_DateColName, Constants.DataType.StringType, null, true);

            ValidationRuleDto ruleInvoice_NoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.Invoice_NoColName, Constants.DataType.StringType, 40, true);


            ValidationRuleDto ruleNormal_NFEDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.Normal_NFEColName, Constants.DataType.StringType, null, true);
            ValidationRuleDto ruleRelevantCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.RelevantCreditVoucherNoColName, Constants.DataType.StringType, 13, true);
            ValidationRuleDto ruleDateofDebitNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.DateofDebitNoteColName, Constants.DataType.StringType, null, true);
            ValidationRuleDto ruleDebitNoteNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.DebitNoteNoColName, Constants.DataType.StringType, 40, true);
            ValidationRuleDto ruleCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.CreditVoucherNoColName, Constants.DataType.StringType, 13, true);
            // At most 13 digits, i.e. up to 9,999,999,999,999, well inside the range of long.
            ValidationRuleDto ruleValueofSVATDebitNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.ValueofSVATDebitNoteColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleSuspendedVATAmountDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.SuspendedVATAmountColName, Constants.DataType.LongType, 13, true);


            return new List<ValidationRuleDto>()
            {

                ruleReturnNoDto ,
                ruleRIPTINNoDto,
                ruleRIPSVATNoDto,
                ruleInvoiceDateDto,
                ruleInvoice_NoDto,
                ruleNormal_NFEDto,

                ruleRelevantCreditVoucherNoDto ,
                ruleDateofDebitNoteDto ,
                ruleDebitNoteNoDto ,
                ruleCreditVoucherNoDto ,
                ruleValueofSVATDebitNoteDto,
                ruleSuspendedVATAmountDto
            };
        }

        /// <summary>
        /// No checks beyond the basic column rules are made for this schedule.
        /// </summary>
        protected override void DoSpecialValidate()
        {
            return;
        }

        /// <summary>
        /// Nothing is saved for this schedule.
        /// </summary>
        protected override void SaveSchedule()
        {
            return;
        }
    }
    

/// <summary>
/// Pairs a numeric file type code with its name.
/// </summary>
public class FileType
    {
        public FileType(int fileTypeCode, string fileTypeName)
        {
            FileTypeCode = fileTypeCode;
            FileTypeName = fileTypeName;

        }
        public int FileTypeCode { get; set; }
        public string FileTypeName { get; set; }
    }

    /// <summary>
    /// One failed row: its serial number and the message text.
    /// </summary>
    public class ErrorMessage
    {
        public string serialNumber { get; set; }
        public string errorMessage { get; set; }
    }

    public class ErrorMessageDetail
    {
        /// <summary>
        /// The list starts empty rather than null, so messages can be added without a null check.
        /// </summary>
        public ErrorMessageDetail()
        {
            errMessage = new List<ErrorMessage>();
        }
        public List<ErrorMessage> errMessage { get; set; }
        public string errorHeader { get; set; }
    }
}
