/*
 * Defines the SVAT_05B column rules and hands them to ScheduleValidateBase, which does the
 * checking. The constructor sets the rule list, the source table, an empty copy of its columns and
 * the sheet-number serial column, in that order.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;
using System.Collections.Generic;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class SVAT_05BValidate : ScheduleValidateBase
    {
        public SVAT_05BValidate(DataTable dataTable)
        {
            this.ScheduleBasicRule = GetValidationRules();

            this._dataTableSource = dataTable;

            // Clone gives the same columns with no rows; a null table throws here.
            this._dataTableCopy = dataTable.Clone();

            this._serialNoColumnName = Constants.SVAT_05bColumnName.SheetNumberColName;
        }

        /// <summary>
        /// Returns 12 rules, one per column, built by the inherited SetBasicRulueForEachColumn;
        /// every flag passed is true.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules()
        {
            ValidationRuleDto ruleSerialNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.SheetNumberColName, Constants.DataType.StringType, 10, true);

            // The TIN column is checked as StringType here, where SVAT_05A uses Int32Type for its
            // TIN column.
            ValidationRuleDto ruleRIPTINNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.RIP_TIN_NoColName, Constants.DataType.StringType, 9, true);

            ValidationRuleDto ruleRIPSVATNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.RIP_SVAT_NoColName, Constants.DataType.StringType, 13, true);

            ValidationRuleDto ruleInvoiceDateDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.InvoiceDateColName, Constants.DataType.StringType, null, true);

            ValidationRuleDto ruleInvoice_NoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.Invoice_NoColName, Constants.DataType.StringType, 40, true);


            ValidationRuleDto ruleNormal_NFEDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.NormalNFEColName, Constants.DataType.StringType, null, true);
            // The voucher and note number columns here pass 40, where SVAT_05A passes 13 for its
            // two voucher columns.
            ValidationRuleDto ruleRelevantCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.RelevantCreditVoucherNoColName, Constants.DataType.StringType, 40, true);
            ValidationRuleDto ruleDateofCredittNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.DateofCredittNoteColName, Constants.DataType.StringType, null, true);
            ValidationRuleDto ruleCreditNoteNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.CreditNoteNoColName, Constants.DataType.StringType, 40, true);
            // This rule is built for CreditVoucherNoColName, and the next one for
            // ValueofSVATCreditNoteColName, whatever the variable names say.
            ValidationRuleDto ruleDebitVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.CreditVoucherNoColName, Constants.DataType.StringType, 40, true);
            ValidationRuleDto ruleValueofSVATDebitNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.ValueofSVATCreditNoteColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleSuspendedVATAmountDto = SetBasicRulueForEachColumn(Constants.SVAT_05bColumnName.SuspendedVATAmountColName, Constants.DataType.LongType, 13, true);

            return new List<ValidationRuleDto>()
            {

                ruleSerialNoDto ,
                ruleRIPTINNoDto,
                ruleRIPSVATNoDto,
                ruleInvoiceDateDto,
                ruleInvoice_NoDto,
                ruleNormal_NFEDto,
                ruleRelevantCreditVoucherNoDto ,
                ruleDateofCredittNoteDto ,
                ruleCreditNoteNoDto ,
                ruleDebitVoucherNoDto,
                ruleValueofSVATDebitNoteDto,
				ruleSuspendedVATAmountDto
			};
        }

        /// <summary>
        /// Empty override: SVAT_05B adds no check beyond the column rules, and SaveSchedule below
        /// likewise does nothing.
        /// </summary>
        protected override void DoSpecialValidate()
        {
            return;
        }

        protected override void SaveSchedule()
        {
            return;
        }
    }
}
