/*
 * Validates withholding-tax credit schedules held in a DataTable, checks date columns, and
 * resolves tax period codes. Each DoSpecialValidation method takes an ErrorMessageDetail that may
 * already hold messages. It first rejects the table when the column count does not suit the file
 * type, then walks the rows and appends one ErrorMessage per failed rule, keyed by the row's
 * serial number, and stops once the list reaches NumberOfErrorsToStop. The two date checkers build
 * their own ErrorMessageDetail, hand it back through an out parameter, and return false if any
 * checked cell fails to parse. ComputeTaxPeriodDate runs ValidateMappingRule first and only on
 * success asks ComputeTaxPeriodDetail for the period, then adds yyyy-MM-dd strings of its bounds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessEntity.Models;
using static VELREZA.Assessment.BusinessEntity.Constants.CommonConstants;
using VELREZA.FormReturn.BusinessEntity.Constants;
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;
using System.Windows.Forms;
using System.Globalization;
using VELREZA.Common.BusinessEntity.Constants;
using VELREZA.Registration.BusinessEntity.Common;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        #region FileValidationBase  

        #region Specific Validation on Data Control Field  

        /// <summary>
        /// Row rules for IIT and PIT credit schedules, reading columns named in
        /// WHTCreditConstants_IIT_PIT. The amount rules here run only when every value they use is
        /// non-zero, so a row with blank amounts passes them. Messages are appended to
        /// duplicateList, which is also the return value, so the caller sees earlier messages plus
        /// the new ones.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTCredit_IIT_PIT(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // The column count must match the original or the amended layout, depending on
            // fileType. A file type other than the four tested here skips the column check and
            // goes straight to the row loop. A failed check returns at once, so no row is
            // examined.
            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit_IIT_PIT && fileType == FileType.IIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment_IIT_PIT && fileType == FileType.IIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit_IIT_PIT && fileType == FileType.PIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment_IIT_PIT && fileType == FileType.PIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }



            // Holds each serial number value already seen, so a repeat can be found in constant
            // time.
            Hashtable serialNoCheckHT = new Hashtable();
            Hashtable ClientGroupwithWithholdingCategoryHT = new Hashtable();
            foreach (DataRow drow in dt.Rows)
            {
                #region SerialNo Duplication  
                // The key is the raw cell object, so two blank serial cells (both DBNull.Value)
                // also count as duplicates.
                if (serialNoCheckHT.Contains(drow["Serial No"]) == true)
                {
                    // Any earlier message for this serial number, of any kind, suppresses the
                    // duplicate message, so a serial repeated three times yields one message at
                    // most.
                    if (duplicateList.errMessage.Exists(x => x.serialNumber == drow["Serial No"].ToString()) == false)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial No. has been duplicated. Please correct it" });
                        // count starts at the caller's value and only this rule raises it. Setting
                        // the header here does not end the loop; the return happens in the
                        // list-size check at the end of the row.
                        count++;
                        if (count >= NumberOfErrorsToStop)
                        {
                            duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                             
                        }
                    }
                }
                else
                {
                    // Only the first occurrence is stored; the stored value is unused, so the
                    // table acts as a set.
                    serialNoCheckHT.Add(drow["Serial No"], string.Empty);
                }
                #endregion SerialNo Duplication  

                #region Gross Amount Received 
                // A DBNull cell gives an empty string from ToString, so blank cells count as zero.
                // A non-numeric cell makes Convert.ToDecimal throw, and the exception leaves this
                // method.
                decimal gross = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmountReceivedRs].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmountReceivedRs]) : Decimal.Zero;
                decimal RateOfWht = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.RateOfWHT].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.RateOfWHT]) : Decimal.Zero;
                decimal WHTDeducted = Decimal.Zero;
                WHTDeducted = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WHTDeductedByWithholdingAgentRsA].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WHTDeductedByWithholdingAgentRsA]) : Decimal.Zero;
                // Both sides are rounded to two places before comparing. Example: gross 10000 at
                // rate 5 gives 10000 * 0.05 = 500.00, so a WHT of 500 passes and 499.99 is
                // reported. If any of the three values is zero the rule is skipped.
                if (WHTDeducted != Decimal.Zero && gross != Decimal.Zero && RateOfWht != Decimal.Zero && CommonUtility.RoundDecimal(WHTDeducted,2) != CommonUtility.RoundDecimal(gross * (RateOfWht / 100),2))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT Deducted (Rs.) should be matched with Gross Amount Received without VAT (Rs.) * (Rate of WHT (%)/100)" });
                }
                #endregion Gross Amount Received  

                #region TIN Should Be Valid

                // The raw cell text goes to ValidateTIN, so a blank TIN is passed as an empty
                // string.
                if (!TPRHelper.ValidateTIN(Convert.ToString(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN])))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "TIN is not valid." });
                }
                #endregion TIN Should Be Valid  

                #region Claimed during the period (B) should be limited to WHT Deducted (A)

                // Used by the C/F rule below; a blank cell counts as zero.
                decimal claimed = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.ClaimedDuringThePeriodB].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.ClaimedDuringThePeriodB]) : Decimal.Zero;

                #endregion Claimed during the period (B) should be limited to WHT Deducted (A)  

                #region C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)
                decimal CFValue = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.CFValue].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.CFValue]) : Decimal.Zero;
                // Example: WHT 500 and claimed 300 require a C/F value of 200.00 after rounding.
                // The rule is skipped when WHT, C/F or claimed is zero.
                if (WHTDeducted != Decimal.Zero && CFValue != Decimal.Zero && claimed != Decimal.Zero && CommonUtility.RoundDecimal(CFValue,2) != CommonUtility.RoundDecimal(WHTDeducted - claimed, 2))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)" });
                }

                #endregion C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)  

                #region All the fields which comes under codeTable should be checked against Code Table

                // Trimmed and upper-cased before lookup, so case and outer spaces do not matter. A
                // blank cell becomes an empty string and passes only if the code table holds an
                // empty entry.
                string TypeofPayment = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.TypeOfPayment].ToString().Trim().ToUpper();
                if (Constants.WHT_Schedule_CodeTable_Values.Type_of_Payment_WHTCredit.Any(i => i == TypeofPayment) == false)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Payment does match with values provided in dropdown" });
                }

                // A zero or blank rate skips this rule. The code table holds whole numbers, so a
                // rate such as 5.5 never matches.
                if (RateOfWht != Decimal.Zero && Constants.WHT_Schedule_CodeTable_Values.Rate_Of_WHT.Any(i => i == RateOfWht) == false)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Rate Of WHT does match with values provided in dropdown" });
                }

                #endregion All the fields which comes under codeTable should be checked against Code Table  
                // Checked once per row, after all its rules, and the count includes messages
                // passed in by the caller. A row can add several messages, so the list may pass
                // the limit by up to one row's worth before returning.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";

                    return duplicateList;
                }
            }
            // Reached when every row has been checked without hitting the limit.
            return duplicateList;
        }

        /// <summary>
        /// Same rules and flow as DoSpecialValidationWHTCredit_IIT_PIT; the only difference is that
        /// the WHT amount is read from the AITWHTPaidbyWithholdingAgent column.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTCredit_IIT_PIT_2021(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // A failed column check returns at once with the header set, before any row is read.
            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit_IIT_PIT && fileType == FileType.IIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment_IIT_PIT && fileType == FileType.IIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit_IIT_PIT && fileType == FileType.PIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment_IIT_PIT && fileType == FileType.PIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }



            Hashtable serialNoCheckHT = new Hashtable();
            Hashtable ClientGroupwithWithholdingCategoryHT = new Hashtable();
            // Rows are checked in table order, so the first occurrence of a serial number is never
            // the one reported as a duplicate.
            foreach (DataRow drow in dt.Rows)
            {
                #region SerialNo Duplication  
                if (serialNoCheckHT.Contains(drow["Serial No"]) == true)
                {
                    if (duplicateList.errMessage.Exists(x => x.serialNumber == drow["Serial No"].ToString()) == false)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial No. has been duplicated. Please correct it" });
                        count++;
                        if (count >= NumberOfErrorsToStop)
                        {
                            duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";

                        }
                    }
                }
                else
                {
                    serialNoCheckHT.Add(drow["Serial No"], string.Empty);
                }
                #endregion SerialNo Duplication  

                #region Gross Amount Received 
                decimal gross = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmountReceivedRs].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AmountReceivedRs]) : Decimal.Zero;
                decimal RateOfWht = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.RateOfWHT].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.RateOfWHT]) : Decimal.Zero;
                decimal WHTDeducted = Decimal.Zero;
                // This column replaces the WHT-deducted column of the earlier layout; the gross
                // and C/F rules below both use this value.
                WHTDeducted = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AITWHTPaidbyWithholdingAgent].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AITWHTPaidbyWithholdingAgent]) : Decimal.Zero;
                // Skipped if any of the three values is zero; otherwise WHT must equal gross *
                // rate / 100 after rounding to two places.
                if (WHTDeducted != Decimal.Zero && gross != Decimal.Zero && RateOfWht != Decimal.Zero && CommonUtility.RoundDecimal(WHTDeducted, 2) != CommonUtility.RoundDecimal(gross * (RateOfWht / 100), 2))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT Deducted (Rs.) should be matched with Gross Amount Received without VAT (Rs.) * (Rate of WHT (%)/100)" });
                }
                #endregion Gross Amount Received  

                #region TIN Should Be Valid

                if (!TPRHelper.ValidateTIN(Convert.ToString(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN])))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "TIN is not valid." });
                }
                #endregion TIN Should Be Valid  

                #region Claimed during the period (B) should be limited to WHT Deducted (A)

                decimal claimed = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.ClaimedDuringThePeriodB].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.ClaimedDuringThePeriodB]) : Decimal.Zero;

                #endregion Claimed during the period (B) should be limited to WHT Deducted (A)  

                #region C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)
                decimal CFValue = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.CFValue].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.CFValue]) : Decimal.Zero;
                // Example: a paid amount of 1200 and a claim of 1000 require a C/F value of 200.
                if (WHTDeducted != Decimal.Zero && CFValue != Decimal.Zero && claimed != Decimal.Zero && CommonUtility.RoundDecimal(CFValue, 2) != CommonUtility.RoundDecimal(WHTDeducted - claimed, 2))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)" });
                }

                #endregion C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)  

                #region All the fields which comes under codeTable should be checked against Code Table

                string TypeofPayment = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.TypeOfPayment].ToString().Trim().ToUpper();
                if (Constants.WHT_Schedule_CodeTable_Values.Type_of_Payment_WHTCredit.Any(i => i == TypeofPayment) == false)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Payment does match with values provided in dropdown" });
                }

                if (RateOfWht != Decimal.Zero && Constants.WHT_Schedule_CodeTable_Values.Rate_Of_WHT.Any(i => i == RateOfWht) == false)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Rate Of WHT does match with values provided in dropdown" });
                }

                #endregion All the fields which comes under codeTable should be checked against Code Table  
                // The list-size limit is tested after every row, so rows after the limit is
                // reached are not read.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";

                    return duplicateList;
                }
            }
            return duplicateList;
        }

        /// <summary>
        /// Row rules for credit schedules in the WHTCreditConstants layout, covering IIT, PIT and
        /// CIT file types. Unlike the IIT/PIT variants, the amount rules run on every row with no
        /// zero guard, a claim limit is added, and the allowed rates depend on taxperiodcode.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTCredit(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit && fileType == FileType.IIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment && fileType == FileType.IIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit && fileType == FileType.PIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment && fileType == FileType.PIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // CIT files share the same original and amended column counts as IIT and PIT here.
            if (dt.Columns.Count != Constants.ColumnCount.WHTCredit && fileType == FileType.CIT_OriginalCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHTCreditAmendment && fileType == FileType.CIT_AmendedCreditSchedule_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }



            Hashtable serialNoCheckHT = new Hashtable();
            Hashtable ClientGroupwithWithholdingCategoryHT = new Hashtable();
            // The rates of this file: the base list, with 6 and 24 from 2021 and 15 from 2223.
            // An empty taxperiodcode takes the rates before 2021.
            List<int> rateOfWHTList = new List<int>(Constants.WHT_Schedule_CodeTable_Values.Rate_Of_WHT);
            // A non-numeric taxperiodcode makes Convert.ToInt32 throw. The code is compared as a
            // whole number, so "2122" gains 6 and 24 but not 15.
            int periodYear = string.IsNullOrEmpty(taxperiodcode) ? 0 : Convert.ToInt32(taxperiodcode);
            if (periodYear >= 2021)
            {
                rateOfWHTList.Add(6);
                rateOfWHTList.Add(24);
            }
            if (periodYear >= 2223)
            {
                rateOfWHTList.Add(15);
            }
            // The rate list is built once above and shared by every row.
            foreach (DataRow drow in dt.Rows)
            {
                #region SerialNo Duplication  
                if (serialNoCheckHT.Contains(drow["Serial No"]) == true)
                {
                    if (duplicateList.errMessage.Exists(x => x.serialNumber == drow["Serial No"].ToString()) == false)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial No. has been duplicated. Please correct it" });
                        count++;
                        if (count >= NumberOfErrorsToStop)
                        {
                            duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                             
                        }
                    }
                }
                else
                {
                    serialNoCheckHT.Add(drow["Serial No"], string.Empty);
                }
                #endregion SerialNo Duplication  

                #region Gross Amount Received 
                decimal gross = drow[WHTCreditConstants.ScheduleColumnName.GrossAmountReceivedWithoutVAT].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants.ScheduleColumnName.GrossAmountReceivedWithoutVAT]) : Decimal.Zero;
                decimal RateOfWht = drow[WHTCreditConstants.ScheduleColumnName.RateOfWHT].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants.ScheduleColumnName.RateOfWHT]) : Decimal.Zero;
                decimal WHTDeducted = drow[WHTCreditConstants.ScheduleColumnName.WHTDeductedA].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants.ScheduleColumnName.WHTDeductedA]) : Decimal.Zero;
                // Runs for every row. Example: gross 10000 at rate 5 with a blank WHT compares
                // 0.00 with 500.00 and is reported; a row with all three blank compares 0 with 0
                // and passes.
                if (CommonUtility.RoundDecimal(WHTDeducted,2) != CommonUtility.RoundDecimal(gross * (RateOfWht / 100),2))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT Deducted (Rs.) should be matched with Gross Amount Received without VAT (Rs.) * (Rate of WHT (%)/100)" });
                }
                #endregion Gross Amount Received  

                #region TIN Should Be Valid

                // A blank TIN is replaced by "0" before ValidateTIN, so the validator never
                // receives an empty string from this method.
                if (!TPRHelper.ValidateTIN(drow[WHTCreditConstants.ScheduleColumnName.WithholdersTIN].ToString() != String.Empty ? Convert.ToString(drow[WHTCreditConstants.ScheduleColumnName.WithholdersTIN]) : "0"))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "TIN is not valid." });
                }
                #endregion TIN Should Be Valid  

                #region Claimed during the period (B) should be limited to WHT Deducted (A)

                decimal claimed = drow[WHTCreditConstants.ScheduleColumnName.ClaimedDuringThePeriodB].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants.ScheduleColumnName.ClaimedDuringThePeriodB]) : Decimal.Zero;
                decimal CFValue = drow[WHTCreditConstants.ScheduleColumnName.CFValue].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants.ScheduleColumnName.CFValue]) : Decimal.Zero;
                // A blank cell reads as 0, as for WHTDeducted above.
                decimal WHTDeductedVal= drow[WHTCreditConstants.ScheduleColumnName.WHTDeductedA].ToString() != String.Empty ? System.Convert.ToDecimal(drow[WHTCreditConstants.ScheduleColumnName.WHTDeductedA]) : Decimal.Zero;
                // Equal values pass. Example: claimed 600 against WHT 500 is reported; claimed 500
                // is not.
                if (  CommonUtility.RoundDecimal(claimed,2) > (CommonUtility.RoundDecimal(WHTDeductedVal,2)))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Claimed during the Period (Rs.) (B) should be limited to WHT Deducted (Rs.) (A)" });
                }

                #endregion Claimed during the period (B) should be limited to WHT Deducted (A)  

                #region C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)
                // Runs for every row. Example: WHT 500 and claimed 300 need C/F 200; with all
                // three blank, 0 equals 0 - 0 and the row passes.
                if (CommonUtility.RoundDecimal(CFValue,2) != CommonUtility.RoundDecimal(WHTDeducted - claimed,2))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)" });
                }

                #endregion C/F Value (Rs.) should be matched with WHT Deducted (Rs.) - Claimed during the Period (Rs.)  

                #region All the fields which comes under codeTable should be checked against Code Table

                // Trim and ToUpper make the lookup ignore case and outer spaces.
                string TypeofPayment = drow[WHTCreditConstants.ScheduleColumnName.TypeOfPayment].ToString().Trim().ToUpper();
                if (Constants.WHT_Schedule_CodeTable_Values.Type_of_Payment_WHTCredit.Any(i => i == TypeofPayment) == false)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Payment does match with values provided in dropdown" });
                }


                // A blank rate reads as 0 and is reported unless the rate list holds 0.
                // Whole-number entries mean a rate such as 5.5 never matches.
                if (rateOfWHTList.Any(i => i == RateOfWht) == false)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Rate Of WHT does not match with values provided in dropdown" });
                }

                #endregion All the fields which comes under codeTable should be checked against Code Table  
                // The limit counts all messages in the list, including ones passed in, and is
                // tested only after the row's rules finish.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    
                    return duplicateList;
                }
            }
            return duplicateList;
        }


        #endregion Specific Validation on Data Control Field  

      
        #region validate date time format  
        /// <summary>
        /// Checks that each non-blank cell in the file type's date columns parses as M/d/yyyy.
        /// Returns false if any cell fails; each failure adds a message naming the column.
        /// </summary>
        private static bool CheckDateTimeValidation(DataTable dt, int fileType, out ErrorMessageDetail errorMessage)
        {
            bool flagDateCheck = true;
            ErrorMessageDetail errorMessageDetail = new ErrorMessageDetail();
            // The column names come from DateCheckColumns for this file type; an empty list
            // returns true with no messages.
            var dateCheckColumns = DateCheckColumns(fileType);
            var tempLength = dateCheckColumns.Count;
            // Columns form the outer loop and rows the inner one, so messages are grouped by
            // column, not by row.
            for (var i = 0; i < tempLength; i++)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Read outside the try, so a column name absent from the table throws out of
                    // this method instead of being reported.
                    string strDate = dr[dateCheckColumns[i]].ToString().Trim();
                    try
                    {
                        // Blank or whitespace-only cells are accepted without parsing.
                        if (string.IsNullOrWhiteSpace( strDate)==false)
                        {
                            // Single-digit parts are allowed: "3/7/2021" and "03/07/2021" both
                            // parse, while "2021-03-07" or "13/1/2021" throw and are reported.
                            DateTime dtv = DateTime.ParseExact(strDate, "M/d/yyyy", CultureInfo.InvariantCulture);
                        }
                        
                    }
                    catch
                    {
                        // Each family of schedules keeps its serial number in a differently named
                        // column, so the message key is chosen by file type.
                        if (CommonConstants.FileType.SR_PAYE_1A_AMRCode == fileType || CommonConstants.FileType.SR_PAYE_2A_AMRCode == fileType ||
                            CommonConstants.FileType.SR_PAYE_1B_AMRCode == fileType || CommonConstants.FileType.SR_PAYE_2B_AMRCode == fileType ||
                            CommonConstants.FileType.B_PAYECreditAvial_AMRCode == fileType || CommonConstants.FileType.B_PAYECreditAvialAmendment_AMRCode == fileType)
                        {
                            errorMessageDetail.errMessage.Add(new ErrorMessage { serialNumber = dr[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = dateCheckColumns[i] + " format is incorrect .Please make sure to enter date in MM/DD/YYYY format." });

                        }
                        else if (CommonConstants.FileType.B_NBTClaimDateWiseSales_AMRCode == fileType || CommonConstants.FileType.SR_NBT_1B_AMRCode == fileType)
                        {
                            errorMessageDetail.errMessage.Add(new ErrorMessage { serialNumber = dr[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Date format is not correct in " + dateCheckColumns[i] });
                        }
                        else
                        {
                            errorMessageDetail.errMessage.Add(new ErrorMessage { serialNumber = dr["Serial No"].ToString(), errorMessage = "Date format is not correct in " + dateCheckColumns[i] });
                        }
                        // Once set to false the flag stays false; later cells still run, so every
                        // bad cell gets a message.
                        flagDateCheck = false;
                    }
                }
            }
            // Assigned on every path, so a true result comes with an empty message list.
            errorMessage = errorMessageDetail;
            return flagDateCheck;
        }
        /// <summary>
        /// Checks that every cell in the file type's date columns parses as yyyy-M-d. Unlike
        /// CheckDateTimeValidation there is no blank check, and every message uses the "Serial No"
        /// column.
        /// </summary>
        private static bool CheckDateFormatWHT(DataTable dt, int fileType, out ErrorMessageDetail errorMessage)
        {
            bool flagDateCheck = true;
            ErrorMessageDetail errorMessageDetail = new ErrorMessageDetail();
            var dateCheckColumns = DateCheckColumns(fileType);
            var tempLength = dateCheckColumns.Count;
            for (var i = 0; i < tempLength; i++)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string strDate = dr[dateCheckColumns[i]].ToString().Trim();
                    try
                    {
                        // A blank cell fails ParseExact and is reported. "2021-3-7" and
                        // "2021-03-07" both parse; "3/7/2021" does not.
                        DateTime dtv = DateTime.ParseExact(strDate, "yyyy-M-d", CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        // Each failing cell adds its own message; the loop keeps going after a
                        // failure.
                        errorMessageDetail.errMessage.Add(new ErrorMessage { serialNumber = dr["Serial No"].ToString(), errorMessage = "Date format is not correct in " + dateCheckColumns[i] });
                        flagDateCheck = false;
                    }
                }
            }
            errorMessage = errorMessageDetail;
            return flagDateCheck;
        }
        #endregion
    

        /// <summary>
        /// Resolves a period code into a ReturnPeriodModel for the given tax type and optional form
        /// type. The result is always returned; callers must read IsValid before using
        /// ReturnPeriodModel.
        /// </summary>
        public static VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance.ReturnPeriodCodeModel
            ComputeTaxPeriodDate(short taxType, string periodCode, short? formType = null)
        {

            var periodCodeResult = new VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance.ReturnPeriodCodeModel();
            periodCodeResult.IsValid = ValidateMappingRule(taxType, periodCode, formType);
            // On failure the method returns before ComputeTaxPeriodDetail runs, so
            // ReturnPeriodModel is not set here.
            if (!periodCodeResult.IsValid)
                return periodCodeResult;

            periodCodeResult.ReturnPeriodModel = ComputeTaxPeriodDetail(taxType, periodCode, formType);

            // Both bounds are copied into strings such as "2021-04-01", so callers get the date
            // text without formatting it again.
            periodCodeResult.ReturnPeriodModel.PeriodBeginDate =
                string.Format("{0:yyyy-MM-dd}", periodCodeResult.ReturnPeriodModel.PeriodFromDate);
            periodCodeResult.ReturnPeriodModel.PeriodEndDate =
                string.Format("{0:yyyy-MM-dd}", periodCodeResult.ReturnPeriodModel.PeriodToDate);

            return periodCodeResult;
        }

        /// <summary>
        /// Decides whether periodCode may be resolved for this tax type and, when given, this form
        /// type. Period code checks themselves are done by ValidatePeriodCode.
        /// </summary>
        private static bool ValidateMappingRule(short taxType, string periodCode, short? formType)
        {
            // Maps each known form type to the tax type it must be filed under; the dictionary is
            // rebuilt on every call. Several form types may share one tax type value, as the three
            // C forms do.
            var mappingRule = new Dictionary<short, short>();
            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.PAYEDeclarationForm, 3);
            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.NBTReturnForm, 90);
            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.VATFormNo20, 70);
            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.WHTDeclarationForm, 42);

            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.FormC201, 2);
            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.FormCDiv, 2);
            mappingRule.Add(VELREZA.FormReturn.BusinessEntity.Constants.CodeConstants.FormTypeCode.FormCRem, 2);

            // With a form type, the form must map to taxType before the period code goes to
            // ValidatePeriodCode. Without one, a null or empty periodCode returns false before
            // ValidatePeriodCode runs.
            if (formType.HasValue)
                return mappingRule.ContainsKey(formType.Value) && mappingRule[formType.Value] == taxType && ValidatePeriodCode(taxType, periodCode);

            // Example: no form type and periodCode "" returns false at once; a non-empty code
            // returns whatever ValidatePeriodCode decides for taxType.
            return !string.IsNullOrEmpty(periodCode) && ValidatePeriodCode(taxType, periodCode);
        }

        #endregion FileValidationBase
    }
}
