/*
 * Builds the column rules for validating PAYE schedule 02 data held in a DataTable, and sets the
 * rule list, source table, empty structural copy and sheet-number column name shared with
 * ScheduleValidateBase. PAYESchedule02AmendmentValidation derives from this class and appends to
 * the same rule list, so the constructor must leave ScheduleBasicRule non-null. The overridden
 * hooks add nothing.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule02Validation : ScheduleValidateBase
    {
        /// <summary>
        /// Clone copies only the schema, so the copy has the source's columns and no rows. A null
        /// dataTable throws at Clone.
        /// </summary>
        public PAYESchedule02Validation(DataTable dataTable)
        {
            ScheduleBasicRule = GetValidationRules02();

            _dataTableSource = dataTable;
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = PAYEConstants.Schedule02ColumnName.SheetNumberColName;
        }
        /// <summary>
        /// Returns twelve rules. The flag is true for sheet number, name, both dates and the three
        /// payment totals, and false for NIC, passport, tax retained, direction serial number and
        /// retained tax remitted.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules02()
        {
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
                SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.RetainedTaxRemmittedColName,PAYEConstants.DataType.DecimalType,PAYEConstants.RetainedTaxRemmittedLength,false),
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
