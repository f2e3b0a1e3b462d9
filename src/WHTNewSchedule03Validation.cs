/*
 * Sets up validation of a new Schedule 03 upload held in a DataTable. The constructor fills
 * ScheduleBasicRule with one rule per expected column, keeps the source table and an empty copy of
 * its structure, and names the serial number column; the inherited ScheduleValidateBase then works
 * from these fields. WHTNewSchedule03AmendmentValidation relies on ScheduleBasicRule already being
 * set when this constructor returns.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System;
using System.Collections.Generic;
using System.Data;



namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class WHTNewSchedule03Validation : ScheduleValidateBase
    {
        #region Constructor

        public WHTNewSchedule03Validation(DataTable dataTable)
        {
            ScheduleBasicRule = SetValidationNewRules03();
            this._dataTableSource = dataTable;
            // DataTable.Clone copies columns and constraints but no rows, so the copy starts empty
            // with the source's schema.
            this._dataTableCopy = dataTable.Clone();
            this._serialNoColumnName = WHTConstants.Schedule02AColumnName.SerialNo;
        }
        #endregion

        #region Private Methods
        private List<ValidationRuleDto> SetValidationNewRules03()
        {
            // Nine rules in column order, each given a type name, a number (null for
            // DateofDistribution) and a flag that is true for every column here.
            List<ValidationRuleDto> rule = new List<ValidationRuleDto>
            { 
                 SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.SerialNo, "System.Int32", 10, true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.TypeofShareholder, "System.String", 500 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.DateofDistribution, "System.String", null,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.GrossDividendDistributed, "System.Decimal", 15 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.ExcludedAmt, "System.Decimal", 15 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.ExemptDividend, "System.Decimal", 15 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.LiableAmount, "System.Decimal", 15 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.RateofWHT, "System.Decimal", 5 ,true)
                 , SetBasicRulueForEachColumn(WHTConstants.NewSchedule03ColumnName.WHTDeducted, "System.Decimal", 15 ,true)

            
            };
            return rule;
        }

        #endregion

        #region Override Methods

        protected override void DoSpecialValidate()
        {
        }


        protected override void SaveSchedule()
        {
        }

        #endregion
    }
}
