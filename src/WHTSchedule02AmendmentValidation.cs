/*
 * Amendment variant built on WHTSchedule02Validation. It appends a one-character indicator rule
 * after the base constructor has filled ScheduleBasicRule, so the indicator is always last. It
 * then sets the amendment flag and column name.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule02AmendmentValidation : WHTSchedule02Validation
    {
        public WHTSchedule02AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            //---------------Add amendment indicator-------------------           
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            this.ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.Schedule02ColumnName.AmendmentIndicatorColName;
        }
    }

   
}
