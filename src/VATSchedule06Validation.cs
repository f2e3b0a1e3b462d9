/*
 * Defines the column rules for one VAT schedule upload and an amendment variant of it. The main
 * constructor builds a list of nine per-column rules and keeps the incoming table. It also keeps
 * an empty clone of that table's schema and names the serial-number column on the base class. The
 * amendment class runs that constructor first, then appends a rule for a one-character indicator
 * column and turns on amendment mode. Both classes leave the special-validation and save hooks
 * empty.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    internal class VATSchedule06AmendmentValidation : VATSchedule06Validation
    {
        public VATSchedule06AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto amendmentValidationDto = SetBasicRulueForEachColumn("Amendment Indicator", "System.String", 1, true);
            // The base constructor has already filled ScheduleBasicRule by this point, so the
            // indicator rule is appended last, giving ten rules in all (9 + 1).
            ScheduleBasicRule.Add(amendmentValidationDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = "Amendment Indicator";
        }       
    }
    internal class VATSchedule06Validation : ScheduleValidateBase
    {
        public VATSchedule06Validation(DataTable dataTable) 
        {
            ScheduleBasicRule = GetValidationRules06();
            this._dataTableSource = dataTable;
            // DataTable.Clone copies the columns and constraints but no rows, so the copy starts
            // empty with the source's schema; a null table throws here.
            this._dataTableCopy = dataTable.Clone();
            base._serialNoColumnName = "Serial No";
        }
        private List<ValidationRuleDto> GetValidationRules06()
        {
            List<ValidationRuleDto> validationRules = new List<ValidationRuleDto>()
            {
                SetBasicRulueForEachColumn("Serial No","System.Int32", 10, true),
            SetBasicRulueForEachColumn("Date of exportation","System.String", dataType:"DateTime", true),
            SetBasicRulueForEachColumn("CUSDEC Number", "System.String",10, true),
            SetBasicRulueForEachColumn("Office ID","System.String",6, true),
            SetBasicRulueForEachColumn("Serial ID","System.String",1, true),
            SetBasicRulueForEachColumn("Net Mass (Kg.)","System.Decimal",15, true),
            SetBasicRulueForEachColumn("FOB/CIF Value (Rs.)","System.Decimal",15, true),
            SetBasicRulueForEachColumn("NRFC Account Number","System.String", 40, true),
            SetBasicRulueForEachColumn("Payment Date (Received/Receivable)","System.String",dataType:"DateTime", true)
            };
            return validationRules;
        }

        /// <summary>
        /// Both hooks have empty bodies, so calls to them made through the base class do nothing
        /// for this schedule.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }

        protected override void SaveSchedule()
        {
        }
    }
}
