/*
 * Amendment form of the Schedule 03 validator: the base constructor builds its nine rules first,
 * then this constructor appends a rule for the amendment indicator column, typed System.String
 * with number 1 and flag true.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule03AmendmentValidation : WHTSchedule03Validation
    {
        #region Constructor

        public WHTSchedule03AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            var basicRule = SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            // Add relies on the base constructor having already assigned ScheduleBasicRule.
            this.ScheduleBasicRule.Add(basicRule);
            _isAmendment = true;
            _amendmentIndicatorColumnName = WHTConstants.Schedule03ColumnName.AmendmentIndicatorColName;
        }
        #endregion

        #region Private Methods


        #endregion

        #region Override Methods


        #endregion
    }
}
