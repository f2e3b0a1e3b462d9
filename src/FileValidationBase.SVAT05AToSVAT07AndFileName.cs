/*
 * Checks the rows of SVAT 05A, 06 and 07 schedule tables and the names of uploaded schedule files,
 * and records each problem as a message in an ErrorMessageDetail instead of throwing. Each row
 * validator first requires an exact column count, then runs a fixed series of field checks on
 * every row and appends one ErrorMessage per failed check. It stops early once the message count
 * reaches NumberOfErrorsToStop. The caller passes in the ErrorMessageDetail and gets the same
 * instance back, so messages already in it count toward that limit. The two file-name checks split
 * the name on underscores and match it against a pattern taken from GetScheduleValidationInfo for
 * the given file type, and VerifyFileName also records the first segment in tin.
 */
using System;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;
using System.Globalization;
using VELREZA.Registration.BusinessEntity.Common;
using VELREZA.Common.BusinessEntity.Constants;
using System.Collections;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessEntity.Models;
using System.Linq;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        #region Special Validation


        /// <summary>
        /// Validates an SVAT 05A table in place on the passed ErrorMessageDetail. It checks the
        /// serial number, the RIP TIN and SVAT number, both CRV voucher numbers, the supply type,
        /// two d/M/yyyy dates and two amounts that must be positive.
        /// </summary>
        public static ErrorMessageDetail DoSpecialValidationSVAT5A(System.Data.DataTable dt, ErrorMessageDetail errormessageList)
        {

            // A wrong column count is a whole-table failure: no row is examined and only one "NA"
            // message is added.
            if (dt.Columns.Count != 12)
            {
                errormessageList.errorHeader = "Validation failed";
                errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return errormessageList;
            }

            // Rows are independent and every check runs on each row, so one bad row can add
            // several messages before the limit check at the end of the loop.
            foreach (DataRow dr in dt.Rows)
            {
                //1st validation check - Sheet Number

                string number = dr[Constants.SVAT_05AColumnName.SheetNumberColName].ToString();
                // An empty serial does not match the pattern, so it is reported by the first
                // check and never converted.
                Regex nRegex = new Regex("^[0-9]+$");

                // The pattern allows only ASCII digits, so "12A", "-3", "1.0" and " 5" are
                // rejected here.
                if (!nRegex.IsMatch(number))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_05AColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + number + "' failed on validation due to invalid data type." });
                }

                // Only digit strings reach the conversion, so "0" or "000" gets a second message
                // for the zero value. A digit string longer than Int32 allows passes the pattern
                // but makes Convert.ToInt32 throw an OverflowException.
                if (nRegex.IsMatch(number) && Convert.ToInt32(dr[Constants.SVAT_05AColumnName.SheetNumberColName]) == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_05AColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + number + "' failed on validation due to invalid data type." });
                }


                //2nd validation check


                if (!TPRHelper.ValidateTIN(dr[Constants.SVAT_05AColumnName.RIP_TIN_NoColName].ToString()))
                {
                    // What counts as a valid TIN is decided by TPRHelper.ValidateTIN. Here a
                    // failure only adds a message.
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_05AColumnName.SheetNumberColName].ToString(), errorMessage = "RIP TIN No. is not valid."});
                }

                //3rd validation check

                string svat = dr[Constants.SVAT_05AColumnName.RIP_SVAT_NoColName].ToString().Trim().ToUpper();
                // Only digits may follow SVAT, so SVAT123X and SVATX fail.
                string strRegex = $"^SVAT(\\d+)$";
                // The SVAT number is accepted in two forms after Trim and ToUpper: SVAT followed
                // by digits, or digits alone whose numeric value is not zero. For example, "svat
                // 12" becomes "SVAT 12" and fails on the space, "0045" passes, and "000" fails in
                // the last branch.
                Regex sRegex = new Regex("^[0-9]+$");
                if (svat.StartsWith("SVAT"))
                {
                    if (!Regex.IsMatch(svat, strRegex))
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                    }

                }
                else if (!sRegex.IsMatch(svat))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }

                else if (sRegex.IsMatch(svat) && Convert.ToInt64(dr[Constants.SVAT_05AColumnName.RIP_SVAT_NoColName]) == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }

                //4th validation check

                string Creditvoucher = dr[Constants.SVAT_05AColumnName.CreditVoucherNoColName].ToString().Trim().ToUpper();
                // With no format arguments, string.Format returns the pattern unchanged.
                string voucherstrRegex = string.Format("^CRV(\\d+)$");
                // The CRV prefix is checked first to give its own message. The pattern then needs
                // only digits after CRV: CRV12X and CRVA1 fail.
                if (!Creditvoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(Creditvoucher, voucherstrRegex))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit voucher number is invalid."});
                }
                //5th validation check

                string Relevantcreditvoucher = dr[Constants.SVAT_05AColumnName.RelevantCreditVoucherNoColName].ToString().Trim().ToUpper();
                string relstrRegex = $"^CRV(\\d+)$";
                // The relevant voucher follows the same two-step rule as the credit voucher: first
                // the CRV prefix, then digits only after it.
                if (!Relevantcreditvoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Relevant Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(Relevantcreditvoucher, relstrRegex))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Relevant Credit voucher number is invalid." });
                }

                //6th validation

                string Normal1 = dr[Constants.SVAT_05AColumnName.Normal_NFEColName].ToString().Trim().ToUpper();
                // The value is upper-cased before comparing, so "normal", "Nfe" and " NFE " are
                // all accepted.
                if (Normal1 != "NORMAL" && Normal1 != "NFE")
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Supplies Type invalid, It must be 'Normal' or 'NFE'"});
                }


                //7th validation

                if (!ValidateInvoiceDate(dr[Constants.SVAT_05AColumnName.Invoice_DateColName].ToString().Trim()))
                {
                    // Reached when the trimmed invoice date does not parse as d/M/yyyy. For
                    // example, "2023-01-05", "5/1/23" and "31/2/2023" all fail.
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Invoice Date is invalid." });
                }

                //8th validation

                if (!ValidateInvoiceDate(dr[Constants.SVAT_05AColumnName.DateofDebitNoteColName].ToString().Trim()))
                {
                    // The debit note date uses the same d/M/yyyy rule as the invoice date.
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Debit note Date is invalid." });
                }

                //9th validation

                if (Convert.ToDecimal(dr[Constants.SVAT_05AColumnName.ValueofSVATDebitNoteColName]) <= 0)
                {
                    // Zero and negative values both land here. A blank or non-numeric cell makes
                    // Convert.ToDecimal throw before the comparison, so no message is produced.
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Value of SVAT Debit Note can not be a negative or zero value." });
                }

                //10th validation

                if (Convert.ToDecimal(dr[Constants.SVAT_05AColumnName.SuspendedVATAmountColName]) <= 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Suspended VAT Amount can not be a negative or zero value." });
                }
                // The limit is tested once per row, after all of that row's checks. The list can
                // therefore exceed NumberOfErrorsToStop by up to one row's messages; for example,
                // with the count one below the limit, a row adding four messages ends three above
                // it.
                if (errormessageList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    // This replaces any header already set on the passed object.
                    errormessageList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return errormessageList;
                }
            }

            // The instance that was passed in is returned. When no check fails, its header and
            // messages are left as they were.
            return errormessageList;
        }

        /// <summary>
        /// Validates an SVAT 06 table of 11 columns. It adds a duplicate check on the credit
        /// voucher number across rows and replaces the date and decimal checks with whole-number
        /// amount checks.
        /// </summary>
        public static ErrorMessageDetail DoSpecialValidationSVAT6(System.Data.DataTable dt, ErrorMessageDetail errormessageList)
        {

            if (dt.Columns.Count != 11)
            {
                errormessageList.errorHeader = "Validation failed";
                errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return errormessageList;
            }

            //1st validation check - Sheet Number
            Hashtable hashVoucherNo = new Hashtable();
            // The duplicate check runs before the field checks, so a duplicate row is still fully
            // validated.
            foreach (DataRow dr in dt.Rows)
            {
                // Keys are the raw cell objects, neither trimmed nor upper-cased, so "CRV1" and
                // "crv1" count as different. String cells compare by content, so the first
                // occurrence is stored and each later repeat is reported.
                if (hashVoucherNo.Contains(dr[Constants.SVAT_06ColumnName.CreditVoucherNoColName]))
                {

                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_06ColumnName.SheetNumberColName].ToString(), errorMessage = "Credit Voucher No. provided is duplicate" });
                }
                else
                {
                    hashVoucherNo.Add(dr[Constants.SVAT_06ColumnName.CreditVoucherNoColName], string.Empty);
                }

                string number = dr[Constants.SVAT_06ColumnName.SheetNumberColName].ToString();
                // The serial number checks match the 05A rules: digits only, then not zero.
                Regex nRegex = new Regex("^[0-9]+$");

                if (!nRegex.IsMatch(number))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_06ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + number + "' failed on validation due to invalid data type." });
                }

                if (nRegex.IsMatch(number) && Convert.ToInt32(dr[Constants.SVAT_06ColumnName.SheetNumberColName]) == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_06ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + number + "' failed on validation due to invalid data type." });
                }


                //2nd validation check

                if (!TPRHelper.ValidateTIN(dr[Constants.SVAT_06ColumnName.RIS_TIN_NoColName].ToString()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_06ColumnName.SheetNumberColName].ToString(), errorMessage = "RIS TIN No. is invalid." });
                }

                //3rd validation check

                string svat = dr[Constants.SVAT_06ColumnName.RIS_SVAT_NoColName].ToString().Trim().ToUpper();
                string strRegex = $"^SVAT(\\d+)$";
                // The SVAT number uses the same three-branch rule as in 05A, applied to the RIS
                // column.
                Regex sRegex = new Regex("^[0-9]+$");
                if (svat.StartsWith("SVAT"))
                {
                    if (!Regex.IsMatch(svat, strRegex))
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                    }

                }
                else
                if (!sRegex.IsMatch(svat))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }
                else if (sRegex.IsMatch(svat) && Convert.ToInt64(dr[Constants.SVAT_06ColumnName.RIS_SVAT_NoColName]) == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }

                //4th validation check

                string Creditvoucher = dr[Constants.SVAT_06ColumnName.CreditVoucherNoColName].ToString().Trim().ToUpper();
                string voucherstrRegex = string.Format("^CRV(\\d+)$");
                // Unlike 05A, this schedule has only one voucher column to format-check. It is the
                // same column used for the duplicate test above.
                if (!Creditvoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(Creditvoucher, voucherstrRegex))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit voucher number is invalid." });
                }

                //5th validation

                string Normal = dr[Constants.SVAT_06ColumnName.NormalNFEColName].ToString().Trim().ToUpper();
                // The check is case-insensitive because of the ToUpper, and accepts only the two
                // supply types.
                if (Normal != "NORMAL" && Normal != "NFE")
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Supplies Type invalid, It must be 'Normal' or 'NFE'" });
                }


                //6th - 9th validation
                long creditNoteValue = Convert.ToInt64(dr[Constants.SVAT_06ColumnName.CreditNoteValueColName]);
                // The amounts are read as Int64. A cell that cannot convert throws here, before
                // any of the amount messages.
                long debitNoteValue = Convert.ToInt64(dr[Constants.SVAT_06ColumnName.DebitNoteValueColName]);
                long totalPurchased = Convert.ToInt64(dr[Constants.SVAT_06ColumnName.TotalPurchasesColName]);

                // A row is rejected when all three amounts are zero. If any one of them is
                // non-zero, this check passes.
                if (creditNoteValue == 0 && debitNoteValue == 0 && totalPurchased == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Debit note value, Credit note value and Total purchases values are incorrect" });
                }

                long totalNoInvoices = Convert.ToInt64(dr[Constants.SVAT_06ColumnName.NoInvoiceColName]);
                // The invoice count and total purchases must be both zero or both positive. For
                // example, 3 invoices with 0 purchases, or 0 invoices with 5000 purchases, are
                // flagged. A count of -2 with 0 purchases passes this test and is caught by the
                // sign check below.
                if ((totalNoInvoices > 0 && totalPurchased == 0) || (totalNoInvoices == 0 && totalPurchased > 0))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Total purchases and No of invoices is incorrect." });

                }
                // The sign checks are independent of the pairing rule above, so one row can
                // collect several of these messages.
                if (totalNoInvoices < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "No of invoices can not be a negative value." });
                }
                if (totalPurchased < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Total purchases can not be a negative value." });
                }
                if (creditNoteValue < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit note value can not be a negative value." });
                }
                if (debitNoteValue < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Debit note value can not be a negative value." });
                }

                // This is the same once-per-row stop as in 05A, with the same header replacement.
                if (errormessageList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    errormessageList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return errormessageList;
                }
            }

            return errormessageList;
        }

        /// <summary>
        /// Validates an SVAT 07 table of 11 columns. It runs the same steps as SVAT 06, using the
        /// RIP TIN and SVAT columns and the value-as-per-invoices column in place of total
        /// purchases.
        /// </summary>
        public static ErrorMessageDetail DoSpecialValidationSVAT7(System.Data.DataTable dt, ErrorMessageDetail errormessageList)
        {

            if (dt.Columns.Count != 11)
            {
                errormessageList.errorHeader = "Validation failed";
                errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return errormessageList;
            }
            //1st validation check - Sheet Number
            Hashtable hashVoucherNo = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                // Duplicates are detected on the exact raw cell value, as in SVAT 06.
                if (hashVoucherNo.Contains(dr[Constants.SVAT_07ColumnName.CreditVoucherNoColName]))
                {

                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_07ColumnName.SheetNumberColName].ToString(), errorMessage = "Credit Voucher No. provided is duplicate" });
                }
                else
                {
                    hashVoucherNo.Add(dr[Constants.SVAT_07ColumnName.CreditVoucherNoColName], string.Empty);
                }
                string number = dr[Constants.SVAT_07ColumnName.SheetNumberColName].ToString();
                Regex nRegex = new Regex("^[0-9]+$");

                if (!nRegex.IsMatch(number))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_07ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + number + "' failed on validation due to invalid data type." });
                }

                if (nRegex.IsMatch(number) && Convert.ToInt32(dr[Constants.SVAT_07ColumnName.SheetNumberColName]) == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_07ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + number + "' failed on validation due to invalid data type." });
                }

                //2nd validation check


                if (!TPRHelper.ValidateTIN(dr[Constants.SVAT_07ColumnName.RIP_TIN_NoColName].ToString()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr[Constants.SVAT_07ColumnName.SheetNumberColName].ToString(), errorMessage = "RIP TIN No. is not valid." });
                }

                //3rd validation check

                string svat = dr[Constants.SVAT_07ColumnName.RIP_SVAT_NoColName].ToString().Trim().ToUpper();
                string strRegex = $"^SVAT(\\d+)$";
                Regex sRegex = new Regex("^[0-9]+$");
                // An SVAT prefix needs digits after it; without the prefix, a non-zero all-digit
                // value is needed.
                if (svat.StartsWith("SVAT"))
                {
                    if (!Regex.IsMatch(svat, strRegex))
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                    }

                }
                else if (!sRegex.IsMatch(svat))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }
                else if (sRegex.IsMatch(svat) && Convert.ToInt64(dr[Constants.SVAT_07ColumnName.RIP_SVAT_NoColName]) == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }

                //4th validation check

                string Creditvoucher = dr[Constants.SVAT_07ColumnName.CreditVoucherNoColName].ToString().Trim().ToUpper();
                string voucherstrRegex = string.Format("^CRV(\\d+)$");
                if (!Creditvoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(Creditvoucher, voucherstrRegex))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Credit voucher number is invalid." });
                }

                //5th validation

                string Normal = dr[Constants.SVAT_07ColumnName.NormalNFEColName].ToString().Trim().ToUpper();
                if (Normal != "NORMAL" && Normal != "NFE")
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Supplies Type invalid,It must be 'Normal' or 'NFE'" });
                }


                //6th - 9th validation
                long creditNoteValue = Convert.ToInt64(dr[Constants.SVAT_07ColumnName.CreditNoteValueColName]);
                long debitNoteValue = Convert.ToInt64(dr[Constants.SVAT_07ColumnName.DebitNoteValueColName]);
                // This value takes the role that total purchases has in SVAT 06, in both the
                // all-zero rule and the pairing rule with the invoice count.
                long totalPurchased = Convert.ToInt64(dr[Constants.SVAT_07ColumnName.ValueasperInvoicesColName]);

                if (creditNoteValue == 0 && debitNoteValue == 0 && totalPurchased == 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Debit note value ,Credit note value and Value as per invoices are incorrect" });
                }

                long totalNoInvoices = Convert.ToInt64(dr[Constants.SVAT_07ColumnName.NoInvoiceColName]);
                // For example, 0 invoices with a value of 1200, or 4 invoices with a value of 0,
                // are flagged.
                if ((totalNoInvoices > 0 && totalPurchased == 0) || (totalNoInvoices == 0 && totalPurchased > 0))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Value as per invoices and No of invoices is incorrect." });

                }
                if (totalNoInvoices < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "No of invoices can not be a negative value." });
                }
                if (totalPurchased < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Value as per Invoices can not be a negative value." });
                }
                if (creditNoteValue < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Value of Credit Notes can not be a negative value." });
                }
                if (debitNoteValue < 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = dr["Serial No."].ToString(), errorMessage = "Value of Debit Notes can not be a negative value." });
                }

                // The early stop is checked after each row, as in the other two schedules.
                if (errormessageList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    errormessageList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return errormessageList;
                }
            }

            return errormessageList;
        }

        #endregion
        #region Common Methods
        /// <summary>
        /// Returns true only when the whole string parses exactly as d/M/yyyy with the invariant
        /// culture. "5/1/2023" and "05/01/2023" both pass. Surrounding spaces, two-digit years and
        /// a time part fail, which is why callers trim first.
        /// </summary>
        private static bool ValidateInvoiceDate(string dateTime)
        {
            bool isValid = true;
            try
            {
                // The parsed value is discarded, since only the success of the parse matters.
                DateTime.ParseExact(dateTime, "d/M/yyyy", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {

                // Any parse exception, including the one for an empty string, becomes a false
                // result instead of propagating.
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Checks a schedule file name and returns true with a possibly non-empty header, or false
        /// with a failure header. On success it records the first segment in tin.
        /// </summary>
        public static bool VerifyFileName(string filename, int fileType, out ErrorMessageDetail errorMessage)
        {
            ErrorMessageDetail tempErrorMessage = new ErrorMessageDetail();
            // The name is split on underscores and needs at least five segments. Index 1 is the
            // schedule type, 3 the year and 4 a part that must be 8 characters long. A name with
            // fewer segments is incorrect.
            string[] file = filename.Split('_');
            // This returns before the extension, TIN or pattern checks, so a short name reports
            // only this header.
            if (file.Length < 5)
            {
                tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                errorMessage = tempErrorMessage;
                return false;
            }
            string scheduleType = file[1];
            string yearSegment = file[3];
            int parsedYear;
            var year = 0;
            // A non-numeric year segment leaves year at 0, which keeps the name out of the
            // APIT/PAYE branch below. The segment is still required to be four characters later.
            if (int.TryParse(yearSegment, out parsedYear))
            {
                year = parsedYear;
            }


            bool isValidTin = false;
            // check valid TIN
            if (fileType != DmsConstants.DocSubTypeCode.SVAT_05A && fileType != DmsConstants.DocSubTypeCode.SVAT_05B && fileType != DmsConstants.DocSubTypeCode.SVAT_05 && fileType != DmsConstants.DocSubTypeCode.SVAT_06 && fileType != DmsConstants.DocSubTypeCode.SVAT_07)
            {
                // For every type other than the listed SVAT types, the first name segment must
                // pass the TIN rule.
                isValidTin = TPRHelper.ValidateTIN(file[0]);
            }
            else
            {
                isValidTin = true;//To avoid tin validation for SVAT schedules.
            }

            var scheduleValidationInfo = GetScheduleValidationInfo();

            // A wrong extension only sets the header and does not return. The later checks still
            // run, and a later failure overwrites this header.
            if (!filename.EndsWith(CommonConstants.CsvExtention))
            {
                tempErrorMessage.errorHeader = "File extension should be .csv";
            }
            ScheduleFileValidationModel scheduleInfo;
            // For APIT or PAYE names dated 2021 or later with one of the four PAYE CSV types, the
            // second entry for the type is used; otherwise the first is used. For example, a name
            // whose second segment is PAYE, whose fourth is 2022 and whose type is PAYE01_CSV
            // takes the second entry.
            if ((scheduleType == "APIT" || scheduleType == "PAYE") && year >= 2021 && (fileType == FileType.PAYE01_CSV || fileType == FileType.PAYE02_CSV || fileType == FileType.PAYEAMD01_CSV || fileType == FileType.PAYEAMD02_CSV))
            {
                scheduleInfo = scheduleValidationInfo.Where(s => s.DocumentSubTypeCode == fileType).Skip(1).FirstOrDefault();
            }
            else
            {
                scheduleInfo = scheduleValidationInfo.Where(s => s.DocumentSubTypeCode == fileType).FirstOrDefault();
            }
            // The name format is filled with the trimmed first segment and the fourth segment,
            // both matched as plain text. It is matched against the upper-cased, trimmed file
            // name, so letters in the format must be upper case to match.
            string regexFormat = string.Format(scheduleInfo.ScheduleNameFormat, Regex.Escape(file[0].Trim()), Regex.Escape(file[3]));

            // A failed TIN is reported before the name pattern is tried, so a name with both
            // problems gets only the TIN header.
            if (isValidTin)
            {
                // The name is upper-cased and trimmed before matching, while the values filled
                // into the format come from the original segments.
                if (Regex.IsMatch(filename.ToUpper().Trim(), regexFormat))
                {
                    //no issue
                }
                else
                {
                    tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                    errorMessage = tempErrorMessage;
                    return false;
                }

                // The year segment must be exactly four characters, even when it is not numeric.
                if (file[3].Length != 4)
                {
                    tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                    errorMessage = tempErrorMessage;
                    return false;
                }
                // This segment is measured as split, so in a name with exactly five segments it
                // still carries the extension. For example, "20230101.csv" has 12 characters and
                // fails, so the 8-character part must be followed by another underscore.
                if (file[4].Length != 8)
                {
                    tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                    errorMessage = tempErrorMessage;
                    return false;
                }


            }
            else
            {
                tempErrorMessage.errorHeader = "TIN number enter in name is invalid.";
                errorMessage = tempErrorMessage;
                return false;

            }
            // Reached only when every check above has passed, so tin holds the untrimmed first
            // segment of the most recently accepted name.
            tin = file[0];


            // The header may still hold the extension message set earlier, even though the result
            // is true.
            errorMessage = tempErrorMessage;
            return true;
        }
        /// <summary>
        /// Checks an SVAT schedule file name. The first segment must start the name with SVAT or
        /// contain a digit, and the name must match the format stored for the file type.
        /// </summary>
        public static bool VerifyFileNameSVAT(string filename, int fileType, out ErrorMessageDetail errorMessage)
        {
            ErrorMessageDetail tempErrorMessage = new ErrorMessageDetail();
            // Split always returns at least one element, so file[0] exists even when the name has
            // no underscore.
            string[] file = filename.Split('_');
            var scheduleValidationInfo = GetScheduleValidationInfo();


            // This pattern is not anchored, so it matches any segment that contains at least one
            // digit; "AB1" qualifies as well as "123".
            string nSvatRegex = "(\\d+)";
            if (!filename.EndsWith(CommonConstants.CsvExtention))
            {
                // As in VerifyFileName, a wrong extension only sets the header and the checks
                // continue.
                tempErrorMessage.errorHeader = "File extension should be .csv";
            }
            // This prefix test is case-sensitive on the raw name, so "svat…" skips this branch and
            // falls to the digit test.
            if (filename.StartsWith("SVAT"))
            {
                // The format is filled with the trimmed first segment, escaped as plain text, and
                // the literal SVAT is put in front of the result.
                string scheduleNum = string.Format(scheduleValidationInfo.Where(s => s.DocumentSubTypeCode == fileType).FirstOrDefault().ScheduleNameFormat, Regex.Escape(file[0].Trim()));
                string regexFormat = "SVAT" + scheduleNum;

                if (Regex.IsMatch(filename.ToUpper().Trim(), regexFormat))
                {
                    //no issue
                }
                else
                {
                    tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                    errorMessage = tempErrorMessage;
                    return false;
                }
            }
            else if (Regex.IsMatch(file[0].Trim(), nSvatRegex))
            {
                // In the digit branch the filled format is used on its own, without the SVAT
                // prefix.
                string regexFormat = string.Format(scheduleValidationInfo.Where(s => s.DocumentSubTypeCode == fileType).FirstOrDefault().ScheduleNameFormat, Regex.Escape(file[0].Trim()));
                if (Regex.IsMatch(filename.ToUpper().Trim(), regexFormat))
                {
                    //no issue
                }
                else
                {
                    tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                    errorMessage = tempErrorMessage;
                    return false;
                }
            }
            else
            {

                // Reached when the name does not start with SVAT and its first segment contains no
                // digit.
                tempErrorMessage.errorHeader = "Name of the file is incorrect.";
                errorMessage = tempErrorMessage;
                return false;

            }


            // A true result may still carry the extension header set above.
            errorMessage = tempErrorMessage;
            return true;
        }
        #endregion
    }
}
