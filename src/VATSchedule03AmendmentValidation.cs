/*
 * Amendment version of the Schedule03 validator. It runs the base constructor first so the rule
 * list exists, then appends the "Amendment Indicator" rule and turns on amendment handling for
 * that column.
 */
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule03AmendmentValidation: VATSchedule03Validation
    {
        public VATSchedule03AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto validationRule = SetBasicRulueForEachColumn("Amendment Indicator", "System.String", 1, true);
            ScheduleBasicRule.Add(validationRule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = "Amendment Indicator";
        }
    }
}
