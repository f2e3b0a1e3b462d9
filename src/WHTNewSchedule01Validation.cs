/*
 * Declares the per-column rules for an eleven-column investment withholding schedule. Names come
 * from WHTConstants.NewSchedule01ColumnName. The constructor builds the rule list, stores the
 * source table and an empty schema clone, and names the serial-number column on the base class.
 * Special validation and saving are left empty, so only the basic per-column rules apply.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Collections.Generic;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTNewSchedule01Validation : ScheduleValidateBase
    {
        public WHTNewSchedule01Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationNewRules01();
            this._dataTableSource = dataTable;
            // Clone brings over the schema only, so this copy starts with no rows.
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = WHTConstants.NewSchedule01ColumnName.SerialNo;
        }
        private List<ValidationRuleDto> SetValidationNewRules01()
        {
            // Unlike the older variants, this list has no month-of-payment or tax-type column and
            // gives the address 100 rather than 200. TIN and certificate number are the two
            // columns passed false.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.SerialNo,"System.Int32", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.InvestmentType,"System.String", 500, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.WithholdeeName,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.WithholdeeAddress,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.WithholdeeTIN,"System.String",20, false),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.AccountNoCertificateNo,"System.String",30, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.ValueofInvestment,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.ValueofInterestDiscountPaid,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.RateofWHT,"System.Decimal",5, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.WHTDeducted,"System.Decimal", 15, true),
                SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.WHTCertificateNo,"System.String",30, false)
            };
            return validationRules;
        }

        protected override void DoSpecialValidate()
        {
        } /* Not using this method from Base class*/

        /// <summary>
        /// Empty override: calls made through the base class do nothing for this schedule.
        /// </summary>
        protected override void SaveSchedule()
        {
        }
    }

}
