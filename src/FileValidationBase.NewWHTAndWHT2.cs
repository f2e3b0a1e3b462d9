/*
 * Validates the rows of parsed schedule files for the new WHT schedules 2B and 3 and for WHT2
 * schedules 1, 2A, 2B and 4, each in an ordinary and an amended file type. Each method first
 * compares the table's column count with the count expected for the given file type. It then walks
 * the rows, checking code-table values, the withholdee TIN/NIC format, the computed tax amount
 * and, for some schedules, repeated certificate numbers. Every problem is appended to the
 * ErrorMessageDetail passed in, and that same object is returned. A column count failure, or
 * reaching NumberOfErrorsToStop errors, ends the method early. The methods share no state beyond
 * that object.
 */
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessEntity.Models;
using System;
using System.Collections;
using System.Data;
using System.Linq;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Do the name specific validation for new WHT schedule 2 or amended schedule 2.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        /// <param name="duplicateList"></param>
        /// <param name="taxperiodcode"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationNewWHTSchedule02B(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // The count check applies only when fileType is WHT02B_1819_CSV, and any other file
            // type skips this block. On a mismatch, such as a file with one column too few, it
            // sets the header and adds a single error with serial "NA". It then returns at once,
            // so no row is examined and no value is parsed.
            if (dt.Columns.Count != Constants.ColumnCount.newwhtschedule02B && fileType == FileType.WHT02B_1819_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }
            // The amended type has its own expected count. A file type that matches neither
            // constant reaches the row checks with no column count check at all.
            if (dt.Columns.Count != Constants.ColumnCount.newwhtAmendedschedule02B && fileType == FileType.WHT02B_1819_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            #region Validation on column values

            // Holds each non-empty certificate or clearance number already seen in this call as a
            // key, with an unused empty-string value, so a repeat in a later row can be reported.
            // It is local, so duplicates are only detected within one file.
            Hashtable duplicateCheck = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                // The cell is trimmed and lowercased, but the code-table entries are compared
                // exactly as stored. A value such as " ABC " becomes "abc" and matches only if the
                // table holds "abc" in lower case.
                var Payment_Type = dr[WHTConstants.Schedule02BColumnName.TypeofPayment].ToString().Trim().ToLower();
                // A mismatch does not skip the row. Every later check still runs, and each failing
                // check adds its own error under the row's "Serial No".
                if (!Constants.WHT_Schedule_CodeTable_Values.Type_of_Payment.Any(i => i == Payment_Type))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Type of Payment does match with values provided in dropdown. "
                    });
                }
                //End of validation

                decimal totalPaidAmount = Convert.ToDecimal(dr[WHTConstants.Schedule02BColumnName.TotalAmtPaid]);
                // Both amounts are read with Convert.ToDecimal, so an empty or non-numeric cell
                // throws here instead of being reported as a validation error.
                decimal rateOfWHT = Convert.ToDecimal(dr[WHTConstants.Schedule02BColumnName.RateofWHT]);

                // Both sides are rounded to 2 places by CommonUtility.RoundDecimal before
                // comparing, which absorbs differences beyond the second decimal. For example, a
                // total of 10000 at rate 5 gives 10000 * 0.05 = 500.00. A stated deduction of 500
                // passes, and 499.99 is reported.
                if (CommonUtility.RoundDecimal(Convert.ToDecimal(dr[WHTConstants.Schedule02BColumnName.WHTDeducted]), 2) != CommonUtility.RoundDecimal(totalPaidAmount * (rateOfWHT / 100), 2))
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "WHT Deducted (Rs.) should be matched with Total Amount paid (Rs.) *  (Rate of WHT (%) / 100)"
                    });

                // The limit is tested after the value and amount checks but before the duplicate
                // check. An error added by the duplicate check is therefore first counted at the
                // next row's test.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    // Returning here leaves the remaining rows unchecked. This header replaces
                    // whatever header the passed object held, so the caller can tell a truncated
                    // result apart.
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // Blank certificate numbers are skipped entirely, so any number of rows may leave
                // the field empty without being reported as duplicates.
                if (dr[WHTConstants.Schedule02BColumnName.WHTCertificateNoRemittanceClearanceNo].ToString().Length != 0)
                {
                    // Keys are the cell objects and are matched by value equality, so "A1" and
                    // "a1" are different keys. The first row with a value is stored, and every
                    // later row repeating it is reported.
                    if (duplicateCheck.Contains(dr["WHT Certificate No. / Remittance Clearance No."]))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Duplicate WHT Certificate No. / Remittance Clearance No. has found in schedule. Please correct it"
                        });
                    }
                    else if (!duplicateCheck.Contains(dr[WHTConstants.Schedule02BColumnName.WHTCertificateNoRemittanceClearanceNo]))
                    {
                        // Only first occurrences are added, which also keeps Hashtable.Add from
                        // throwing on a key it already holds.
                        duplicateCheck.Add(dr["WHT Certificate No. / Remittance Clearance No."], string.Empty);
                    }
                }
            }

            #endregion Validation on column values

            // Reached when no early return happened. The object holds the errors of all rows,
            // which may be none.
            return duplicateList;
        }

        /// <summary>
        /// Do the name specific validation for new WHT schedule 3 or amended schedule 3.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        /// <param name="duplicateList"></param>
        /// <param name="taxperiodcode"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationNewWHTSchedule03(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Same column count gate as schedule 2B, keyed on WHT03_1819_CSV and its amended type.
            // A mismatch returns before any row is read.
            if (dt.Columns.Count != Constants.ColumnCount.newwhtschedule03 && fileType == FileType.WHT03_1819_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.newwhtAmendedschedule03 && fileType == FileType.WHT03_1819_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            #region Validation on column values

            // Declared outside the loop but assigned afresh for every row, so no value carries
            // over from one row to the next.
            decimal liableAmount = 0;
            decimal rateOfWHT = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // Shareholder type is trimmed and lowercased, then compared with the code-table
                // entries as stored, so those entries must be lower case to match. This schedule
                // has no certificate duplicate check.
                var ShareholderType = dr[WHTConstants.NewSchedule03ColumnName.TypeofShareholder].ToString().Trim().ToLower();
                if (!Constants.WHT_Schedule_CodeTable_Values.Type_of_Shareholder.Any(i => i == ShareholderType))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Type of Shareholder does match with values provided in dropdown. "
                    });
                }

                // A blank or non-numeric liable amount or rate makes Convert.ToDecimal throw,
                // which this method does not catch.
                liableAmount = Convert.ToDecimal(dr[WHTConstants.NewSchedule03ColumnName.LiableAmount]);
                rateOfWHT = Convert.ToDecimal(dr[WHTConstants.NewSchedule03ColumnName.RateofWHT]);

                // Here the base is the liable amount. For example, 2500 at rate 10 gives 250.00,
                // so a stated 250.00 passes and 250.01 is reported.
                if (CommonUtility.RoundDecimal(Convert.ToDecimal(dr[WHTConstants.NewSchedule03ColumnName.WHTDeducted]), 2) != CommonUtility.RoundDecimal(liableAmount * (rateOfWHT / 100), 2))
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "WHT Deducted (Rs.) should be matched with Liable Amount (Rs.)  *  (Rate of WHT (%) / 100)"
                    });

                // No check follows the limit test in this schedule, so every error of a row has
                // been counted before the next row starts.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            #endregion Validation on column values

            return duplicateList;
        }

        /// <summary>
        /// Do the name specific validation for WHT 2 schedule 1 or amended schedule 1
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        /// <param name="duplicateList"></param>
        /// <param name="taxperiodcode"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationWHT2Schedule01(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Column count gate for WHT01_XXXX_CSV and its amended type. Any other file type skips
            // both checks.
            if (dt.Columns.Count != Constants.ColumnCount.WHT2Schedule01 && fileType == FileType.WHT01_XXXX_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHT2AmendedSchedule01 && fileType == FileType.WHT01_XXXX_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            #region Validation on column values

            // Certificate numbers seen so far in this file, used only to report repeats.
            Hashtable duplicateCheck = new Hashtable();
            string investmentType = string.Empty;
            string monthlyPayment = string.Empty;
            string typeTax = string.Empty;

            foreach (DataRow dr in dt.Rows)
            {
                // Unlike the new WHT schedules, the code-table entries are lowercased as well, so
                // a difference in case on either side does not cause a mismatch.
                investmentType = dr[WHTConstants.WHT2Schedule01ColumnName.InvestmentType].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.Investment_Type.Any(i => i.ToLower() == investmentType))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Investment Type does match with values provided in dropdown. "
                    });
                }

                // The TIN/NIC is optional, and an empty cell skips the format check. The pattern
                // accepts exactly 9 digits, exactly 12 digits, or 9 digits followed by V or X in
                // either case. So "123456789" and "123456789v" pass, while "12345678" and
                // "1234567890" fail. The value is not trimmed, so a leading or trailing space
                // fails.
                if (dr[WHTConstants.WHT2Schedule01ColumnName.WithholdeeTINNIC].ToString().Length != 0)
                    if (!System.Text.RegularExpressions.Regex.IsMatch(dr[WHTConstants.WHT2Schedule01ColumnName.WithholdeeTINNIC].ToString(), @"^(\d{9}|\d{12}|\d{9}[VvXx])$"))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Invalid " + WHTConstants.WHT2Schedule01ColumnName.WithholdeeTINNIC + ". Please correct it"
                        });
                    }

                // Month of payment must equal an entry of the month table after both sides are
                // lowercased; the cell side is also trimmed.
                monthlyPayment = dr[WHTConstants.WHT2Schedule01ColumnName.Monthofpayment].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.Monthofpayment.Any(i => i.ToLower() == monthlyPayment))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Month of payment does match with values provided in dropdown."
                    });
                }

                // Tax type is checked the same way against its own table, and a mismatch adds an
                // error without stopping the row.
                typeTax = dr[WHTConstants.WHT2Schedule01ColumnName.TypeofTax].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.TypeofTax.Any(i => i.ToLower() == typeTax))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Tax type does match with values provided in dropdown."
                    });
                }

                // The base for this schedule is the interest or discount value. An unparsable cell
                // throws rather than adding an error.
                decimal interestPaidAmount = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule01ColumnName.ValueofInterestDiscountPaid]);
                decimal rateOfWHT = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule01ColumnName.RateofWHT]);

                // For example, 20000 at rate 2.5 gives 20000 * 0.025 = 500.00, and a stated
                // deduction that rounds to anything else is reported.
                if (CommonUtility.RoundDecimal(Convert.ToDecimal(dr[WHTConstants.WHT2Schedule01ColumnName.AmountofWHTDeducted]), 2) != CommonUtility.RoundDecimal(interestPaidAmount * (rateOfWHT / 100), 2))
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Amount of WHT Deducted (Rs.) should be matched with Value of Interest / Discount paid (Rs.) * (Rate of WHT (%) / 100)'"
                    });

                // As in the other schedules, the limit test precedes the duplicate check, so a
                // duplicate error is counted at the following row.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // An empty certificate number is never recorded or reported. A repeated number
                // adds an error to each later row that carries it.
                if (dr[WHTConstants.WHT2Schedule01ColumnName.WHTCertificateNo].ToString().Length != 0)
                {
                    if (duplicateCheck.Contains(dr["WHT Certificate No."]))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Duplicate WHT Certificate No. has found in schedule. Please correct it"
                        });
                    }
                    else if (!duplicateCheck.Contains(dr[WHTConstants.WHT2Schedule01ColumnName.WHTCertificateNo]))
                    {
                        duplicateCheck.Add(dr["WHT Certificate No."], string.Empty);
                    }
                }
            }

            #endregion Validation on column values

            // Returns the caller's object with all errors gathered across the rows.
            return duplicateList;
        }

        /// <summary>
        /// Do the name specific validation for WHT 2 schedule 2A or amended schedule 2A
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        /// <param name="duplicateList"></param>
        /// <param name="taxperiodcode"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationWHT2Schedule02A(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Column count gate for WHT02A_XXXX_CSV and its amended type, returning before any row
            // is read on a mismatch.
            if (dt.Columns.Count != Constants.ColumnCount.WHT2Schedule02A && fileType == FileType.WHT02A_XXXX_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHT2AmendedSchedule02A && fileType == FileType.WHT02A_XXXX_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            #region Validation on column values

            // Certificate numbers seen so far in this file, as a set of keys.
            Hashtable duplicateCheck = new Hashtable();
            string paymentType = string.Empty;
            string monthOfPayment = string.Empty;
            string typeOfTax = string.Empty;

            foreach (DataRow dr in dt.Rows)
            {
                // Payment type is checked against the WHT2 code table, not the table used by the
                // new schedule 2B, and both sides are lowercased.
                paymentType = dr[WHTConstants.WHT2Schedule02AColumnName.TypeOfPayment].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.Type_of_Payment.Any(i => i.ToLower() == paymentType))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Type of Payment does match with values provided in dropdown. "
                    });
                }

                // The TIN/NIC rule here is looser than in schedules 1 and 4: one or more ASCII
                // letters, digits or whitespace characters. So "AB 123" passes while "123-456"
                // fails. An empty cell skips the check.
                if (dr[WHTConstants.WHT2Schedule02AColumnName.WithholdeeTINNIC].ToString().Length != 0)
                    if (!System.Text.RegularExpressions.Regex.IsMatch(dr[WHTConstants.WHT2Schedule02AColumnName.WithholdeeTINNIC].ToString(), @"^[a-zA-Z0-9\s]+$"))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Invalid withholdee's TIN/NIC. Please correct it"
                        });
                    }

                // Month and tax type use the same WHT2 tables as schedule 1.
                monthOfPayment = dr[WHTConstants.WHT2Schedule02AColumnName.MonthOfPayment].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.Monthofpayment.Any(i => i.ToLower() == monthOfPayment))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Month of payment does match with values provided in dropdown."
                    });
                }

                typeOfTax = dr[WHTConstants.WHT2Schedule02AColumnName.TypeOfTax].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.TypeofTax.Any(i => i.ToLower() == typeOfTax))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Tax type does match with values provided in dropdown."
                    });
                }

                // The base is the total amount paid, and a blank or non-numeric cell throws.
                decimal totalPaidAmount = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule02AColumnName.TotalAmtPaid]);
                decimal rateOfWHT = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule02AColumnName.RateOfWHT]);

                // For example, 8000 at rate 5 gives 400.00, and a stated deduction of 400.004
                // rounds to 400.00 and passes.
                if (CommonUtility.RoundDecimal(Convert.ToDecimal(dr[WHTConstants.WHT2Schedule02AColumnName.AmountofWHTDeducted]), 2) != CommonUtility.RoundDecimal(totalPaidAmount * (rateOfWHT / 100), 2))
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "WHT Deducted (Rs.) should be matchedwith Total Amount paid (Rs.) * (Rate of WHT (%) / 100)"
                    });

                // Stops once the error list reaches NumberOfErrorsToStop, leaving later rows
                // unchecked.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // Blank numbers are skipped. Otherwise the first occurrence is stored and later
                // ones are reported.
                if (dr[WHTConstants.WHT2Schedule02AColumnName.WHTCertificateNo].ToString().Length != 0)
                {
                    if (duplicateCheck.Contains(dr["WHT Certificate No."]))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Duplicate WHT Certificate No. has found in schedule. Please correct it"
                        });
                    }
                    else if (!duplicateCheck.Contains(dr[WHTConstants.WHT2Schedule02AColumnName.WHTCertificateNo]))
                    {
                        duplicateCheck.Add(dr["WHT Certificate No."], string.Empty);
                    }
                }
            }

            #endregion Validation on column values

            // Returns the same object that was passed in.
            return duplicateList;
        }

        /// <summary>
        /// Do the name specific validation for WHT 2 schedule 2B or amended schedule 2B
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        /// <param name="duplicateList"></param>
        /// <param name="taxperiodcode"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationWHT2Schedule02B(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Column count gate for WHT02B_XXXX_CSV and its amended type.
            if (dt.Columns.Count != Constants.ColumnCount.WHT2Schedule02B && fileType == FileType.WHT02B_XXXX_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHT2AmendedSchedule02B && fileType == FileType.WHT02B_XXXX_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            #region Validation on column values

            // Holds the certificate or clearance numbers already seen in this file.
            Hashtable duplicateCheck = new Hashtable();
            string paymentType = string.Empty;
            string monthOfPayment = string.Empty;
            string typeOfTax = string.Empty;

            foreach (DataRow dr in dt.Rows)
            {
                // Payment type uses the same WHT2 table and case-insensitive comparison as
                // schedule 2A.
                paymentType = dr[WHTConstants.WHT2Schedule02BColumnName.TypeOfPayment].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.Type_of_Payment.Any(i => i.ToLower() == paymentType))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Type of Payment does match with values provided in dropdown. "
                    });
                }

                // Uses the same letters, digits and whitespace pattern as schedule 2A, and skips
                // empty cells.
                if (dr[WHTConstants.WHT2Schedule02BColumnName.WithholdeeTINNIC].ToString().Length != 0)
                    if (!System.Text.RegularExpressions.Regex.IsMatch(dr[WHTConstants.WHT2Schedule02BColumnName.WithholdeeTINNIC].ToString(), @"^[a-zA-Z0-9\s]+$"))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Invalid withholdee's TIN/NIC. Please correct it"
                        });
                    }

                monthOfPayment = dr[WHTConstants.WHT2Schedule02BColumnName.MonthOfPayment].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.Monthofpayment.Any(i => i.ToLower() == monthOfPayment))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Month of payment does match with values provided in dropdown."
                    });
                }

                typeOfTax = dr[WHTConstants.WHT2Schedule02BColumnName.TypeOfTax].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule_CodeTable_Values.TypeofTax.Any(i => i.ToLower() == typeOfTax))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Tax type does match with values provided in dropdown."
                    });
                }

                // The base is the total amount paid, and the values must be numeric or
                // Convert.ToDecimal throws.
                decimal totalPaidAmount = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule02BColumnName.TotalAmtPaid]);
                decimal rateOfWHT = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule02BColumnName.RateOfWHT]);

                // For example, 15000 at rate 3 gives 450.00, so a stated 450 passes and 45 is
                // reported.
                if (CommonUtility.RoundDecimal(Convert.ToDecimal(dr[WHTConstants.WHT2Schedule02BColumnName.AmountOfWHTDeducted]), 2) != CommonUtility.RoundDecimal(totalPaidAmount * (rateOfWHT / 100), 2))
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Amount of WHT Deducted (Rs.) should be matched with Total Amount paid (Rs.) * (Rate of WHT (%) /100)"
                    });

                // Errors from the duplicate check below are counted at the next row's test.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // A repeated value adds an error whose message names both the certificate number
                // and the clearance number. Blank values are never stored.
                if (dr[WHTConstants.WHT2Schedule02BColumnName.WHTCertificateNo].ToString().Length != 0)
                {
                    if (duplicateCheck.Contains(dr["WHT Certificate No. / Remittance Clearance No."]))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Duplicate WHT Certificate No. / Remittance Clearance No. has found in schedule. Please correct it"
                        });
                    }
                    else if (!duplicateCheck.Contains(dr[WHTConstants.WHT2Schedule02BColumnName.WHTCertificateNo]))
                    {
                        duplicateCheck.Add(dr["WHT Certificate No. / Remittance Clearance No."], string.Empty);
                    }
                }
            }

            #endregion Validation on column values

            // Returns the object with the errors of every row checked.
            return duplicateList;
        }

        /// <summary>
        /// Do the name specific validation for WHT 2 schedule 4 or amended schedule 4
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        /// <param name="duplicateList"></param>
        /// <param name="taxperiodcode"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationWHT2Schedule04(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Column count gate keyed on APPENDIX04_SCHEDULE_04 and its amended type, instead of
            // the XXXX file types used by the other WHT2 schedules.
            if (dt.Columns.Count != Constants.ColumnCount.WHT2Schedule04 && fileType == FileType.APPENDIX04_SCHEDULE_04)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.WHT2AmendedSchedule04 && fileType == FileType.APPENDIX04_SCHEDULE_04_AMD)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            #region Validation on column values

            // This schedule tracks no duplicates. These variables hold the current row's values
            // and are overwritten on each pass.
            string investmentType = string.Empty;
            string reasonsNotDeduction = string.Empty;
            decimal interestPaidAmount = 0;
            decimal rateOfWHT = 0;

            foreach (DataRow dr in dt.Rows)
            {
                // Investment type is checked against the schedule 04 code table, not the schedule
                // 1 table. The error text is built from the column name constant.
                investmentType = dr[WHTConstants.WHT2Schedule04ColumnName.InvestmentType].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule04_CodeTable_Values.Investment_Type.Any(i => i.ToLower() == investmentType))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = WHTConstants.WHT2Schedule04ColumnName.InvestmentType + " does match with values provided in dropdown. "
                    });
                }

                // Uses the same strict pattern as schedule 1: 9 digits, 12 digits, or 9 digits
                // followed by V or X.
                if (dr[WHTConstants.WHT2Schedule04ColumnName.WithholdeeTINNIC].ToString().Length != 0)
                    if (!System.Text.RegularExpressions.Regex.IsMatch(dr[WHTConstants.WHT2Schedule04ColumnName.WithholdeeTINNIC].ToString(), @"^(\d{9}|\d{12}|\d{9}[VvXx])$"))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage
                        {
                            serialNumber = dr["Serial No"].ToString(),
                            errorMessage = "Invalid " + WHTConstants.WHT2Schedule04ColumnName.WithholdeeTINNIC + ". Please correct it"
                        });
                    }

                // Here the computed amount is the WHT or AIT not deducted, based on the interest
                // or discount value. All three cells must be numeric or Convert.ToDecimal throws.
                interestPaidAmount = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule04ColumnName.ValueofInterestDiscountPaid]);
                rateOfWHT = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule04ColumnName.RateofWHTAIT]);
                decimal amountOfWHTAIT_Not_Deducted = Convert.ToDecimal(dr[WHTConstants.WHT2Schedule04ColumnName.AmountofWHTAITNotDeducted]);


                // The rate must lie between 0 and 100 inclusive, so a rate of 100.5 or -1 is
                // reported. The amount check below still runs for that row and may add a second
                // error.
                if (rateOfWHT < 0 || rateOfWHT > 100)
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = "Rate of WHT (%) should be within the range of 0 to 100."
                    });
                }

                //Validation of amount of WHT / AIT not deducted
                //1. Value of Interest / Discount paid (Rs.) * (Rate of WHT (%) / 100) = Amount of WHT / AIT not deducted
                if (CommonUtility.RoundDecimal(amountOfWHTAIT_Not_Deducted, 2) != CommonUtility.RoundDecimal(interestPaidAmount * (rateOfWHT / 100), 2))
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = WHTConstants.WHT2Schedule04ColumnName.AmountofWHTAITNotDeducted + " should be matched with " + WHTConstants.WHT2Schedule04ColumnName.ValueofInterestDiscountPaid + " * (" + WHTConstants.WHT2Schedule04ColumnName.RateofWHTAIT + " / 100)'"
                    });

                // The limit test comes before the reason check, so a reason error is first counted
                // at the next row's test.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // The reason for not deducting must equal an entry of the schedule 04 reason table
                // after trimming and lowercasing. A blank reason matches only if that table holds
                // an empty entry.
                reasonsNotDeduction = dr[WHTConstants.WHT2Schedule04ColumnName.ReasonNotDeductingWHT].ToString().Trim().ToLower();
                if (!Constants.WHT2_Schedule04_CodeTable_Values.Reason_of_DeductingWHT.Any(i => i.ToLower() == reasonsNotDeduction))
                {
                    duplicateList.errMessage.Add(new ErrorMessage
                    {
                        serialNumber = dr["Serial No"].ToString(),
                        errorMessage = WHTConstants.WHT2Schedule04ColumnName.ReasonNotDeductingWHT + " does match with values provided in dropdown. "
                    });
                }
            }

            #endregion Validation on column values

            // Returns the caller's object with any errors gathered across all rows.
            return duplicateList;
        }
    }
}
