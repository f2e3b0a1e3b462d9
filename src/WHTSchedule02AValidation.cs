/*
 * Sets up validation of a Schedule 02A upload: the constructor builds ten per-column rules, stores
 * the source DataTable with an empty schema copy of it, and records the serial number column for
 * the inherited ScheduleValidateBase logic. The two overrides are empty, so this class contributes
 * only its rule list and these fields.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule02AValidation : ScheduleValidateBase
    {
        #region Constructor

        public WHTSchedule02AValidation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationNewRules02A();
            this._dataTableSource = dataTable;
            // Clone takes the structure only, leaving the copy without rows.
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule02AColumnName.SerialNo;
        }
        #endregion

        #region Private Methods
        private List<ValidationRuleDto> SetValidationNewRules02A()
        {
            // Ten rules; WithholdeeTINNIC and WHTCertificateNo are the only ones passed false as
            // the last argument, every other column true. SerialNo and NoofPaymentsWithinMonth are
            // typed System.Int32, the amounts and rate System.Decimal.
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
             SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.SerialNo, "System.Int32", 10, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.TypeofPayment, "System.String", 500 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.WithholdeeName, "System.String", 100, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.WithholdeeAddress, "System.String", 100, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.WithholdeeTINNIC, "System.String", 20, false)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.NoofPaymentsWithinMonth, "System.Int32", 5, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.TotalAmt, "System.Decimal", 15, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.RateofWHT, "System.Decimal", 5, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.WHTDeducted, "System.Decimal", 15, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02AColumnName.WHTCertificateNo, "System.String", 30, false)
    
            };
            return rule;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// No checks are added here beyond the rules in ScheduleBasicRule.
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
