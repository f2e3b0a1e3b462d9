/*
 * Defines the column rules for VAT Schedule04 credit and debit note files on top of
 * ScheduleValidateBase. The constructor sets the rule list, stores the uploaded table and an empty
 * copy with the same columns, and names "Serial No" as the serial column. Both overrides are
 * empty, so the column rules are all that this class defines.
 */
using System.Collections.Generic;
using System.Data;
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule04Validation: ScheduleValidateBase
    {
        public VATSchedule04Validation(DataTable dataTable) 
        {
            ScheduleBasicRule = GetValidationRules04();
            _dataTableSource = dataTable;
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = "Serial No";
        }

        private List<ValidationRuleDto> GetValidationRules04()
        {
            // Ten rules in column order. Three rules pass null as the third argument: Invoice
            // Date, the note type and the note date. "Issued By Me" passes 1, and every rule
            // passes true as its last argument.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn("Serial No", "System.Int32", 10, true),  
                SetBasicRulueForEachColumn("TIN No", "System.String", 9 , true), 
                SetBasicRulueForEachColumn("Invoice Date", "System.String", null , true),
                SetBasicRulueForEachColumn("Invoice No", "System.String", 40 , true),
                SetBasicRulueForEachColumn("Tax Credit / Tax Debit Note", "System.String", null , true),
                SetBasicRulueForEachColumn("Date of Tax Credit / Tax Debit Note", "System.String", null , true),
                SetBasicRulueForEachColumn("Tax Credit No. / Tax Debit Note No.", "System.String", 40 , true),
                SetBasicRulueForEachColumn("Value of Tax Credit Note / Tax Debit Note", "System.Decimal", 15 , true),
                SetBasicRulueForEachColumn("VAT Amount", "System.Decimal", 15 , true),
                SetBasicRulueForEachColumn("Issued By Me", "System.String", 1 , true)
            };
        }

        /// <summary>
        /// Empty, so Schedule04 adds no checks of its own.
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
