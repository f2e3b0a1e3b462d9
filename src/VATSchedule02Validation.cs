/*
 * Defines the column rules for VAT Schedule02 purchase files on top of ScheduleValidateBase. The
 * constructor fills the rule list, stores the uploaded table, keeps an empty schema copy of it and
 * names "Serial No" as the serial column. The two overrides are empty, so nothing beyond these
 * column rules is specific to Schedule02.
 */
using System.Collections.Generic;
using System.Data;
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule02Validation: ScheduleValidateBase
    {

        public VATSchedule02Validation(DataTable dataTable) 
        {
            ScheduleBasicRule = GetValidationRules02();
            _dataTableSource = dataTable;
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = "Serial No";
        }
        
        private List<ValidationRuleDto> GetValidationRules02()
        {
            // Nine rules in column order. They mirror Schedule01 with supplier columns in place of
            // purchaser columns and add "Disallowed VAT Amount". Invoice Date is the only rule
            // with a null third argument.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn("Serial No", "System.Int32", 10, true), 
                SetBasicRulueForEachColumn("Invoice Date", "System.String", null , true),
                SetBasicRulueForEachColumn("Tax Invoice No", "System.String", 40 , true),
                SetBasicRulueForEachColumn("Supplier's TIN", "System.String", 9 , true),
                SetBasicRulueForEachColumn("Name of the Supplier", "System.String", 100 , true),
                SetBasicRulueForEachColumn("Description", "System.String", 500 , true),
                SetBasicRulueForEachColumn("Value of purchase", "System.Decimal", 15 , true),
                SetBasicRulueForEachColumn("VAT Amount", "System.Decimal", 15 , true),
                SetBasicRulueForEachColumn("Disallowed VAT Amount", "System.Decimal", 15 , true)
            };
        }

        /// <summary>
        /// Empty, so Schedule02 adds no checks of its own.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }


        /// <summary>
        /// Empty, so this class saves nothing itself.
        /// </summary>
        protected override void SaveSchedule()
        {
        }
    }
}
