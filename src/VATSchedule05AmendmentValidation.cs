/*
 * Amendment version of the Schedule05 validator. It uses the same
 * Constants.VATSchedule05ColumnName.AmendmentIndicatorColumn value for both the added rule and
 * _amendmentIndicatorColumnName, so the two always refer to the same column.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule05AmendmentValidation: VATSchedule05Validation
    {
        public VATSchedule05AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto validationRule = SetBasicRulueForEachColumn(Constants.VATSchedule05ColumnName.AmendmentIndicatorColumn, "System.String", 1, true);
            ScheduleBasicRule.Add(validationRule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = Constants.VATSchedule05ColumnName.AmendmentIndicatorColumn;
        }
    }
}
