/*
 * Amendment variant of the first schedule. Running the base constructor first yields its five
 * column rules, to which this adds the one-character indicator rule as the sixth. It then sets the
 * amendment flag and the indicator column name.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;
using System.Security.Cryptography;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule01AmendmentValidation : WHTSchedule01Validation
    {
        public WHTSchedule01AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            //---------------Add amendment indicator-------------------           
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.Schedule01ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            this.ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            // Uses the same constant as the appended rule, so the flagged column and the validated
            // column cannot drift apart.
            this._amendmentIndicatorColumnName = WHTConstants.Schedule01ColumnName.AmendmentIndicatorColName;
        }
    }
}
