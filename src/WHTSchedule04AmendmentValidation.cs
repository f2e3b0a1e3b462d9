/*
 * Extends the schedule 04 checks to amendment files by adding one column rule and marking the
 * instance as an amendment.
 */
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule04AmendmentValidation : WHTSchedule04Validation
    {
        public WHTSchedule04AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            //---------------Add amendment indicator-------------------           
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.Schedule04ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            // The base constructor has already filled this list with the seven schedule 04 rules,
            // so the indicator rule is appended as the eighth, after Reason.
            this.ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.Schedule04ColumnName.AmendmentIndicatorColName;
        }
    }
}
