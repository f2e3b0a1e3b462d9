/*
 * Sets up validation of a withholding tax credit schedule upload for
 * WithHoldingTaxCreditValidation_IIT_PIT, choosing between two ten-column rule sets. The
 * one-argument constructor always uses the first set. The constructor with periodCode uses the
 * first set below 2021 and the second from 2021 up. Both constructors store the source DataTable,
 * an empty copy of its structure and the serial number column name for the inherited
 * ScheduleValidateBase logic, and the amendment subclass calls either one and then adds its own
 * rule.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WithHoldingTaxCreditValidation_IIT_PIT : ScheduleValidateBase
    {
        #region Constructor

        /// <summary>
        /// Keeps the first rule set for callers that pass no periodCode.
        /// </summary>
        public WithHoldingTaxCreditValidation_IIT_PIT(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRules01();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule01ColumnName.SerialNo;
        }
        /// <summary>
        /// periodCode only steers the rule choice; it is not stored.
        /// </summary>
        public WithHoldingTaxCreditValidation_IIT_PIT(DataTable dataTable, Int32 periodCode)
        {
            // Strict comparison: periodCode 2020 selects SetValidationRules01, while 2021 and any
            // larger value select SetValidationRules02.
            if (periodCode < 2021)
            {
                ScheduleBasicRule = SetValidationRules01();
            }
            else
            {
                ScheduleBasicRule = SetValidationRules02();
            }
            this._dataTableSource = dataTable;
            // Clone copies columns and constraints but no rows.
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule01ColumnName.SerialNo;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Ten rules; YearOfAssessment, RateOfWHT, ClaimedDuringThePeriodB and CFValue are passed
        /// false, and the other six are passed true, including WHTCertificateNo.
        /// </summary>
        private List<ValidationRuleDto> SetValidationRules01()
        {
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.SerialNo, "System.Int32", 10, true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.TypeOfPayment, "System.String", null,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN, "System.String", 9 ,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.YearOfAssessment, "System.String", 4 ,false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmountReceivedRs, "System.Decimal", 15,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.RateOfWHT, "System.Decimal", 2 , false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.WHTDeductedByWithholdingAgentRsA, "System.Decimal", 15 , true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.ClaimedDuringThePeriodB, "System.Decimal", 15, false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.CFValue, "System.Decimal", 15, false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.WHTCertificateNo, "System.String", 30, true)
            };
            return rule;
        }
        /// <summary>
        /// Shares SerialNo through CFValue with the first set except
        /// WHTDeductedByWithholdingAgentRsA. It ends with AITWHTPaidbyWithholdingAgent and
        /// AITWHTCertificateNo, both true, where the first set has WHTCertificateNo, so it keeps
        /// ten rules. The false flags fall on the same four columns as in the first set.
        /// </summary>
        private List<ValidationRuleDto> SetValidationRules02()
        {
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.SerialNo, "System.Int32", 10, true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.TypeOfPayment, "System.String", null,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN, "System.String", 9 ,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.YearOfAssessment, "System.String", 4 ,false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmountReceivedRs, "System.Decimal", 15,true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.RateOfWHT, "System.Decimal", 2 , false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.ClaimedDuringThePeriodB, "System.Decimal", 15, false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.CFValue, "System.Decimal", 15, false)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.AITWHTPaidbyWithholdingAgent, "System.Decimal", 15 , true)
                ,SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.AITWHTCertificateNo, "System.String", 30, true)
            };
            return rule;
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Both overrides are empty, so the chosen rule set is the only schedule-specific input
        /// this class supplies.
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
