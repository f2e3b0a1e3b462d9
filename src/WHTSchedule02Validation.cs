/*
 * Sets up validation of a Schedule 02 upload, the largest rule set among these validators at
 * fourteen columns. The constructor assigns ScheduleBasicRule, keeps the incoming DataTable plus a
 * row-less copy with the same columns, and names the serial number column for the inherited
 * ScheduleValidateBase code. The overrides add no special validation or saving.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule02Validation : ScheduleValidateBase
    {
        #region Constructor

        public WHTSchedule02Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRules02();
            this._dataTableSource = dataTable;
            // Clone duplicates columns and constraints only; the two tables share no rows.
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule02ColumnName.SerialNo;          
        }   
        #endregion

        #region Private Methods
        private List<ValidationRuleDto> SetValidationRules02()
        {
            // SerialNo is typed System.String here, where the 02A, 02B and new 03 validators use
            // System.Int32. The two date columns get null as their number, and InterestRate is the
            // only column passed false for the final flag.
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.SerialNo, "System.String", 10, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.TypeofDepositSecurity, "System.String", 50, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.Name, "System.String", 100, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.Address, "System.String", 100, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.TIN, "System.String", 30, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.AccountNoDebtSecurityNo, "System.String", 30, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.BranchCode, "System.String", 20, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.DateofCommencementofDepositDebtSecurity, "System.String", null, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.DateofMaturity, "System.String", null, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.AmountofDepositValue, "System.Decimal", 15, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.InterestRate, "System.Decimal", 15, false)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.Interestpaidpayable, "System.Decimal", 15, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.RateofWHT, "System.Decimal", 15, true)
                , SetBasicRulueForEachColumn(WHTConstants.Schedule02ColumnName.WHT, "System.Decimal", 15, true)
            };
            return rule;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Empty override; this class adds no check of its own beyond the rule list.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }


        /// <summary>
        /// Empty override; nothing is persisted by this class.
        /// </summary>
        protected override void SaveSchedule()
        {            
        }
        #endregion
    }
}
