/*
 * Sets up validation of a Schedule 03 upload. The constructor gives ScheduleBasicRule nine
 * per-column rules, stores the source table and an empty copy of its structure, and records the
 * serial number column. The inherited ScheduleValidateBase works from these fields, and
 * WHTSchedule03AmendmentValidation extends the rule list after this constructor finishes.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule03Validation : ScheduleValidateBase
    {
        #region Constructor

        public WHTSchedule03Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationRules03();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            // The serial number column name comes from Schedule03ColumnName, the same constant
            // that heads the rule list.
            this._serialNoColumnName = WHTConstants.Schedule03ColumnName.SerialNo;
        }
        #endregion

        #region Private Methods
        private List<ValidationRuleDto> SetValidationRules03()
        {
            // Every column here takes true as the flag; SerialNo is a System.String rule,
            // DateofpaymentEventAuction gets null as its number, and Value, RateofWHT and WHT are
            // System.Decimal.
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.SerialNo, "System.String", 10, true)
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.TypeDescriptionSection, "System.String", 50, true )
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.Name, "System.String", 100, true)
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.Address, "System.String", 100, true )
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.NICNoTINNoPasNo, "System.String", 30, true )
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.DateofpaymentEventAuction, "System.String", null, true )
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.Value, "System.Decimal", 15, true)
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.RateofWHT, "System.Decimal", 15, true)
                ,SetBasicRulueForEachColumn(WHTConstants.Schedule03ColumnName.WHT, "System.Decimal", 15, true)
            };
            return rule;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Empty override; no cross-column check is added.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }


        protected override void SaveSchedule()
        {
        }
        #endregion
    }
}
