/*
 * Amendment variant built on WHTSchedule02AValidation. It lets that constructor build the column
 * rules, then appends a one-character indicator rule at the end. It then marks the instance as an
 * amendment, naming the indicator column.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
	public class WHTNewSchedule02AAmendmentValidation : WHTSchedule02AValidation
	{
		public WHTNewSchedule02AAmendmentValidation(DataTable dataTable) : base(dataTable)
		{
			//---------------Add amendment indicator-------------------           
			ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.AmendmentIndicatorColName, "System.String", 1, true);
			this.ScheduleBasicRule.Add(amendmentIndicatorDto);
			this._isAmendment = true;
			this._amendmentIndicatorColumnName = WHTConstants.Schedule02AColumnName.AmendmentIndicatorColName;
		}
	}
	
}
