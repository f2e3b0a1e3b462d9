/*
 * Extends the schedule 01 validator for amendment files. The base constructor runs first and fills
 * ScheduleBasicRule, so the amendment indicator rule can be appended to that list before amendment
 * mode is enabled.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule01AmendmentValidation : PAYESchedule01Validation
    {
        public PAYESchedule01AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            var rule = base.SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.AmendmentIndicatorColName, PAYEConstants.DataType.StringType, 1, true);
            base.ScheduleBasicRule.Add(rule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = PAYEConstants.Schedule01ColumnName.AmendmentIndicatorColName;
        }
    }
}
