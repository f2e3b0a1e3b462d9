/*
 * Amendment variant of PAYESchedule01ValidationWef1819. Once that base constructor has set up its
 * rules, this constructor appends a rule for the schedule 01 amendment indicator column and
 * switches on amendment mode.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule01AmendmentValidationWef1819 : PAYESchedule01ValidationWef1819
    {
        public PAYESchedule01AmendmentValidationWef1819(DataTable dataTable) : base(dataTable)
        {
            var rule = base.SetBasicRulueForEachColumn(PAYEConstants.Schedule01ColumnName.AmendmentIndicatorColName, PAYEConstants.DataType.StringType, 1, true);
            base.ScheduleBasicRule.Add(rule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = PAYEConstants.Schedule01ColumnName.AmendmentIndicatorColName;
        }
    }
}
