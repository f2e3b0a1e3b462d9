/*
 * Builds the column rules for validating PAYE schedule 01 data held in a DataTable, and sets the
 * shared state that ScheduleValidateBase works from: the rule list, the source table, an empty
 * structural copy of it, and the sheet-number column name. The two overridden hooks add no steps
 * of their own.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule01ValidationWef1819 : ScheduleValidateBase
    {
        /// <summary>
        /// None of these assignments reads another, so their order is free. A null dataTable is
        /// stored first and then throws a NullReferenceException at Clone.
        /// </summary>
        public PAYESchedule01ValidationWef1819(DataTable dataTable)
        {
            ScheduleBasicRule = GetValidationRules01Wef1819();

            _dataTableSource = dataTable;
            // DataTable.Clone copies the column schema and constraints but no rows, so the copy
            // starts empty with columns matching the source.
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = PAYEConstants.Schedule01ColumnName.SheetNumberColName;
        }
        /// <summary>
        /// Returns fifteen rules, each giving a column name, data type, length constant and flag.
        /// The flag is true for the first twelve columns and false for the last three: employee
        /// NIC, passport and TIN.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules01Wef1819()
        {
            // Several amount columns borrow another column's limit. Total remuneration, primary
            // tax and total tax take CashPaymentLength, while tax-exempt income and secondary tax
            // take NonCashBenefitsLength, so changing either constant moves every column sharing
            // it. Date columns pass null for length.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.SheetNumberColName,PAYEConstants.DataType.StringType,PAYEConstants.SheetNumberLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmployeeNameColName,PAYEConstants.DataType.StringType,PAYEConstants.EmployeeNameLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.DesignationColName,PAYEConstants.DataType.StringType,PAYEConstants.DesignationLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmploymentFromDateColName,PAYEConstants.DataType.StringType,null,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmploymentEndDateColName,PAYEConstants.DataType.StringType,null,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.CashPaymentColName,PAYEConstants.DataType.DecimalType,PAYEConstants.CashPaymentLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.NonCashBenefitsColName,PAYEConstants.DataType.DecimalType,PAYEConstants.NonCashBenefitsLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TotalRemunerationColName,PAYEConstants.DataType.DecimalType,PAYEConstants.CashPaymentLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TotalTaxExemptIncomeExcludedIncomeColName,PAYEConstants.DataType.DecimalType,PAYEConstants.NonCashBenefitsLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TaxDeductedUnderPrimaryEmpColName,PAYEConstants.DataType.DecimalType,PAYEConstants.CashPaymentLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TaxDeductedUnderSecondaryEmpColName,PAYEConstants.DataType.DecimalType,PAYEConstants.NonCashBenefitsLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TotalTaxDeductedColName,PAYEConstants.DataType.DecimalType,PAYEConstants.CashPaymentLength,true),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmployeeNICColName,PAYEConstants.DataType.StringType,PAYEConstants.EmployeeNICLength,false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.EmployeePPColName,PAYEConstants.DataType.StringType,PAYEConstants.EmployeePPLength,false),
                SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.TINColName,PAYEConstants.DataType.StringType,PAYEConstants.TinLength,false)
            };
        }

        /// <summary>
        /// Empty override, so this schedule adds no validation step of its own.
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
