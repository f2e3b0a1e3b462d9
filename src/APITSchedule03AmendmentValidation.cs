/*
 * Extends the schedule 03 validator for amendment files. After the base constructor builds the
 * column rules, this class appends one more rule for the amendment indicator column and switches
 * on amendment mode.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class APITSchedule03AmendmentValidation : APITSchedule03Validation
    {
        public APITSchedule03AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            var rule = base.SetBasicRulueForEachColumn(PAYEConstants.Schedule03ColumnName.AmendmentIndicatorColName, PAYEConstants.DataType.StringType, 1, true);
            base.ScheduleBasicRule.Add(rule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = PAYEConstants.Schedule03ColumnName.AmendmentIndicatorColName;
        }
    }
}
