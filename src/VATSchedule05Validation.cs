/*
 * Defines the column rules for VAT Schedule05 supplier purchase files on top of
 * ScheduleValidateBase. Unlike the other VAT schedules, it takes every column name from
 * Constants.VATSchedule05ColumnName, including the serial column. The constructor fills the rule
 * list, stores the uploaded table and an empty schema copy of it, and records the serial column.
 * The empty overrides leave the column rules as the only checks this class defines.
 */
using System.Collections.Generic;
using System.Data;
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule05Validation: ScheduleValidateBase
    {
        public VATSchedule05Validation(DataTable dataTable) 
        {
            ScheduleBasicRule = GetValidationRules05();
            _dataTableSource = dataTable;
            _dataTableCopy = dataTable.Clone();
            // Uses the same constant as the first rule, so the serial column name and its rule
            // cannot drift apart.
            _serialNoColumnName = Constants.VATSchedule05ColumnName.SerialNoColumn;
        }

        private List<ValidationRuleDto> GetValidationRules05()
        {
            // Eleven rules. Only Serial No, Invoice Date, the supplier NIC and the supplier name
            // pass true as the last argument; the other seven pass false. The decimal columns pass
            // 13 where the other VAT schedules pass 15.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.SerialNoColumn, "System.Int32", 10, true),  
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.InvoiceDateColumn, "System.String", null , true), 
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.TaxInvoiceNoColumn, "System.String", 40 , false),
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.NICNoSupplier, "System.String", 12 , true),
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.BRCNoPSVNoOftheSupplier, "System.String", 40 , false),
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.IncomeTaxfileNoIfany, "System.String", 15 , false),
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.NameoftheSupplier, "System.String", 100 , true),
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.CostofPurchasesmadeduringthetaxableperiodVATliable, "System.Decimal", 13 , false),
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.CostofPurchasesmadeduringthetaxableperiodVATnonliable, "System.Decimal", 13 , false), 
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.DeemedInputCredit, "System.Decimal", 13 , false), 
                SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.DisallowedDeemedInputCreditAmount, "System.Decimal", 13 , false) 
            };
        }

        /// <summary>
        /// Empty, so Schedule05 adds no checks of its own here.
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
