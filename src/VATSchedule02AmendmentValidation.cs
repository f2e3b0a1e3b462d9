/*
 * Amendment version of the Schedule02 validator. It lets the base constructor build the purchase
 * rules, then adds a one-character "Amendment Indicator" rule and sets the amendment flag and
 * column name.
 */
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule02AmendmentValidation: VATSchedule02Validation
    {
        public VATSchedule02AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto validationRule = SetBasicRulueForEachColumn("Amendment Indicator", "System.String", 1, true);
            ScheduleBasicRule.Add(validationRule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = "Amendment Indicator";
        }
    }
}
