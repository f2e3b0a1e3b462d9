/*
 * Defines the column rules for VAT Schedule01 files on top of ScheduleValidateBase. The
 * constructor builds the rule list, keeps the source table, makes an empty copy of it and names
 * the serial-number column. The amendment subclass appends its extra rule only after this
 * constructor has finished.
 */
using System.Collections.Generic;
using System.Data;
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule01Validation: ScheduleValidateBase
    {
        public VATSchedule01Validation(DataTable dataTable) 
        {
            ScheduleBasicRule = GetValidationRules01();
            _dataTableSource = dataTable;
            // DataTable.Clone copies the columns and constraints but no rows, so the copy starts
            // empty with the source's schema.
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = "Serial No";
        }

        private List<ValidationRuleDto> GetValidationRules01()
        {
            // Eight rules in the file's column order. Invoice Date alone passes null as the third
            // argument, and every rule passes true as its last argument.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn("Serial No", "System.Int32", 10, true), 
                SetBasicRulueForEachColumn("Invoice Date", "System.String", null , true),
                SetBasicRulueForEachColumn("Tax Invoice No", "System.String", 40 , true),
                SetBasicRulueForEachColumn("Purchaser's TIN", "System.String", 9 , true),
                SetBasicRulueForEachColumn("Name of the Purchaser", "System.String", 100 , true),
                SetBasicRulueForEachColumn("Description", "System.String", 500 , true),
                SetBasicRulueForEachColumn("Value of supply", "System.Decimal", 15 , true),
                SetBasicRulueForEachColumn("VAT Amount", "System.Decimal", 15 , true)
            };
        }

        /// <summary>
        /// Empty, so Schedule01 adds no checks of its own beyond the column rules.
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
