/*
 * Declares the per-column rules for a withholding-tax schedule with thirteen columns, plus an
 * amendment subclass. Column names come from WHTConstants.WHT2Schedule01ColumnName, so renaming a
 * column means changing the constant, not this list. The constructor stores the rule list, the
 * source table and a rows-free clone of its schema, and the serial-number column name, all on
 * base-class members. The amendment subclass reuses that setup and adds the indicator column rule
 * and amendment settings afterwards.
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
    public class WHT2Schedule01Validation : ScheduleValidateBase
    {
        public WHT2Schedule01Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRulesWHT201();
            this._dataTableSource = dataTable;
            // The clone carries only the schema, so the copy starts with zero rows whatever the
            // size of the source.
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = WHTConstants.WHT2Schedule01ColumnName.SerialNo;
        }
        private List<ValidationRuleDto> SetValidationRulesWHT201()
        {
            // The final boolean argument is false only for the TIN/NIC and WHT certificate number
            // columns and true for the other eleven. The serial number is the only System.Int32
            // column.
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.SerialNo,"System.Int32", 10, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.InvestmentType,"System.String", 500, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.WithholdeeName,"System.String", 100, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.WithholdeeAddress,"System.String", 200, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.WithholdeeTINNIC,"System.String",20, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.AccountNoCertificateNo,"System.String",30, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.ValueofInvestment,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.ValueofInterestDiscountPaid,"System.Decimal",15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.RateofWHT,"System.Decimal",5, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.AmountofWHTDeducted,"System.Decimal", 15, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.Monthofpayment,"System.String",30, true),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.WHTCertificateNo,"System.String",30, false),
                SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.TypeofTax,"System.String",30, true)
            };
            return validationRules;
        }

        /// <summary>
        /// Left empty, so this schedule adds nothing beyond the basic per-column rules when the
        /// base class calls these hooks.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }
     public class WHT2Schedule01AmendmentValidation : WHT2Schedule01Validation
    {
        public WHT2Schedule01AmendmentValidation(DataTable dataTable) :base(dataTable)
        {
           ValidationRuleDto amendmentValidationDto =  SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule01ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            // Added after the base constructor has built the thirteen rules, so the indicator
            // becomes the fourteenth and last rule.
            ScheduleBasicRule.Add(amendmentValidationDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.WHT2Schedule01ColumnName.AmendmentIndicatorColName;
        }
    }
}
