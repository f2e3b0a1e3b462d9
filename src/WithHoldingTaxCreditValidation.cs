/*
 * Sets up validation of a withholding tax credit schedule upload. The constructor builds eleven
 * per-column rules from WHTCreditConstants column names, stores the source DataTable together with
 * an empty structural copy, and names the serial number column for the inherited
 * ScheduleValidateBase code. The overrides of DoSpecialValidate and SaveSchedule are empty.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WithHoldingTaxCreditValidation : ScheduleValidateBase
    {
        #region Constructor

        public WithHoldingTaxCreditValidation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRules01();
            this._dataTableSource = dataTable;
            // DataTable.Clone gives a table with the same columns and constraints but no rows, so
            // _dataTableCopy starts empty.
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule01ColumnName.SerialNo;
        }
        #endregion

        #region Private Methods
        private List<ValidationRuleDto> SetValidationRules01()
        {
            // Eleven rules in column order. TypeOfPayment is the only one with null as its number,
            // WithholdersTIN gets 9 and YearOfAssessment 4, and WHTCertificateNo is the only
            // column passed false.
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.SerialNo, "System.Int32", 10, true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.TypeOfPayment, "System.String", null,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.NameOfWithholder, "System.String", 100,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.WithholdersTIN, "System.String", 9 ,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.YearOfAssessment, "System.String", 4 ,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.GrossAmountReceivedWithoutVAT, "System.Decimal", 15,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.RateOfWHT, "System.Decimal", 2 , true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.WHTDeductedA, "System.Decimal", 15 , true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.ClaimedDuringThePeriodB, "System.Decimal", 15, true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.CFValue, "System.Decimal", 15, true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.WHTCertificateNo, "System.String", 30, false)
            };
            return rule;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Empty override; this class adds no checks beyond the rule list.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }


        protected override void SaveSchedule()
        {
        }
        #endregion
    }
}
