/*
 * Sets up validation of a Schedule 02B upload. Like the 02A validator, its constructor gives
 * ScheduleBasicRule ten per-column rules, stores the source table and an empty structural copy,
 * and sets the serial number column name, here taken from Schedule02BColumnName; the rest of the
 * work falls to ScheduleValidateBase.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTSchedule02BValidation : ScheduleValidateBase
    {
        #region Constructor

        public WHTSchedule02BValidation(DataTable dataTable)
        {
            // The rule list is built before the table fields are assigned and does not depend on
            // them.
            ScheduleBasicRule = SetValidationNewRules02B();
            this._dataTableSource = dataTable;
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule02BColumnName.SerialNo;
        }
        #endregion

        #region Private Methods
        private List<ValidationRuleDto> SetValidationNewRules02B()
        {
            // Ten rules; WithholdeeTIN and WHTCertificateNoRemittanceClearanceNo take false as the
            // last argument and all others true. It differs from 02A by WithholdeeCountry and
            // TotalAmtPaid where 02A has WithholdeeAddress and TotalAmt.
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            {
             SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.SerialNo, "System.Int32", 10, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.TypeofPayment, "System.String", 500 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.WithholdeeName, "System.String", 100, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.WithholdeeCountry, "System.String", 100, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.WithholdeeTIN, "System.String", 20, false)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.NoofPaymentsWithinMonth, "System.Int32", 5, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.TotalAmtPaid, "System.Decimal", 15, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.RateofWHT, "System.Decimal", 5, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.WHTDeducted, "System.Decimal", 15, true)
                 , SetBasicRulueForEachColumn(WHTConstants.Schedule02BColumnName.WHTCertificateNoRemittanceClearanceNo, "System.String", 30, false)
     
            };
            return rule;
        }

        #endregion

        #region Override Methods

        protected override void DoSpecialValidate()
        {
        }


        /// <summary>
        /// Empty override, so nothing is saved by this class itself.
        /// </summary>
        protected override void SaveSchedule()
        {
        }
        #endregion
    }
}
