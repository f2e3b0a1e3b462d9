/*
 * Sets up validation of a schedule 03 data table. It builds one basic rule per expected column and
 * keeps three things in base-class fields: the source table, an empty structural copy of it, and
 * the name of the sheet number column. The rules are assigned before the table fields, and the
 * amendment subclass relies on that list already existing so it can append its own rule.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class APITSchedule03Validation : ScheduleValidateBase
    {
        public APITSchedule03Validation(DataTable dataTable)
        {
            base.ScheduleBasicRule = GetValidationRules03();
            _dataTableSource = dataTable;
            // DataTable.Clone copies the columns and constraints but not the rows, so the copy
            // starts empty with the same schema as the source.
            _dataTableCopy = dataTable.Clone();
            // The sheet number column is the one recorded as the serial number column.
            _serialNoColumnName = PAYEConstants.Schedule03ColumnName.SheetNumberColName;
        }

        private List<ValidationRuleDto> GetValidationRules03()
        {
            // There is one rule per column in a fixed order, and the amendment subclass adds its
            // rule after the last entry. Only the NIC, PP and TIN columns are passed false. The
            // two date columns are typed as strings and pass null where the other columns pass a
            // number.
            var rules = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.SheetNumberColName, PAYEConstants.DataType.StringType, 10, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.EmployeeNameColName, PAYEConstants.DataType.StringType, 100, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.DesignationColName, PAYEConstants.DataType.StringType, 100, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.EmploymentFromDateColName, PAYEConstants.DataType.StringType, null, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.EmploymentEndDateColName, PAYEConstants.DataType.StringType, null, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.CashPaymentColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.NonCashBenefitsColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.TotalRemunerationColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.TaxExemptIncomeExcludedIncomeColName, PAYEConstants.DataType.DecimalType, 15, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.PrimaryEmpSecondaryEmpColName, PAYEConstants.DataType.StringType, 20, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.EmployeeAddressColName, PAYEConstants.DataType.StringType, 200, true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.EmployeeNICColName, PAYEConstants.DataType.StringType, 20, false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.EmployeePPColName, PAYEConstants.DataType.StringType, 20, false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.TINColName, PAYEConstants.DataType.StringType, 20, false)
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
