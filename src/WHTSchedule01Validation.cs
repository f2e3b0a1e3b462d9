/*
 * Declares the five column rules for a schedule of tax withheld on government securities. The
 * constructor stores the rules, the source table and an empty schema clone, and names the
 * serial-number column on the base class. Its hooks are empty, so only these basic column rules
 * apply.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule01Validation : ScheduleValidateBase
    {
        public WHTSchedule01Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRules01();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = WHTConstants.Schedule01ColumnName.SerialNo;
           
        }
        private List<ValidationRuleDto> SetValidationRules01()
        {
            // Every entry here is passed true. The deducted date uses dataType: "DateTime" in
            // place of a number and is declared as a string.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
            SetBasicRulueForEachColumn(WHTConstants.Schedule01ColumnName.SerialNo,"System.String", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule01ColumnName.TypeofGovSecurities,"System.String", 50, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule01ColumnName.NameofFinancialInstitutions,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule01ColumnName.WHTAmount,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.Schedule01ColumnName.DeductedDate,"System.String",dataType:"DateTime", true)
            };
            return validationRules;
        }

        protected override void DoSpecialValidate()
        {
        }/* Not using this method from Base class*/

        protected override void SaveSchedule()
        {
        }
    }

}
