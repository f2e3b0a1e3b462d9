/*
 * Amendment variant built on WHTSchedule02BValidation. The base constructor builds the rule list
 * first, then this constructor appends the one-character indicator rule last. It sets the
 * amendment flag and indicator column name.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
	public class WHTNewSchedule02BAmendmentValidation : WHTSchedule02BValidation
	{
		public WHTNewSchedule02BAmendmentValidation(DataTable dataTable) : base(dataTable)
		{
			//---------------Add amendment indicator-------------------           
			ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.AmendmentIndicatorColName, "System.String", 1, true);
			this.ScheduleBasicRule.Add(amendmentIndicatorDto);
			this._isAmendment = true;
			this._amendmentIndicatorColumnName = WHTConstants.Schedule02BColumnName.AmendmentIndicatorColName;
		}
	}
	
}
