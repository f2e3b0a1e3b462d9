/*
 * Holds the amendment variants of two payment schedules, each extending its base validator the
 * same way. Each constructor runs the base constructor first, so ScheduleBasicRule already holds
 * the base column rules. It then appends a one-character indicator rule at the end, sets the
 * amendment flag and records the indicator column name.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;
using System.Security.Cryptography;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHT2Schedule02BAmendmentValidation : WHT2Schedule02BValidation
    {
        public WHT2Schedule02BAmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02BColumnName.AmendmentIndicator, "System.String", 1, true);
            // Appended after the base list, so for the eleven base rules shown for this schedule
            // the indicator becomes rule twelve.
            ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.WHT2Schedule02BColumnName.AmendmentIndicator;
        }
    }
    public class WHT2Schedule02AAmendmentValidation : WHT2Schedule02AValidation
    {
        public WHT2Schedule02AAmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule02AColumnName.AmendmentIndicator, "System.String", 1, true);
            ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.WHT2Schedule02AColumnName.AmendmentIndicator;
        }
    }
}
