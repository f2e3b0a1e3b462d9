/*
 * Declares the per-column rules for an eleven-column withholding-tax payment schedule whose
 * withholdee is described by name and country rather than address. Names come from
 * WHTConstants.WHT2Schedule02BColumnName. The constructor stores the rules, the source table and
 * an empty schema clone, and names the serial-number column on the base class. Both override hooks
 * are empty, so no extra checks or saving happen at this level.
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
    public class WHT2Schedule02BValidation : ScheduleValidateBase
    {
        public WHT2Schedule02BValidation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRulesWHT202B();
            this._dataTableSource = dataTable;
            // Clone copies the columns without any rows, giving an empty table with the same shape
            // as the source.
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = WHTConstants.WHT2Schedule02BColumnName.SerialNo;
        }
        private List<ValidationRuleDto> SetValidationRulesWHT202B()
        {
            // The country column is given 200, the same number the address column has in the
            // sibling schedule. The TIN/NIC and certificate number columns are the two entries
            // passed false.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.SerialNo,"System.Int32", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.TypeOfPayment,"System.String", 500, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.WithholdeeName,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.WithholdeeCountry,"System.String", 200, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.WithholdeeTINNIC,"System.String",20, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.TotalAmtPaid,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.RateOfWHT,"System.Decimal",5, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.AmountOfWHTDeducted,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.MonthOfPayment,"System.String",30, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.WHTCertificateNo,"System.String",30, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.TypeOfTax,"System.String",30, true)
            };
            return validationRules;
        }

        /// <summary>
        /// Empty body: calls made through the base class do nothing for this schedule.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }
}
