/*
 * Defines the column rules for a second VAT schedule and its amendment variant, following the same
 * pattern as the other schedule validators. The main constructor fills ScheduleBasicRule with ten
 * column rules and stores the source table and an empty schema clone. It also sets the
 * serial-number column name on the base class. The amendment subclass then appends an eleventh
 * rule for a one-character indicator column and sets the amendment flag and column name. The
 * special-validation and save overrides are empty.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    internal class VATSchedule07AmendmentValidation : VATSchedule07Validation
    {
        public VATSchedule07AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto amendmentValidationDto = SetBasicRulueForEachColumn("Amendment Indicator", "System.String", 1, true);
            // Appending after base construction keeps the list order fixed: the ten schedule
            // columns first, the indicator column eleventh.
            ScheduleBasicRule.Add(amendmentValidationDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = "Amendment Indicator";
        }
    }
    internal class VATSchedule07Validation : ScheduleValidateBase
    {
        public VATSchedule07Validation(DataTable dataTable)
        {
            ScheduleBasicRule = GetValidationRules07();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = "Serial No";
        } 
        /// <summary>
        /// The two date columns pass dataType: "DateTime" in place of a number and are still
        /// declared as System.String. Every other column gives a number, for example 500 for the
        /// service description and 9 for the exchange rate.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules07()
        {
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn("Serial No","System.Int32", 10, true),
            SetBasicRulueForEachColumn("Invoice Number", "System.String",40, true),
            SetBasicRulueForEachColumn("Invoice date","System.String",dataType:"DateTime", true),
            SetBasicRulueForEachColumn("Description of Service", "System.String", 500, true),
            SetBasicRulueForEachColumn("Invoice Value (Foreign currency value)","System.Decimal",15, true),
            SetBasicRulueForEachColumn("Type of Currency","System.String",15, true),
            SetBasicRulueForEachColumn("Exchange rate","System.Decimal",9, true),
            SetBasicRulueForEachColumn("Rupee Value (Rs.)","System.Decimal",15, true),
            SetBasicRulueForEachColumn("NRFC Account Number","System.String", 40, true),
            SetBasicRulueForEachColumn("Payment Date (Received/Receivable)","System.String",dataType:"DateTime", true)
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
