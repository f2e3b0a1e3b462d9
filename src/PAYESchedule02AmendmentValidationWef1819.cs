/*
 * Turns PAYESchedule02ValidationWef1819 into an amendment validator by appending one rule and
 * setting the base amendment fields after the base constructor runs.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessComponent;
using System.Data;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule02AmendmentValidationWef1819 : PAYESchedule02ValidationWef1819
    {
        public PAYESchedule02AmendmentValidationWef1819(DataTable dataTable) : base(dataTable)
        {
            // The indicator is a string of length 1. Appending relies on the base constructor
            // having filled ScheduleBasicRule, so the list ends with fourteen rules.
            var amendmentIndicatorRule = SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.AmendmentIndicatorColName, PAYEConstants.DataType.StringType, 1, true);
            ScheduleBasicRule.Add(amendmentIndicatorRule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = PAYEConstants.Schedule02ColumnName.AmendmentIndicatorColName;
        }


    }
}
