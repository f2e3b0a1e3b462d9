/*
 * Amendment variant of WithHoldingTaxCreditValidation_IIT_PIT, with one constructor per base
 * constructor. Each first runs the matching base constructor, which picks the rule set, then
 * appends a System.String rule for the amendment indicator column and marks the validator as an
 * amendment.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WithHoldingTaxCreditAmendmentValidation_IIT_PIT : WithHoldingTaxCreditValidation_IIT_PIT
    {
        #region Constructor       

        public WithHoldingTaxCreditAmendmentValidation_IIT_PIT(DataTable dataTable) : base(dataTable)
        {
            var basicRule = SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmendmentIndicatorColName, "System.String", 1, true);      
            this.ScheduleBasicRule.Add(basicRule);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmendmentIndicatorColName;
        }

        /// <summary>
        /// With a periodCode the base picks between its two rule sets, so the indicator rule is
        /// appended to whichever one was chosen; the body matches the one-argument constructor.
        /// </summary>
        public WithHoldingTaxCreditAmendmentValidation_IIT_PIT(DataTable dataTable, Int32 periodCode) : base(dataTable, periodCode)
        {
            var basicRule = SetBasicRulueForEachColumn(WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            this.ScheduleBasicRule.Add(basicRule);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmendmentIndicatorColName;
        }
        #endregion

        #region Private Methods


        #endregion

        #region Override Methods


        #endregion
    }
}
