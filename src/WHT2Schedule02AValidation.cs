/*
 * Declares the per-column rules for an eleven-column withholding-tax payment schedule. Column
 * names are taken from WHTConstants.WHT2Schedule02AColumnName. The constructor builds the rule
 * list and keeps the source table plus an empty clone of its schema. It then names the
 * serial-number column for the base class. Special validation and saving are overridden with empty
 * bodies, so only the basic column rules apply.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHT2Schedule02AValidation : ScheduleValidateBase
    {
        public WHT2Schedule02AValidation(DataTable dataTable)
        {
            // Assigned before the table fields, but nothing here reads the table while building
            // rules, so this order has no effect inside the constructor.
            ScheduleBasicRule = SetValidationRulesWHT202A();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = WHTConstants.WHT2Schedule02AColumnName.SerialNo;
        }
        private List<ValidationRuleDto> SetValidationRulesWHT202A()
        {
            // Payment type is the widest text column at 500, then the address at 200. The last
            // argument is false only for the TIN/NIC and certificate number columns.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.SerialNo,"System.Int32", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.TypeOfPayment,"System.String", 500, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.WithholdeeName,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.WithholdeeAddress,"System.String", 200, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.WithholdeeTINNIC,"System.String",20, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.TotalAmtPaid,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.RateOfWHT,"System.Decimal",5, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.AmountofWHTDeducted,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.MonthOfPayment,"System.String",30, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.WHTCertificateNo,"System.String",30, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.TypeOfTax,"System.String",30, true)
            };
            return validationRules;
        }

        /// <summary>
        /// Empty override: calls made through the base class do nothing for this schedule.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }
}
