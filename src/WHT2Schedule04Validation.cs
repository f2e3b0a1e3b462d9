/*
 * Declares the per-column rules for an eleven-column schedule listing investments on which tax was
 * not deducted. It ends with a 500-wide reason column instead of month, certificate and tax-type
 * columns. Names come from WHTConstants.WHT2Schedule04ColumnName. The constructor stores the
 * rules, the source table and a rows-free schema clone, and names the serial-number column for the
 * base class.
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
    public class WHT2Schedule04Validation : ScheduleValidateBase
    {
        public WHT2Schedule04Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRulesWHT204();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            // Tells the base class which column holds the serial number; it must match the first
            // rule's column name.
            base._serialNoColumnName = WHTConstants.WHT2Schedule04ColumnName.SerialNo;
        }
        private List<ValidationRuleDto> SetValidationRulesWHT204()
        {
            // Only the TIN/NIC column is passed false here; every other column, including the
            // reason column, is passed true.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.SerialNo,"System.Int32", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.InvestmentType,"System.String", 500, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.WithholdeeName,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.WithholdeeAddress,"System.String", 200, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.WithholdeeTINNIC,"System.String",20, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.AccountNoCertificateNo,"System.String",30, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.ValueofInvestment,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.ValueofInterestDiscountPaid,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.RateofWHTAIT,"System.Decimal",5, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.AmountofWHTAITNotDeducted,"System.Decimal", 15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.ReasonNotDeductingWHT,"System.String",500, true)
            };
            return validationRules;
        }

        /// <summary>
        /// Left empty, so when the base class calls these hooks nothing runs beyond the basic
        /// column rules.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }
}
