/*
 * Turns the new Schedule 03 validator into its amendment variant: the base constructor runs first
 * and builds the nine column rules, then one rule for the amendment indicator column is appended.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTNewSchedule03AmendmentValidation : WHTNewSchedule03Validation
    {
        #region Constructor

        public WHTNewSchedule03AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            var basicRule = SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            this.ScheduleBasicRule.Add(basicRule);
            // Both fields are inherited from ScheduleValidateBase; this subclass sets them and
            // never reads them.
            _isAmendment = true;
            _amendmentIndicatorColumnName = WHTConstants.NewSchedule03ColumnName.AmendmentIndicatorColName;
        }
        #endregion

        #region Private Methods


        #endregion

        #region Override Methods


        #endregion
    }
}
