/*
 * Sets up ScheduleValidateBase for SVAT_07 with 11 column rules, the incoming DataTable, an empty
 * clone of its column layout and the sheet-number column as the serial column. The base class does
 * the validating.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;
using System.Collections.Generic;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class SVAT_07Validate : ScheduleValidateBase
    {
        public SVAT_07Validate(DataTable dataTable)
        {
            this.ScheduleBasicRule = GetValidationRules02();

            this._dataTableSource = dataTable;

            // Clone copies columns only, so the copy starts with no rows; a null table throws
            // here.
            this._dataTableCopy = dataTable.Clone();

            this._serialNoColumnName = Constants.SVAT_07ColumnName.SheetNumberColName;
        }

        private List<ValidationRuleDto> GetValidationRules02()
        {
            // The rules line up position by position with SVAT_06, but the sheet number here is
            // checked as StringType rather than Int32Type.
            ValidationRuleDto ruleSerialNoDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.SheetNumberColName, Constants.DataType.StringType, 10, true);

            ValidationRuleDto ruleRIPTINNoDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.RIP_TIN_NoColName, Constants.DataType.StringType, 9, true);

            ValidationRuleDto ruleRIPSVATNoDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.RIP_SVAT_NoColName, Constants.DataType.StringType, 13, true);

            ValidationRuleDto ruleCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.CreditVoucherNoColName, Constants.DataType.StringType, 13, true);

            ValidationRuleDto ruleNoInvoiceDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.NoInvoiceColName, Constants.DataType.Int32Type, 7, true);

            // Normal/NFE passes null instead of a number, as in SVAT_06, 05A and 05B; only SVAT_05
            // passes 6.
            ValidationRuleDto ruleNormal_NFEDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.NormalNFEColName, Constants.DataType.StringType, null, true);

            // The five value columns use LongType with 13, matching the amount columns of SVAT_06.
            ValidationRuleDto ruleValueasperInvoicesDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.ValueasperInvoicesColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleCreditNoteValueDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.CreditNoteValueColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleDebitNoteValueDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.DebitNoteValueColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleNetValueDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.NetValueColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleSVATforNetSuppliesDto = SetBasicRulueForEachColumn(Constants.SVAT_07ColumnName.SVATforNetSuppliesColName, Constants.DataType.LongType, 13, true);


            // The list keeps the order of the declarations; a rule left out of it is never given
            // to the base class.
            return new List<ValidationRuleDto>()
            {

                ruleSerialNoDto ,
                ruleRIPTINNoDto,
                ruleRIPSVATNoDto,
                ruleCreditVoucherNoDto,
                ruleNoInvoiceDto,
                ruleNormal_NFEDto,

                ruleValueasperInvoicesDto ,
                ruleCreditNoteValueDto ,
                ruleDebitNoteValueDto ,
                ruleNetValueDto ,
                ruleSVATforNetSuppliesDto
			};
        }

        /// <summary>
        /// Returns at once: SVAT_07 adds no check beyond the column rules, and SaveSchedule below
        /// is empty as well.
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
