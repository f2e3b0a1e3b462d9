/*
 * Validates rows of VAT export schedules (06 and 07) and several withholding-tax schedules, each
 * read as a DataTable whose cells are looked up by column name. Every method first compares the
 * column count with the expected count for its file type. On a mismatch it sets a failure header,
 * adds a single "NA" error and returns before reading any row. Rows are then checked one at a
 * time, and each problem is appended to the errMessage list of the caller's ErrorMessageDetail,
 * keyed by that row's Serial No text. The same object is returned. Period checks read the bounds
 * from ComputeTaxPeriodDate as yyyy-MM-dd strings, and every loop stops early once the shared list
 * reaches NumberOfErrorsToStop entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Checks an export VAT schedule (plain or amended). Errors are added to duplicateList and
        /// the same object is returned. Cells are read by fixed column names, so a table without
        /// one of them throws ArgumentException. Dates that do not parse are reported.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule06(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // The count test applies only when fileType is the plain schedule 06 type, and the
            // amended type is tested just below. Any other fileType skips both tests and goes
            // straight to the rows.
            if (dt.Columns.Count != Constants.ColumnCount.vatschedule06 && fileType == FileType.VAT06_SCHEDULE)
            {
                duplicateList.errorHeader = "Validation failed";
                // "NA" stands in the serial-number slot because a column mismatch belongs to the
                // whole table, not to any one row.
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            // Amended schedule 06 files have their own expected count. Returning here leaves every
            // row unchecked, so a column mismatch adds exactly one entry from this call.
            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule06 && fileType == FileType.VAT06AMD_SCHEDULE)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // Errors build up in the caller's list. Any entries it already held on entry count
            // toward the stop limit tested at the bottom of the loop.
            foreach (DataRow drow in dt.Rows)
            {
                // Allows 0 to 40 characters drawn from letters, digits, underscore, slash, space
                // and hyphen. For example "AB-12/3" and an empty cell match, while "AB#1" or a
                // 41-character value do not.
                Regex alphanumericRegex = new Regex("^[a-zA-Z0-9_/ -]{0,40}$");
                // Serial no
                int serialNo;
                // A serial must parse as a positive int: "5" passes, while "0", "-2", "5.0" and an
                // empty cell are reported. The raw text is still used as the key for every later
                // message on this row.
                if (!int.TryParse(drow["Serial No"].ToString(), out serialNo) || serialNo <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial number is invalid."});
                }

                //Date of exportation
                DateTime ExportationDate;
                // Parsing is exact M/d/yyyy with the invariant culture after trimming. So
                // "3/7/2021" and "03/07/2021" parse, while "2021-03-07" or a value with a time
                // part fails.
                if (!DateTime.TryParseExact(drow["Date of exportation"].ToString().Trim(), "M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out ExportationDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Date of exportation" });
                    // Without a parsed date the period test cannot run, so the rest of this row's
                    // checks are skipped. That includes the error-limit test at the bottom of the
                    // loop, which next runs after a later row completes.
                    continue;
                }

                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // When the list already holds this exact period message for the same Serial No
                    // text, the period lookup is skipped. Rows sharing a serial number therefore
                    // get this message at most once.
                    if(duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Date of Exportation is not within taxable period."))
                    {

                    }
                    else 
                    {
                        // The period is computed again on every row from the same arguments.
                        // ParseExact throws FormatException if the returned bounds are not in
                        // yyyy-MM-dd form.
                        var returnPeriod = ComputeTaxPeriodDate(70, taxperiodcode, null);
                        DateTime taxStartDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        DateTime taxToDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                        // Both bounds are inclusive. The parsed dates carry no time part, so an
                        // exportation date equal to PeriodEndDate passes and the day after it is
                        // reported.
                        if (ExportationDate < taxStartDate || ExportationDate > taxToDate)
                        {
                            duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date of Exportation is not within taxable period." });
                        }
                    }
                }

                // Only the space character is looked for, in this identifier and in Office ID
                // below; tabs and other characters are not tested.
                if (drow["CUSDEC Number"].ToString().Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "CUSDEC Number entered is invalid. Please remove spaces." });
                }
                if (drow["Office ID"].ToString().Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Office ID entered is invalid. Please remove spaces." });
                }

                //FOB/CIF Value (Rs.)
                //Net Mass (Kg.)
                decimal Net_Mass_decimal = Convert.ToDecimal(drow["Net Mass (Kg.)"].ToString());
                // Both amounts are converted before either is tested, using the current culture.
                // Convert.ToDecimal throws FormatException on empty or non-numeric text, so such a
                // cell ends validation with an exception instead of an error entry.
                decimal FOB_CIF_decimal = Convert.ToDecimal(drow["FOB/CIF Value (Rs.)"].ToString());
                // Because of the else, a row with a negative net mass gets no FOB/CIF message even
                // if that value is negative too. FOB/CIF is tested only when the mass is zero or
                // more.
                if (Net_Mass_decimal < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Net Mass value should not be a negative value" });
                }
                else if(FOB_CIF_decimal<0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = " FOB CIF Value be a negative value" });
                }

                //NRFC Account Number
                string NRFC_Account_Number = drow["NRFC Account Number"].ToString();
                // Uses the pattern built at the top of the loop, so an empty account number is
                // accepted.
                if (!alphanumericRegex.IsMatch(NRFC_Account_Number))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "NRFC account number contains invalid character(s)." });
                }             
                DateTime PaymentDate;
                // The payment date follows the same M/d/yyyy rule as the exportation date. A
                // failure here skips nothing, and this date is never compared with the tax period.
                if (!DateTime.TryParseExact(drow["Payment Date (Received/Receivable)"].ToString().Trim(), "M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out PaymentDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Payment Date (Received/Receivable)" });
                }
                // The >= test on the whole list stops on the row that brings the count to the
                // limit, and the rows after it are not checked. The header text replaces whatever
                // header the object held.
                if (duplicateList.errMessage.Count>=NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            return duplicateList;

        }

        /// <summary>
        /// Checks a schedule 07 or amended schedule 07 table with the same column-count gate. Per
        /// row it flags repeated invoice numbers and checks serial numbers, invoice and payment
        /// dates, amounts and NRFC account numbers, then returns the object it was given.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule07(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {

            if (dt.Columns.Count != Constants.ColumnCount.vatschedule07 && fileType == FileType.VAT07_SCHEDULE)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule07 && fileType == FileType.VAT07AMD_SCHEDULE)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // Holds each invoice number seen so far as a key, with an empty string as a dummy
            // value, so repeats are found across the whole table in one pass.
            Hashtable hashNumber = new Hashtable();

            foreach (DataRow drow in dt.Rows)
            {
                // The key is the raw cell object, so "INV1" and "INV1 " count as different
                // invoices, while two blank cells of the same kind count as repeats. The first
                // occurrence is stored and only later ones are reported.
                if (hashNumber.Contains(drow["Invoice Number"]))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice No. provided is duplicate" });
                }
                else
                {
                    hashNumber.Add(drow["Invoice Number"], string.Empty);
                }

                // The same 0 to 40 character pattern as in schedule 06, built again for each row.
                Regex alphanumericRegex = new Regex("^[a-zA-Z0-9_/ -]{0,40}$");

                // Serial no                
                int serialNo;
                // Same positive-int rule as in schedule 06. The raw text remains the key for this
                // row's messages even when it fails.
                if (!int.TryParse(drow["Serial No"].ToString(), out serialNo) || serialNo <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial number is invalid." });
                }

                // An invoice number containing spaces is reported here, and it still took part in
                // the repeat check above as written.
                if (drow["Invoice Number"].ToString().Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice Number entered is invalid. Please remove spaces." });
                }
                //Invoice date
                DateTime Invoice_date;
                // A bad invoice date skips the remaining checks for this row, including the
                // error-limit test, as in schedule 06.
                if (!DateTime.TryParseExact(drow["Invoice date"].ToString().Trim(), "M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out Invoice_date))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Invoice date" });
                    continue;
                }

                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // Looked up with the same 70 argument as in schedule 06. The start date is
                    // parsed, but only the end bound is compared below, so an invoice dated before
                    // the period start passes.
                    var returnPeriod = ComputeTaxPeriodDate(70, taxperiodcode, null);
                    DateTime taxStartDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    DateTime taxToDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    // The end bound is inclusive, so an invoice dated exactly on PeriodEndDate
                    // passes. There is no de-duplication of this message, unlike in schedule 06.
                    if (Invoice_date > taxToDate)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice date should not be after the end of the taxable period." });
                    }
                }


                //Invoice Value (Foreign currency value)

                //Exchange rate
                //Rupee Value (Rs.)

                decimal Invoice_Value_Foreign_Currency_decimal = Convert.ToDecimal(drow["Invoice Value (Foreign currency value)"].ToString());
                // All three amounts are converted before any is tested. Empty or non-numeric text
                // throws FormatException instead of being reported.
                decimal Exchange_rate_decimal = Convert.ToDecimal(drow["Exchange rate"].ToString());
                decimal Rupee_Value_decimal = Convert.ToDecimal(drow["Rupee Value (Rs.)"].ToString());
                // The else-if chain reports at most one negative amount per row, tested in order:
                // invoice value, then exchange rate, then rupee value.
                if (Invoice_Value_Foreign_Currency_decimal < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice value should not be a negative value" });
                }
                else if (Exchange_rate_decimal < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = " Exchange rate value should not be a negative value" });
                }
                else if (Rupee_Value_decimal < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = " Rupee value should not be a negative value" });
                }

                //NRFC Account Number
                string NRFC_Account_Number = drow["NRFC Account Number"].ToString();
                // An empty NRFC account number matches the pattern and is accepted.
                if (!alphanumericRegex.IsMatch(NRFC_Account_Number))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "NRFC account number contains invalid character(s)." });
                }
                DateTime PaymentDate;
                // A bad payment date is reported without skipping the remaining checks.
                if (!DateTime.TryParseExact(drow["Payment Date (Received/Receivable)"].ToString().Trim(), "M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out PaymentDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Payment Date (Received/Receivable)" });
                }
                // Stops on the row that brings the list to the limit; later rows are not checked.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            return duplicateList;

        }

        /// <summary>
        /// Checks a WHT schedule 01 table. The type of government securities must be in its code
        /// table, and when a tax period code is given, the deducted date must lie inside the period
        /// looked up with argument 42.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTSchedule01(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            if(dt.Columns.Count != Constants.ColumnCount.whtschedule01  && fileType == FileType.WHT01_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.whtAmendedschedule01 && fileType == FileType.WHT01AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            foreach (DataRow drow in dt.Rows)
            {
                // The cell is trimmed and lower-cased, then compared exactly with the
                // GOV_SCRTY_TYP entries. It therefore matches only an entry stored in lower case
                // without surrounding spaces.
                string gov_sec_val = drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule01ColumnName.TypeofGovSecurities].ToString().Trim().ToLower();
                if (!Constants.WHT_Schedule_CodeTable_Values.GOV_SCRTY_TYP.Any(i => i == gov_sec_val))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Gov. Securities does not exist in code table "});
                }

                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // Skips the period lookup when the same message is already recorded for this
                    // Serial No text.
                    if (duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Deducted Date is not within tax period"))
                    {

                    } else
                    {
                        var returnPeriod = ComputeTaxPeriodDate(42, taxperiodcode, null);
                        DateTime taxStartDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        DateTime taxToDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        // Convert.ToDateTime follows the current culture rather than a fixed
                        // format. It throws on a blank or non-date cell instead of adding an
                        // error, and the cell is read only when a tax period code was supplied.
                        DateTime DateofPayment = Convert.ToDateTime(drow["Deducted Date (YYYY-MM-DD)"]);
                        // Both bounds are inclusive. If the cell carries a time part, a value on
                        // the last day of the period compares as after taxToDate and is reported.
                        if(DateofPayment > taxToDate || DateofPayment < taxStartDate)
                        {
                            duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Deducted Date is not within tax period" });
                        }
                    }
                    
                }

                // Stops checking further rows once the list reaches the limit.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            return duplicateList;
        }

        /// <summary>
        /// Checks a WHT schedule 02 table. It tests the deposit/security type against its code
        /// table and an optional interest rate for the 0 to 100 range, and requires WHT to equal
        /// interest paid times the WHT rate divided by 100, rounded to two places.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTSchedule02(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {

            if (dt.Columns.Count != Constants.ColumnCount.whtschedule02 && fileType == FileType.WHT02_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.whtAmendedschedule02 && fileType == FileType.WHT02AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            foreach (DataRow drow in dt.Rows)
            {
                // Trimmed and lower-cased before an exact comparison, so only lower-case
                // DEPO_SCRTY_TYP entries can match.
                string depo_sec_val = drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02ColumnName.TypeofDepositSecurity].ToString().Trim().ToLower();
                if (!Constants.WHT_Schedule_CodeTable_Values.DEPO_SCRTY_TYP.Any(i => i == depo_sec_val))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Deposit/Security does not exist in code table "});
                }

                // The interest rate is optional, so an empty cell skips the range test. Values of
                // 0 and 100 are accepted; only values below 0 or above 100 are reported.
                if (!string.IsNullOrEmpty(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02ColumnName.InterestRate].ToString()))
                {
                    var interestRateSchedule02 = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02ColumnName.InterestRate]);
                    if (interestRateSchedule02 < 0 || interestRateSchedule02 > 100)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Interest Rate (%) should be more than 0 and less than 100" });
                    }
                }

                // These three cells are required. Convert.ToDecimal on the cell object throws for
                // a DBNull or non-numeric value, ending the run with an exception.
                decimal Interestpaidpayable = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02ColumnName.Interestpaidpayable]);
                decimal RateofWHT = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02ColumnName.RateofWHT]);
                decimal WHT = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02ColumnName.WHT]);

                // Within 0 to 100 inclusive, the WHT cell is compared with interest times rate
                // over 100, both rounded by RoundDecimal to two places. For example 20000 at a
                // rate of 5 gives 1000, so a WHT of 1000 passes and 999.99 is reported.
                if (RateofWHT >= 0 && RateofWHT <= 100)
                {
                    if ((VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal(WHT, 2)) != (VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal(Interestpaidpayable * RateofWHT / (100), 2)))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT (Rs) should be equal to Interest paid/ payable (Rs) * Rate of WHT (%)" });
                    }
                }
                else if (RateofWHT < 0 || RateofWHT > 100)
                {
                    // A rate outside 0 to 100 gets only this range message, and the product
                    // comparison is not made for that row.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Rate of WHT (%) should be more than 0 and less than 100." });
                }


                // Stops checking further rows once the list reaches the limit.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            return duplicateList;
        }

        /// <summary>
        /// Checks a WHT schedule 03 table. It tests the type/description/section against its code
        /// table, requires WHT to equal Value times rate over 100, and, when a tax period code is
        /// given, requires the payment/event/auction date to fall within the period for argument
        /// 42.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTSchedule03(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            if (dt.Columns.Count != Constants.ColumnCount.whtschedule03 && fileType == FileType.WHT03_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.whtAmendedschedule03 && fileType == FileType.WHT03AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            foreach (DataRow drow in dt.Rows)
            {
                // Trimmed and lower-cased, so only lower-case SECT_TYP entries can match.
                string typ_sec_val = drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule03ColumnName.TypeDescriptionSection].ToString().Trim().ToLower();
                if (!Constants.WHT_Schedule_CodeTable_Values.SECT_TYP.Any(i => i == typ_sec_val))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type/ Description/ Section does not exist in code table "});
                }

                // Value, rate and WHT are all converted before testing, and a blank or non-numeric
                // cell throws.
                decimal Value = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule03ColumnName.Value]);
                decimal RateofWHT = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule03ColumnName.RateofWHT]);
                decimal WHT = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule03ColumnName.WHT]);

                // This is the same comparison as in schedule 02 but on the Value column. For
                // example, a Value of 4000 at a rate of 2.5 gives 100.00, so a WHT of 100 passes.
                if (RateofWHT >= 0 && RateofWHT <= 100)
                {
                    if ((VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal(WHT, 2)) != (VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal(Value * RateofWHT / (100), 2)))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT (Rs) should be equal to Interest paid/ payable (Rs) * Rate of WHT (%)" });
                    }
                }
                else
                {
                    // Every rate below 0 or above 100 lands here, and the product is not compared
                    // for that row.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Rate of WHT (%) should be more than 0 and less than 100." });
                }

                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // Skips the period lookup when this message is already recorded for the same
                    // Serial No text.
                    if(duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Date of payment event auction should be with in the tax period"))
                    {

                    } else
                    {
                        var returnPeriod = ComputeTaxPeriodDate(42, taxperiodcode, null);
                        DateTime taxStartDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        DateTime taxToDate = DateTime.ParseExact(returnPeriod.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        // Parsed with the current culture, as in schedule 01. A blank or non-date
                        // cell throws, and the check runs only when a tax period code is given.
                        DateTime DateofPayment = Convert.ToDateTime(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule03ColumnName.DateofpaymentEventAuction]);
                        if(DateofPayment > taxToDate || DateofPayment < taxStartDate)
                        {
                            duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date of payment event auction should be with in the tax period" });
                        }
                    }
                    
                }

                // Stops checking further rows once the list reaches the limit.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            return duplicateList;

        }

        /// <summary>
        /// Checks a WHT schedule 04 table, which takes no tax period code. Each row's Reason must
        /// be one of four fixed section values, and its deposit/debt security type must be in its
        /// code table.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationWHTSchedule04(DataTable dt, int count, ErrorMessageDetail duplicateList, int fileType)
        {
            if (dt.Columns.Count != Constants.ColumnCount.whtschedule04 && fileType == FileType.WHT04_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            if (dt.Columns.Count != Constants.ColumnCount.whtAmendedschedule04 && fileType == FileType.WHT04AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // The four accepted reasons, built once and reused for every row.
            List<string> lstReasonCodeTableValue = new List<string>()
            {
                VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule04Reason.Section7A,
                VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule04Reason.Section9,
                VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule04Reason.Section13,
                VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule04Reason.Section139
            };

            foreach (DataRow drow in dt.Rows)
            {
                string ReasonColumnName = VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule04ColumnName.Reason;
                string typeValueReason = drow[ReasonColumnName].ToString().Trim();

                // Unlike the other code-table lookups, both the list entry and the cell are
                // trimmed and lower-cased here, so differences only in case or outer spaces do not
                // cause a mismatch.
                if (!lstReasonCodeTableValue.Any(q => q.Trim().ToLower().Equals(typeValueReason.Trim().ToLower())))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "The Reason does not exist in code table" });
                }

                string typ_Depo_val = drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule04ColumnName.TypeofDepositDebtSecurity].ToString().Trim().ToLower();
                // Only the cell is lower-cased, so only lower-case DEB_SCRTY_TYP entries can
                // match.
                if (!Constants.WHT_Schedule_CodeTable_Values.DEB_SCRTY_TYP.Any(i => i == typ_Depo_val))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Deposit/ Debt Security does not exist in code table" });
                }

                // Stops checking further rows once the list reaches the limit.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

            }


            return duplicateList;
        }

        /// <summary>
        /// Checks a new-format WHT schedule 01 table. It tests the investment type against its code
        /// table, checks the WHT rate range, and requires WHT deducted to equal the
        /// interest/discount value times rate over 100. Non-blank WHT certificate numbers must be
        /// unique within the table.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationNewWHTSchedule01(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            if (dt.Columns.Count != Constants.ColumnCount.newwhtschedule01 && fileType == FileType.WHT01_1819_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.newwhtAmendedschedule01 && fileType == FileType.WHT01_1819_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // Holds certificate numbers seen so far as keys with a dummy empty-string value; only
            // non-blank certificates are added.
            Hashtable hashNumber = new Hashtable();

            foreach (DataRow drow in dt.Rows)
            {
                string InvestmentType = drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.NewSchedule01ColumnName.InvestmentType].ToString().Trim().ToLower();
                // Trimmed and lower-cased, so only lower-case Investment_Type entries can match.
                if (!Constants.WHT_Schedule_CodeTable_Values.Investment_Type.Any(i => i == InvestmentType))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Investment Type does match with values provided in dropdown. " });
                }

                //Calculations and Verifications
                decimal Value_of_Interest_Discount_Paid_Rs = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.NewSchedule01ColumnName.ValueofInterestDiscountPaid]);
                decimal RateofWHT = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.NewSchedule01ColumnName.RateofWHT]);
                decimal WHT_Deducted = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.NewSchedule01ColumnName.WHTDeducted]);

                // The range is inclusive of 0 and 100. The product check below runs regardless, so
                // a row with an out-of-range rate can receive both messages.
                if (RateofWHT < 0 || RateofWHT > 100)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Rate of WHT (%) should be within the range of 0 to 100." });
                }

                // The rate is divided by 100 before multiplying and both sides are rounded to two
                // places. For example, 50000 times 10/100 gives 5000, so a WHT deducted of 5000
                // passes and 4999.99 is reported.
                if ((VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal(WHT_Deducted, 2)) != (VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal((Value_of_Interest_Discount_Paid_Rs * (RateofWHT / 100)), 2)))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT Deducted (Rs.) should be matched with Value of Interest / Discount paid  (Rs.) *  (Rate of WHT (%) / 100)" });
                }

                // The limit is tested before the certificate check. When this row reaches the
                // limit, its certificate number is neither checked nor recorded.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // A blank certificate cell, empty text or DBNull, is skipped, so any number of
                // rows may leave it empty.
                if (drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.NewSchedule01ColumnName.WHTCertificateNo].ToString().Length != 0)
                {
                    // The first occurrence is stored and later ones are reported. The key is the
                    // raw cell object, so "C1" and "C1 " count as different certificates.
                    if (hashNumber.Contains(drow["WHT Certificate No."]))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Duplicate WHT Certificate No. has found in schedule. Please correct it" });
                    }
                    else if (!hashNumber.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.NewSchedule01ColumnName.WHTCertificateNo]))
                    {
                        hashNumber.Add(drow["WHT Certificate No."], string.Empty);
                    }
                }

            }


            return duplicateList;
        }

        /// <summary>
        /// Checks a new-format WHT schedule 02A table. It tests the type of payment against its
        /// code table and requires WHT deducted to equal the total amount times rate over 100.
        /// Non-blank WHT certificate numbers must be unique within the table.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationNewWHTSchedule02A(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            if (dt.Columns.Count != Constants.ColumnCount.newwhtschedule02A && fileType == FileType.WHT02A_1819_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.newwhtAmendedschedule02A && fileType == FileType.WHT02A_1819_AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // Holds certificate numbers seen so far; blank certificates are never added.
            Hashtable hashNumber = new Hashtable();

            foreach (DataRow drow in dt.Rows)
            {
                // Trimmed and lower-cased, so only lower-case Type_of_Payment entries can match.
                string Payment_Type = drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02AColumnName.TypeofPayment].ToString().Trim().ToLower();
                if (!Constants.WHT_Schedule_CodeTable_Values.Type_of_Payment.Any(i => i == Payment_Type))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Type of Payment does match with values provided in dropdown. " });
                }

                //Calculations and Verifications
                decimal Total_amount_paid_in_foreign_currency = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02AColumnName.TotalAmt]);
                // The three amounts are converted up front, and a blank or non-numeric cell
                // throws.
                decimal RateofWHT = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02AColumnName.RateofWHT]);
                decimal WHT_Deducted = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02AColumnName.WHTDeducted]);

                // No range test is applied to the rate here; it only feeds the product. For
                // example, 8000 times 15/100 gives 1200, so a WHT deducted of 1200 passes and
                // 1199.50 is reported.
                if ((VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal(WHT_Deducted, 2)) != (VELREZA.Assessment.BusinessEntity.Models.CommonUtility.RoundDecimal((Total_amount_paid_in_foreign_currency * (RateofWHT / 100)), 2)))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "WHT Deducted (Rs.) should be matched with Total Amount paid (Rs.) *  (Rate of WHT (%) / 100)" });
                }

                // Tested before the certificate check, so the row that reaches the limit has its
                // certificate number neither checked nor recorded.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }

                // Empty certificate text, including DBNull, skips the uniqueness check entirely.
                if (drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02AColumnName.WHTCertificateNo].ToString().Length != 0)
                {
                    // The first occurrence of a certificate number is kept and every later repeat
                    // is reported under its own Serial No.
                    if (hashNumber.Contains(drow["WHT Certificate No."]))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Duplicate WHT Certificate No. has found in schedule. Please correct it" });
                    }
                    else if(!hashNumber.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.WHTConstants.Schedule02AColumnName.WHTCertificateNo]))
                    {
                            hashNumber.Add(drow["WHT Certificate No."], string.Empty);
                    }
                }

            }


            return duplicateList;
        }

    }
}
