/*
 * Amendment variant of the newer first schedule. It runs the base constructor, which builds eleven
 * column rules, then appends the indicator rule as the twelfth. It also turns on amendment mode
 * with the indicator's column name.
 */
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTNewSchedule01AmendmentValidation : WHTNewSchedule01Validation
    {
        public WHTNewSchedule01AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
                 
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.NewSchedule01ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            this.ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.NewSchedule01ColumnName.AmendmentIndicatorColName;
        }
    }
}
