/*
 * Turns the schedule 02 validator into an amendment validator by appending one rule and setting
 * the base amendment fields after the base constructor has finished.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessComponent;
using System.Data;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class PAYESchedule02AmendmentValidation : PAYESchedule02Validation
    {
        public PAYESchedule02AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            // The indicator is a string of length 1. The Add call needs ScheduleBasicRule already
            // filled, which the base constructor guarantees, giving thirteen rules.
            var amendmentIndicatorRule = SetBasicRulueForEachColumn(PAYEConstants.Schedule02ColumnName.AmendmentIndicatorColName, PAYEConstants.DataType.StringType, 1, true);
            ScheduleBasicRule.Add(amendmentIndicatorRule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = PAYEConstants.Schedule02ColumnName.AmendmentIndicatorColName;
        }


    }
}
