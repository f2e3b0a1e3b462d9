/*
 * Sets up validation of a schedule 01 data table. The constructor assigns a list with one basic
 * rule per expected column and stores the source table along with an empty copy of its schema. It
 * also names the sheet number column as the serial number column.
 * PAYESchedule01AmendmentValidation builds on this by appending an amendment indicator rule to the
 * same list once this constructor finishes.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule01Validation : ScheduleValidateBase
    {
        public PAYESchedule01Validation(DataTable dataTable)
        {
            // This is assigned first, and GetValidationRules01 builds a new list on every call.
            // Each instance therefore owns its own rules, and a subclass can add to them without
            // touching other instances.
            base.ScheduleBasicRule = GetValidationRules01();
            _dataTableSource = dataTable;
            // Clone gives the same columns with no rows.
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = PAYEConstants.Schedule01ColumnName.SheetNumberColName;
        }

        private List<ValidationRuleDto> GetValidationRules01()
        {
            // There are sixteen rules. The first eight columns match schedule 03. Next come four
            // decimal tax columns, which take the place of schedule 03's exempt-income,
            // employment-type and address entries. The list ends with four identifier columns, and
            // these are the only ones here passed false.
            var rules = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.SheetNumberColName, PAYEConstants.DataType.StringType, 10, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmployeeNameColName, PAYEConstants.DataType.StringType, 100, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.DesignationColName, PAYEConstants.DataType.StringType, 100, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmploymentFromDateColName, PAYEConstants.DataType.StringType, null, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmploymentEndDateColName, PAYEConstants.DataType.StringType, null, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.CashPaymentColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.NonCashBenefitsColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TotalRemunerationColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TotalTaxExemptIncomeColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TaxDeductedUnder114ColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TaxDeductedUnder117ColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TotalTaxDeductedColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmployeeNICColName, PAYEConstants.DataType.StringType, 20, false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmployeePPColName, PAYEConstants.DataType.StringType, 20, false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TINColName, PAYEConstants.DataType.StringType, 20, false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.IncomeTaxFileNumberColName, PAYEConstants.DataType.StringType, 20, false)
            };
            return rules;
        }

        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }
}
