/*
 * Supplies the SVAT_05 column rules to ScheduleValidateBase. It also records the input DataTable,
 * an empty clone of its columns and the sheet-number serial column for the base class to use.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;
using System.Collections.Generic;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class SVAT_05Validate : ScheduleValidateBase
    {
        public SVAT_05Validate(DataTable dataTable)
        {
            this.ScheduleBasicRule = GetValidationRules();

            this._dataTableSource = dataTable;

            // Clone copies the columns without rows; a null table throws here.
            this._dataTableCopy = dataTable.Clone();

            this._serialNoColumnName = Constants.SVAT_05ColumnName.SheetNumberColName;
        }

        /// <summary>
        /// Builds 9 rules. Unlike SVAT_05A, 05B and 07, the sheet-number column is checked as
        /// Int32Type. The invoice date passes 15 rather than the null used by SVAT_05A and 05B.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules()
        {
            ValidationRuleDto ruleSerialNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.SheetNumberColName, Constants.DataType.Int32Type, 10, true);

            ValidationRuleDto ruleRIPTINNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.RIP_TIN_NoColName, Constants.DataType.StringType, 9, true);

            ValidationRuleDto ruleRIPSVATNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.RIP_SVAT_NoColName, Constants.DataType.StringType, 13, true);

            ValidationRuleDto ruleCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.CreditVoucherNoColName, Constants.DataType.StringType, 13, true);

            // This is the only rule in these schedules whose flag is false, and the Normal/NFE
            // column passes 6 here instead of null.
            ValidationRuleDto ruleNormalInvoiceDebitNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.NormalNFEColName, Constants.DataType.StringType, 6, false);

            ValidationRuleDto ruleInvoiceDateDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.InvoiceDateColName, Constants.DataType.StringType, 15, true);

            ValidationRuleDto ruleSuspendedTaxInvoiceNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.SuspendedTaxInvoiceNoColName, Constants.DataType.StringType, 40, true);
            ValidationRuleDto ruleValueofSupplyDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.ValueofSupplyColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleSuspendedVATAmountDto = SetBasicRulueForEachColumn(Constants.SVAT_05ColumnName.SuspendedVATAmountColName, Constants.DataType.LongType, 13, true);



            return new List<ValidationRuleDto>()
            {

                ruleSerialNoDto ,
                ruleRIPTINNoDto,
                ruleRIPSVATNoDto,
                ruleCreditVoucherNoDto,
                ruleNormalInvoiceDebitNoteDto,
                ruleInvoiceDateDto,
                ruleSuspendedTaxInvoiceNoDto ,
                ruleValueofSupplyDto,
                ruleSuspendedVATAmountDto
            };
        }

        /// <summary>
        /// Both overrides return at once, so nothing beyond the column rules is checked and nothing
        /// is saved by this class.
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
