/*
 * Amendment variant of the tax-credit schedule validator. It takes its indicator column name from
 * WHTCreditConstants rather than WHTConstants and appends that rule after the base rules. It then
 * switches on amendment mode.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;
using System.Security.Cryptography;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WithHoldingTaxCreditAmendmentValidation : WithHoldingTaxCreditValidation
    {
        public WithHoldingTaxCreditAmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTCreditConstants.ScheduleColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            this.ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTCreditConstants.ScheduleColumnName.AmendmentIndicatorColName;
        }
    }
}
