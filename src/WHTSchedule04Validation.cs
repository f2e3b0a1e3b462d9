/*
 * Checks a schedule 04 withholding tax file, held in a DataTable, against one rule per column,
 * built from the schedule 04 header constants. The constructor fills the inherited rule list and
 * keeps the source table. It also keeps an empty copy with the same columns and names the serial
 * number column for the base class.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    /// <summary>
    /// Seven-column schedule with no checks beyond these rules, as both overrides are empty.
    /// </summary>
    public class WHTSchedule04Validation : ScheduleValidateBase
    {
        public WHTSchedule04Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRules04();
            this._dataTableSource = dataTable;
            // DataTable.Clone copies the columns but no rows, so the copy starts empty. A null
            // table fails here, on this call.
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = WHTConstants.Schedule04ColumnName.SerialNo;
        }
        private List<ValidationRuleDto> SetValidationRules04()
        {
            // Six System.String rules and one System.Decimal rule, for interest paid or payable.
            // Each passes true as its last argument, and the amendment subclass adds its indicator
            // rule after these.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.SerialNo,"System.String", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.TypeofDepositDebtSecurity,"System.String", 50, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.Name,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.Address,"System.String", 200, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.AccountNoDebtSecurityNo,"System.String", 30, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.Interestpaidpayable,"System.Decimal", 15, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.Reason,"System.String", 50, true)
            };
            return validationRules;
        }

        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }

}
