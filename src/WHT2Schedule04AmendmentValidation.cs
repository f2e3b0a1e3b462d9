/*
 * Extends the schedule validator below it for amendment uploads. The base constructor builds the
 * eleven column rules, then this one appends a one-character indicator rule as the twelfth. It
 * also sets the amendment flag and indicator column name on the base-class fields.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Data;
using System.Security.Cryptography;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHT2Schedule04AmendmentValidation : WHT2Schedule04Validation
    {
        public WHT2Schedule04AmendmentValidation(DataTable dataTable) : base(dataTable)
        {
            ValidationRuleDto amendmentIndicatorDto = SetBasicRulueForEachColumn(WHTConstants.WHT2Schedule04ColumnName.AmendmentIndicatorColName, "System.String", 1, true);
            ScheduleBasicRule.Add(amendmentIndicatorDto);
            this._isAmendment = true;
            this._amendmentIndicatorColumnName = WHTConstants.WHT2Schedule04ColumnName.AmendmentIndicatorColName;
        }
    }
}
