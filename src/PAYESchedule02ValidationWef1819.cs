/*
 * Builds thirteen column rules for a schedule 02 layout and sets the rule list, source table,
 * empty structural copy and sheet-number column name for ScheduleValidateBase. Unlike
 * PAYESchedule02Validation, it has no retained-tax-remitted column and adds tax-deducted and
 * payment-date columns. PAYESchedule02AmendmentValidationWef1819 extends it and appends to the
 * same list.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule02ValidationWef1819 : ScheduleValidateBase
    {
        /// <summary>
        /// Clone yields an empty table with the source's columns. A null dataTable throws there
        /// after being stored.
        /// </summary>
        public PAYESchedule02ValidationWef1819(DataTable dataTable)
        {
            ScheduleBasicRule = GetValidationRules02();

            _dataTableSource = dataTable;
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = PAYEConstants.Schedule02ColumnName.SheetNumberColName;
        }
        /// <summary>
        /// The flag is true for sheet number, name, both dates and the three payment totals, and
        /// false for the other six columns. The payment date is a string with null length, like the
        /// employment dates.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules02()
        {
            // Tax retained and tax deducted both take RetainedTaxRemmittedLength, so changing that
            // constant changes both limits.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.SheetNumberColName,PAYEConstants.DataType.StringType,PAYEConstants.SheetNumberLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.EmployeeNameColName,PAYEConstants.DataType.StringType,PAYEConstants.EmployeeNameLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.EmployeeNICColName,PAYEConstants.DataType.StringType,PAYEConstants.EmployeeNICLength,false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.EmployeePPColName,PAYEConstants.DataType.StringType,PAYEConstants.EmployeePPLength,false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.EmploymentFromDateColName,PAYEConstants.DataType.StringType,null,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.EmploymentEndDateColName,PAYEConstants.DataType.StringType,null,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.AllCashPaymentsColName,PAYEConstants.DataType.DecimalType,PAYEConstants.AllCashPaymentsLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.AllNonCashBenefitsColName,PAYEConstants.DataType.DecimalType,PAYEConstants.AllNonCashBenefitsLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.TotalPaymentsColName,PAYEConstants.DataType.DecimalType,PAYEConstants.TotalPaymentsLength,true),

                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.TaxRetainedColName,PAYEConstants.DataType.DecimalType,PAYEConstants.RetainedTaxRemmittedLength,false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.DirectionSerialNumberColName,PAYEConstants.DataType.StringType,PAYEConstants.DirectionSerialNumberLength,false),
                
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.TaxDeductedColName,PAYEConstants.DataType.DecimalType,PAYEConstants.RetainedTaxRemmittedLength,false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.PaymentDateColName,PAYEConstants.DataType.StringType,null,false),    
                
            };
        }

        /// <summary>
        /// Empty override, so no extra validation step runs.
        /// </summary>
        protected override void DoSpecialValidate()
        {

        }

        /// <summary>
        /// Empty override; nothing is saved here.
        /// </summary>
        protected override void SaveSchedule()
        {

        }
    }
}
