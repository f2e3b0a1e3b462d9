/*
 * Defines the column rules for VAT Schedule03 import (Cusdec) files on top of
 * ScheduleValidateBase. The constructor fills the rule list, keeps the uploaded table and an empty
 * schema copy of it, and names "Serial No" as the serial column. The special-validation and save
 * overrides are empty.
 */
using System.Collections.Generic;
using System.Data;
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class VATSchedule03Validation: ScheduleValidateBase
    {

        public VATSchedule03Validation(DataTable dataTable) 
        {
            ScheduleBasicRule = GetValidationRules03();
            _dataTableSource = dataTable;
            _dataTableCopy = dataTable.Clone();
            _serialNoColumnName = "Serial No";
        }

        private List<ValidationRuleDto> GetValidationRules03()
        {
            // Nine rules, numbered in the trailing comments by column position. "Cusdec Date" and
            // "Cusdec Reg Date" pass null as the third argument, and "Cusdec Serial ID" passes 1.
            return new List<ValidationRuleDto>
            {
                SetBasicRulueForEachColumn("Serial No", "System.Int32", 10, true),  //1
                SetBasicRulueForEachColumn("Cusdec Date", "System.String", null , true), //2
                SetBasicRulueForEachColumn("Cusdec No", "System.String", 10 , true),   //3 
                SetBasicRulueForEachColumn("VAT Deferred", "System.Decimal", 15 , true),  //4
                SetBasicRulueForEachColumn("VAT Upfront", "System.Decimal", 15 , true),   //5
                SetBasicRulueForEachColumn("Disallowed VAT", "System.Decimal", 15 , true), //6
                SetBasicRulueForEachColumn("Cusdec Serial ID", "System.String", 1 , true), //7
                SetBasicRulueForEachColumn("Cusdec Office ID", "System.String", 6 , true), //8
                SetBasicRulueForEachColumn("Cusdec Reg Date", "System.String", null , true)  //9
            };
        }

        /// <summary>
        /// Empty, so Schedule03 adds no checks of its own.
        /// </summary>
        protected override void DoSpecialValidate()
        {
        }


        /// <summary>
        /// Empty, so this class saves nothing itself.
        /// </summary>
        protected override void SaveSchedule()
        {
        }
    }
}
