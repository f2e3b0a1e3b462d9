/*
 * Validates rows of VAT schedule 03, 04 and 05 spreadsheets held in DataTables and adds
 * ErrorMessage entries, each keyed by the row's serial number, to a shared ErrorMessageDetail.
 * Each schedule method first rejects a table whose column count doesn't match its fileType. It
 * then walks the rows checking identifier formats, duplicate keys, dates against the tax period
 * bounds from ComputeTaxPeriodDate, and amounts against products of the rates filled by
 * GetVATRate, allowing 0.99 either way. DoSpecialValidationVAT05 is the public entry: it reports
 * repeated serial numbers, passes the same list and a running count to DoSpecialValidation, and
 * returns false whenever any message was collected. The schedule 03 and 04 methods return early
 * once the list reaches NumberOfErrorsToStop, while the schedule 05 method checks every row.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using VELREZA.Registration.BusinessEntity.Common;
using VELREZA.Assessment.BusinessComponent.VAT;
using VELREZA.Assessment.BusinessEntity.Models;
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Checks a schedule 04 table row by row and returns the same duplicateList it was given,
        /// with new messages appended, so messages already in it count towards the
        /// NumberOfErrorsToStop limit. The tax period checks run only when taxperiodcode is
        /// non-empty. Duplicate notes are tracked in two lists, chosen by the Issued By Me flag.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule04(DataTable dt, int count,
            ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // The expected column count depends on whether the upload is the original or the
            // amended schedule 04; any other fileType passes both tests.
            if (dt.Columns.Count != Constants.ColumnCount.vatschedule04 && fileType == FileType.VAT04_EXCEL)
            {
                // A wrong layout sets the header and returns with a single message under serial
                // "NA", so none of the named-column lookups below run on that table.
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule04 && fileType == FileType.VAT04AMD_EXCEL)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            Hashtable ht = new Hashtable();
            string vatinvoiceTin;
            string compositeValue;
            // Keys of notes whose Issued By Me flag is N, built from note number, the row's TIN
            // and note type.
            List<string> lstTinnoTaxCredit = new List<string>();
            // Keys of notes whose Issued By Me flag is Y, built from note number and note type
            // only, so the TIN plays no part in their duplicate test.
            List<string> invoicelist = new List<string>();
            foreach (DataRow drow in dt.Rows)
            {
                // A non-numeric or empty Serial No is reported as invalid.
                int serialNo;
                // Zero and negative values are rejected as well, and the row's other checks still
                // run after this message.
                if (!int.TryParse(drow["Serial No"].ToString(), out serialNo) || serialNo <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial number is invalid." });
                }

                string invoiceNo = drow["Invoice No"].ToString();

                // A value with a space also fails the pattern below, so such an invoice number
                // receives both messages.
                if (invoiceNo.Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice No entered is invalid. Please remove spaces." });
                }

                // Accepts up to 40 letters, digits, underscores, slashes and hyphens; an empty
                // value matches, so a blank invoice number passes both checks.
                Regex r = new Regex("^[a-zA-Z0-9_/-]{0,40}$");

                if (!r.IsMatch(invoiceNo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "The invoice number contains invalid character(s)." });
                }

                // The note number gets the same space and character checks as the invoice number,
                // with its own messages.
                string taxDebitCreditNo = drow["Tax Credit No. / Tax Debit Note No."].ToString();

                if (taxDebitCreditNo.Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Tax Credit No. / Tax Debit Note No. entered is invalid. Please remove spaces." });
                }

                Regex r1 = new Regex("^[a-zA-Z0-9_/-]{0,40}$");

                if (!r1.IsMatch(taxDebitCreditNo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "The credit note / debit note number contains invalid character(s)." });
                }

                // The flag is upper-cased and trimmed here, so " y " still feeds the duplicate
                // keys even though the stricter Issued By Me check further down reports it.
                if (drow["Issued By Me"].ToString().ToUpper().Trim() == "Y")
                {
                    // For example note number cn-7 with type Credit gives CN-7CREDIT; a later row
                    // with CN-7 and credit builds the same key and is reported.
                    compositeValue = drow["Tax Credit No. / Tax Debit Note No."].ToString().ToUpper().Trim() +
                     drow["Tax Credit / Tax Debit Note"].ToString().ToUpper().Trim();

                    // The first occurrence is kept and each later repeat is reported under its own
                    // serial; List.Contains compares the keys ordinally.
                    if (invoicelist.Contains(compositeValue))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Duplicate Tax Credit No. / Tax Debit Note No." });
                    }
                    else
                    {
                        invoicelist.Add(compositeValue);
                    }
                }
                else if (drow["Issued By Me"].ToString().ToUpper().Trim() == "N")
                {
                    // Including the TIN lets two different TINs carry notes with the same number
                    // and type without being flagged.
                    compositeValue = drow["Tax Credit No. / Tax Debit Note No."].ToString().ToUpper().Trim() +
                  drow["TIN No"].ToString().ToUpper().Trim() +
                  drow["Tax Credit / Tax Debit Note"].ToString().ToUpper().Trim();

                    if (lstTinnoTaxCredit.Contains(compositeValue))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Duplicate Tax Credit No. / Tax Debit Note No." });
                    }
                    else
                    {
                        lstTinnoTaxCredit.Add(compositeValue);
                    }
                }

                // Exact, case-sensitive test with no trimming.
                if (drow["Tax Credit / Tax Debit Note"].ToString() != "Credit" && drow["Tax Credit / Tax Debit Note"].ToString() != "Debit")
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Credit/Debit note type error." });
                }

                // Second form of the type test, done after lowering and trimming, which on its own
                // would accept a value such as " credit ".
                string temp = drow["Tax Credit / Tax Debit Note"].ToString().ToLower().Trim();

                if (temp != "Credit".ToLower().Trim() && temp != "Debit".ToLower().Trim())
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Credit/Debit note type error." });
                }

                // Both dates must be month/day/year with a one- or two-digit month and day and a
                // four-digit year. Any other form, including a time part, is reported and the
                // row's date and amount checks are skipped. They are parsed before the period
                // check, so this applies even without a tax period.
                DateTime invoicedate, Taxcreditdate;
                if (!DateTime.TryParseExact(drow["Invoice Date"].ToString().Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out invoicedate)
                    || !DateTime.TryParseExact(drow["Date of Tax Credit / Tax Debit Note"].ToString().Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out Taxcreditdate))
                {
                    // The continue also skips the TIN, Issued By Me and error-limit checks for
                    // this row; the limit is next tested at the end of the next row that gets past
                    // the dates.
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Invoice Date or Date of Tax Credit / Tax Debit Note" });
                    continue;
                }

                // Without a tax period code only the note-after-invoice date check, the amount
                // checks and the TIN checks apply.
                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // The period is recomputed for every row; its begin and end strings must be in
                    // yyyy-MM-dd form, or ParseExact throws and validation ends with an exception
                    // instead of a message.
                    ReturnPeriodCodeModel returnPeriodCode = ComputeTaxPeriodDate((short)Enums.APPName.TaxType, taxperiodcode);

                    DateTime periodStartDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime periodEndDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

                    // Only the period end bounds the invoice date here; how far back an invoice
                    // may lie is limited by the six-month test below.
                    if (invoicedate > periodEndDate)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice date should not be after the end of the taxable period." });
                    }

                    // The six-month check below rejects an invoice dated exactly six months before
                    // the note. AddMonths clamps the day, so a note dated the 31st looks back to
                    // the last day of a shorter month.
                    //Check that Invoice Date is within 6 months
                    if (invoicedate <= Taxcreditdate.AddMonths(-6))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Invoice date should be within the 6 months from the credit/debit note date." });
                    }

                    //check credit / debit within return period
                    if (Taxcreditdate > periodEndDate || Taxcreditdate < periodStartDate)
                    {
                        // Reached when the note falls outside the period; both bounds are
                        // inclusive, so a note dated exactly on the period's first or last day
                        // passes.
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Credit / Debit note date should be within the taxable period. " });
                    }

                }


                //Check that Tax Credit is not before invoice.
                if (Taxcreditdate < invoicedate)
                {
                    // Reached when the note predates its invoice; this runs whether or not a tax
                    // period was given, and a note on the same day as the invoice passes.
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date of the Credit/Debit note should be later than the original invoice date." });
                }

                // Both amounts are parsed from text with Convert.ToDecimal, which uses the current
                // culture and throws on an empty or non-numeric cell rather than adding a message.
                decimal vatAmount = Convert.ToDecimal(drow["VAT Amount"].ToString());
                decimal taxableImportValue = Convert.ToDecimal(drow["Value of Tax Credit Note / Tax Debit Note"].ToString());

                // All four start at 0 and are filled by GetVATRate from the invoice date; each
                // becomes a candidate rate for the amount check.
                decimal  VatRateAsPerInvoiceDate = 0, VatRateAsPerInvoiceDateLower = 0, VatRateAsPerInvoiceDateUpper = 0,vatRateAsPerInvoiceDate = 0;

                // The argument order matters: the second and third parameters take the two
                // differently cased rate variables, then come the lower and upper rates.
                GetVATRate(invoicedate, ref VatRateAsPerInvoiceDate, ref vatRateAsPerInvoiceDate, ref VatRateAsPerInvoiceDateLower, ref VatRateAsPerInvoiceDateUpper);

                //validation on VAT Amount

                decimal vat1 = VatRateAsPerInvoiceDate * taxableImportValue;
                // Each candidate band is the rounded product plus or minus 0.99. For example, if a
                // rate of 0.1 were returned and the note value is 1000, vat1 is 100 and any VAT
                // amount from 99.01 to 100.99 matches.
                decimal vatamtupper1 = CommonUtility.RoundDecimal(vat1, 2) + 0.99M;
                decimal vatamtLower1 = CommonUtility.RoundDecimal(vat1, 2) - 0.99M;

                decimal vat2 = VatRateAsPerInvoiceDateUpper * taxableImportValue;
                decimal vatamtupper2 = CommonUtility.RoundDecimal(vat2, 2) + 0.99M;
                decimal vatamtLower2 = CommonUtility.RoundDecimal(vat2, 2) - 0.99M;

                decimal vat3 = vatRateAsPerInvoiceDate * taxableImportValue;
                decimal vatamtupper3 = CommonUtility.RoundDecimal(vat3, 2) + 0.99M;
                decimal vatamtLower3 = CommonUtility.RoundDecimal(vat3, 2) - 0.99M;

                decimal vat4 = VatRateAsPerInvoiceDateLower * taxableImportValue;
                decimal vatamtupper4 = CommonUtility.RoundDecimal(vat4, 2) + 0.99M;
                decimal vatamtLower4 = CommonUtility.RoundDecimal(vat4, 2) - 0.99M;

                // A negative note value is reported, but the amount comparison below still runs
                // with it.
                if (taxableImportValue < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Value of Tax Credit Note / Tax Debit Note should not be a negative value" });
                }

                // The first rate's band is tried first; only when the amount misses it are the
                // other three tried in turn, and a match on any of them clears the row.
                if (vatAmount > vatamtupper1 || vatAmount < vatamtLower1)
                {
                    bool valid = false;

                    if (vatAmount <= vatamtupper3 && vatAmount >= vatamtLower3)
                    {
                        valid = true;
                    }
                    else if (vatAmount <= vatamtupper4 && vatAmount >= vatamtLower4)
                    {
                        valid = true;
                    }
                    else if (vatAmount <= vatamtupper2 && vatAmount >= vatamtLower2)
                    {
                        valid = true;
                    }

                    if (!valid)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "VAT amount should be equal to value of Tax Credit Note / Tax Debit Note *vat rate, applicable to invoice date." });
                    }
                }

                // The TIN check runs on every row that got past the dates, whichever way Issued By
                // Me is set.
                if (!(VATHelper.ValidateTIN(drow["TIN No"].ToString())))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "TIN is not valid." });
                }

                // Unlike the duplicate-key step, this test trims but does not upper-case, so only
                // an exact Y or N is accepted.
                vatinvoiceTin = drow["Issued By Me"].ToString().Trim();
                if (vatinvoiceTin != "Y" && vatinvoiceTin != "N")
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Issued By Me is Invalid." });
                }

                // The row's trimmed TIN is compared with the class member tin, so a record
                // carrying that same TIN is rejected.
                if (drow["TIN No"].ToString().Trim() == tin)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record" });
                }

                // The limit is tested after all of a row's checks, so the returned list can exceed
                // NumberOfErrorsToStop by the messages of the last row.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }
            return duplicateList;
        }

        /// <summary>
        /// Checks a schedule 03 table in two passes over the rows. The first pass reports serial
        /// numbers that aren't positive and duplicate Cusdec keys. The second checks the Cusdec
        /// Date against the tax period and the VAT amounts. Only the second pass stops at
        /// NumberOfErrorsToStop, so the first may add any number of messages.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule03(DataTable dt, int count,
            ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Same column-count rule as schedule 04, using the schedule 03 counts for the original
            // and amended file types.
            if (dt.Columns.Count != Constants.ColumnCount.vatschedule03 && fileType == FileType.VAT03_EXCEL)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule03 && fileType == FileType.VAT03AMD_EXCEL)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            // Keys seen so far in the first pass; each row's key is searched linearly against all
            // earlier ones.
            List<string> incomeTaxSeqNo = new List<string>();
            string key;
            //comparing duplicates in tax year & ref no
            foreach (DataRow listtest1 in dt.Rows)
            {
                // Convert.ToInt32 on the raw cell throws on a non-numeric value instead of
                // reporting it, unlike the TryParse used by the other schedules.
                if (Convert.ToInt32(listtest1["Serial No"]) <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = listtest1["Serial No"].ToString(), errorMessage = "Serial number is invalid." });
                }

                // The year is the third slash-separated part of Cusdec Reg Date, so M/d/yyyy text
                // yields its yyyy part; a value with fewer than two slashes throws
                // IndexOutOfRangeException.
                string year = listtest1["Cusdec Reg Date"].ToString().ToUpper().Trim().Split('/')[2];
                // Number, serial ID, office ID and year are joined upper-cased and trimmed with no
                // separator, so the same number registered in a different year is not a duplicate.
                key = listtest1["Cusdec No"].ToString().ToUpper().Trim() + listtest1["Cusdec Serial ID"].ToString().ToUpper().Trim() + listtest1["Cusdec Office ID"].ToString().ToUpper().Trim() + year;

                if (incomeTaxSeqNo.Contains(key))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = listtest1["Serial No"].ToString(), errorMessage = "Duplicate record." });
                }
                else
                {
                    incomeTaxSeqNo.Add(key);
                }
            }

            // Second pass, run only after every duplicate key has been reported.
            foreach (DataRow drow in dt.Rows)
            {
                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // The period check is skipped for a row whose serial already has a message
                    // with exactly this text.
                    if (!duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Cusdec Date is not within tax period"))
                    {
                        // Recomputed per row, with the same yyyy-MM-dd parsing rule as in schedule
                        // 04.
                        ReturnPeriodCodeModel returnPeriodCode = ComputeTaxPeriodDate((short)Enums.APPName.TaxType, taxperiodcode);

                        DateTime periodStartDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        DateTime periodEndDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        DateTime cusdecdate;
                        // Only a date after the period end is reported; a bad format gets its own
                        // message, and unlike schedule 04 the row's amount checks still run.
                        if (!DateTime.TryParseExact(drow["Cusdec Date"].ToString().Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out cusdecdate))
                        {
                            duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Cusdec Date" });
                        }
                        else if (cusdecdate > periodEndDate)
                        {
                            duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Cusdec date should not be after the end of the taxable period." });
                        }
                    }
                }

                // Each amount cell is parsed with Convert.ToDecimal, which throws on an empty or
                // non-numeric value.
                decimal vatDeferred = Convert.ToDecimal(drow["VAT Deferred"].ToString());
                decimal vatUpfront = Convert.ToDecimal(drow["VAT Upfront"].ToString());
                decimal totalvat = vatDeferred + vatUpfront;

                decimal disallowedVAT = Convert.ToDecimal(drow["Disallowed VAT"].ToString());

                // Total and disallowed amounts go through the same CommonUtility.RoundDecimal call
                // with 2, so the comparison below is on the rounded values.
                decimal vatAmount = CommonUtility.RoundDecimal(totalvat, 2);
                decimal disvatAmount = CommonUtility.RoundDecimal(disallowedVAT, 2);

                // Because of the else, when VAT Deferred is negative a negative VAT Upfront is not
                // reported for the same row.
                if (vatDeferred < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "VAT Deferred should not be a negative value" });
                }
                else if (vatUpfront < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "VAT Upfront should not be a negative value" });
                }

                // Example: deferred 60 and upfront 40 give a total of 100; a disallowed amount of
                // 100 passes, while 100.5 is reported.
                if (disvatAmount > vatAmount)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Disallowed tax amount should not exceed vat amount" });
                }

                // Tested at the end of each row, so the list can pass the limit by the messages of
                // the final row.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }
            return duplicateList;
        }

        /// <summary>
        /// Checks a schedule 05 table in one pass, reading columns through the names in
        /// Constants.VATSchedule05ColumnName. Several messages are added only when the same text is
        /// not already recorded for that serial, so rows sharing a serial number report those
        /// problems once. There is no error-limit exit, so every row is checked, and a row whose
        /// invoice date can't be parsed skips the period and amount checks.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule05(DataTable dt, int count,
           ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // Same column-count rule as the other schedules, using the schedule 05 counts.
            if (dt.Columns.Count != Constants.ColumnCount.vatschedule05 && fileType == FileType.VAT05_EXCEL)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule05 && fileType == FileType.VAT05AMD_EXCEL)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;
            }

            List<string> incomeTaxSeqNo = new List<string>();

            string key;
            //comparing duplicates in tax year & ref no
            foreach (DataRow drow in dt.Rows)
            {
                // The key is the upper-cased, trimmed invoice number followed by the supplier NIC,
                // so the same invoice number from two suppliers is allowed.
                key = drow[Constants.VATSchedule05ColumnName.TaxInvoiceNoColumn].ToString().ToUpper().Trim() + drow[Constants.VATSchedule05ColumnName.NICNoSupplier].ToString().ToUpper().Trim();

                if (incomeTaxSeqNo.Contains(key))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Duplicated Tax Invoice number for same supplier." });
                }
                else
                {
                    incomeTaxSeqNo.Add(key);
                }

                string invoiceNo = drow[Constants.VATSchedule05ColumnName.TaxInvoiceNoColumn].ToString();

                // A value with a space also fails the pattern below, so it receives both messages.
                if (invoiceNo.Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Tax Invoice No entered is invalid. Please remove spaces." });
                }

                // Up to 40 letters, digits, underscores, slashes and hyphens; an empty invoice
                // number matches.
                Regex r = new Regex("^[a-zA-Z0-9_/-]{0,40}$");

                if (!r.IsMatch(invoiceNo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "The invoice number contains invalid character(s)." });
                }

                int serialNo;
                // Non-numeric, zero and negative serials are all reported, and the row's checks
                // continue.
                if (!int.TryParse(drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), out serialNo) || serialNo <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Serial number is invalid." });
                }

                // The NIC is taken untrimmed, so surrounding spaces count towards the 10- or
                // 12-character length test; TPRHelper.ValidateNIC is called only when the length
                // fits.
                string supplier_NIC = drow[Constants.VATSchedule05ColumnName.NICNoSupplier].ToString();

                if (supplier_NIC.Length != 10 && supplier_NIC.Length != 12)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Length of the NIC number should be 10 or 12" });
                }
                else if (!TPRHelper.ValidateNIC(supplier_NIC))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Invalid NIC number" });
                }

                DateTime invoiceDate;
                // An invoice date that isn't M/d/yyyy ends the row here, skipping the period,
                // deemed credit, cost and disallowed checks.
                if (!DateTime.TryParseExact(drow[Constants.VATSchedule05ColumnName.InvoiceDateColumn].ToString().Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out invoiceDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Date format is not correct in Invoice Date" });
                    continue;
                }

                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // Skipped when this serial already has the period message, so rows repeating a
                    // serial report it once.
                    if (!duplicateList.errMessage.Any(x => x.serialNumber == drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString() && x.errorMessage == "Invoice date is not within tax period"))
                    {

                        // Recomputed per row; the begin and end strings must be yyyy-MM-dd or
                        // ParseExact throws.
                        ReturnPeriodCodeModel returnPeriodCode = ComputeTaxPeriodDate((short)Enums.APPName.TaxType, taxperiodcode);

                        DateTime periodStartDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        DateTime periodEndDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

                        //check invoice date within return period
                        if (invoiceDate > periodEndDate || invoiceDate < periodStartDate)
                        {
                            // Unlike schedule 04, both ends bound the invoice date here, and both
                            // are inclusive.
                            duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Invoice date is not within tax period" });
                        }
                    }
                }

                // An empty Deemed Input Credit cell leaves this at 0; a non-numeric one makes
                // Convert.ToDecimal throw.
                decimal deemedInputCredit = 0M;

                if (drow[Constants.VATSchedule05ColumnName.DeemedInputCredit] != null && !string.IsNullOrEmpty(drow[Constants.VATSchedule05ColumnName.DeemedInputCredit].ToString()))
                {
                    deemedInputCredit = Convert.ToDecimal(drow[Constants.VATSchedule05ColumnName.DeemedInputCredit]);
                }

                // Holds the cell as text; DBNull.ToString() is empty, so a missing value counts as
                // empty in the tests below.
                object COSTofPurchasesmadeduringthetaxableperiodVATliable = drow[Constants.VATSchedule05ColumnName.CostofPurchasesmadeduringthetaxableperiodVATliable].ToString();
                decimal costOfPurchasesVatLiable = 0M;
                // The mandatory message is added once per serial, but the liable cost is parsed
                // on every row that has one.
                if (COSTofPurchasesmadeduringthetaxableperiodVATliable != null && !string.IsNullOrEmpty(COSTofPurchasesmadeduringthetaxableperiodVATliable.ToString()))
                {
                    costOfPurchasesVatLiable = Convert.ToDecimal(drow[Constants.VATSchedule05ColumnName.CostofPurchasesmadeduringthetaxableperiodVATliable]);
                    // A liable cost with an empty Deemed Input Credit cell is reported, while a
                    // cell holding 0 is not.
                    if (deemedInputCredit == 0M && string.IsNullOrEmpty(Convert.ToString(drow[Constants.VATSchedule05ColumnName.DeemedInputCredit]))
                        && !duplicateList.errMessage.Any(x => x.serialNumber == drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString() && x.errorMessage == "Deemed Input Credit column is mandatory."))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Deemed Input Credit column is mandatory." });
                    }
                }

                // Reports the reverse case: a non-zero deemed credit while the liable cost cell is
                // empty.
                if (deemedInputCredit != 0M && !string.IsNullOrEmpty(deemedInputCredit.ToString())
                    && costOfPurchasesVatLiable == 0M && string.IsNullOrEmpty(COSTofPurchasesmadeduringthetaxableperiodVATliable.ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Deemed Input Credit column value is there but no value for Cost of Purchases made during the taxable period - VAT liable(A)" });
                }

                // The deemed credit is checked whenever a liable cost is present, including when
                // its own cell was empty and it stands at 0.
                if (COSTofPurchasesmadeduringthetaxableperiodVATliable != null && !string.IsNullOrEmpty(COSTofPurchasesmadeduringthetaxableperiodVATliable.ToString())
                    && !string.IsNullOrEmpty(deemedInputCredit.ToString()))
                {
                    //check Deemed Input Credit calculation

                    decimal VatRateAsPerInvoiceDate = 0, VatRateAsPerInvoiceDateLower = 0, VatRateAsPerInvoiceDateUpper = 0, vatRateAsPerInvoiceDate = 0;

                    // Rates are looked up from the invoice date, with the same argument order as
                    // in schedule 04.
                    GetVATRate(invoiceDate, ref VatRateAsPerInvoiceDate, ref vatRateAsPerInvoiceDate, ref VatRateAsPerInvoiceDateLower, ref VatRateAsPerInvoiceDateUpper);

                    // Each candidate is the tax part of a VAT-inclusive cost, rate / (1 + rate) of
                    // it. For example, if a rate of 0.1 were returned and the cost is 1100, vat1
                    // is 100 and deemed credits from 99.01 to 100.99 match.
                    decimal vat1 = costOfPurchasesVatLiable * (VatRateAsPerInvoiceDate / (1 + VatRateAsPerInvoiceDate));
                    decimal vatamtupper1 = CommonUtility.RoundDecimal(vat1, 2) + 0.99M;
                    decimal vatamtLower1 = CommonUtility.RoundDecimal(vat1, 2) - 0.99M;

                    // The three candidates here use the first, second and lower rates.
                    decimal vat3 = costOfPurchasesVatLiable * (vatRateAsPerInvoiceDate / (1 + vatRateAsPerInvoiceDate));
                    decimal vatamtupper3 = CommonUtility.RoundDecimal(vat3, 2) + 0.99M;
                    decimal vatamtLower3 = CommonUtility.RoundDecimal(vat3, 2) - 0.99M;

                    decimal vat4 = costOfPurchasesVatLiable * (VatRateAsPerInvoiceDateLower / (1 + VatRateAsPerInvoiceDateLower));
                    decimal vatamtupper4 = CommonUtility.RoundDecimal(vat4, 2) + 0.99M;
                    decimal vatamtLower4 = CommonUtility.RoundDecimal(vat4, 2) - 0.99M;

                    // A negative deemed credit is reported once per serial, and the band check is
                    // skipped for it.
                    if (deemedInputCredit < 0 && !duplicateList.errMessage.Any(x => x.serialNumber == drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString() && x.errorMessage == "Value of Deemed Input Credit can not be a negative value"))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Value of Deemed Input Credit can not be a negative value" });
                    }
                    else
                    {
                        //check Deemed Input Credit calculation

                        bool valid = false;

                        // Each band is tested on its own; falling inside any one of the three is
                        // enough.
                        if (deemedInputCredit >= vatamtLower1 && deemedInputCredit <= vatamtupper1)
                        {
                            valid = true;
                        }

                        if (deemedInputCredit >= vatamtLower3 && deemedInputCredit <= vatamtupper3)
                        {
                            valid = true;
                        }

                        if (deemedInputCredit >= vatamtLower4 && deemedInputCredit <= vatamtupper4)
                        {
                            valid = true;
                        }

                        // Reported once per serial even when several rows with that serial miss
                        // every band.
                        if (!valid && !duplicateList.errMessage.Any(x => x.serialNumber == drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString() && x.errorMessage == "Deemed Input Credit is not correct"))
                        {
                            duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Deemed Input Credit is not correct" });
                        }
                    }

                }

                // The non-liable cost is read the same way as the liable one: empty text leaves it
                // at 0.
                var COSTofPurchasesmadeduringthetaxableperiodVATnonliable = drow[Constants.VATSchedule05ColumnName.CostofPurchasesmadeduringthetaxableperiodVATnonliable].ToString();
                decimal costOfPurchasesVatNonLiable = 0M;
                if (COSTofPurchasesmadeduringthetaxableperiodVATnonliable != null && !string.IsNullOrEmpty(COSTofPurchasesmadeduringthetaxableperiodVATnonliable.ToString()))
                {
                    costOfPurchasesVatNonLiable = Convert.ToDecimal(drow[Constants.VATSchedule05ColumnName.CostofPurchasesmadeduringthetaxableperiodVATnonliable]);
                }

                // Cells that are empty or hold 0 both count as zero here, so a row with 0 in both
                // cost columns is reported as if both were empty.
                if (costOfPurchasesVatLiable == 0M && costOfPurchasesVatNonLiable == 0M)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Both Cost of Purchases made during the taxable period - VAT liable(A) (Rs.) or VAT non-liable (B) (Rs.) columns cannot be empty" });
                }

                // Read as the raw cell object; DBNull.ToString() is empty, so a missing value
                // leaves the amount at 0.
                var DisallowedDeemedInputCredit = drow[Constants.VATSchedule05ColumnName.DisallowedDeemedInputCreditAmount];
                decimal disallowedDeemedInputCredit = 0M;
                if (DisallowedDeemedInputCredit != null && !string.IsNullOrEmpty(DisallowedDeemedInputCredit.ToString()))
                {
                    disallowedDeemedInputCredit = Convert.ToDecimal(drow[Constants.VATSchedule05ColumnName.DisallowedDeemedInputCreditAmount]);
                }

                // With neither amount given both are 0 and nothing is reported; a disallowed
                // amount above the deemed credit is reported once per serial.
                if (deemedInputCredit < disallowedDeemedInputCredit && !duplicateList.errMessage.Any(x => x.serialNumber == drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString() && x.errorMessage == "Disallowed Deemed Input Credit Amount should be less than or equal to Deemed Input Credit column"))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Disallowed Deemed Input Credit Amount should be less than or equal to Deemed Input Credit column" });
                }

            }
            return duplicateList;

        }

        /// <summary>
        /// Public entry for schedule 05: finds repeated serial numbers first, then hands the table,
        /// fileType, count and the collected messages to DoSpecialValidation. Every return path
        /// assigns errorMessage. The result is true only when the list that comes back holds no
        /// messages.
        /// </summary>
        public static bool DoSpecialValidationVAT05(DataTable dt, string taxperiodcode, int fileType, out ErrorMessageDetail errorMessage)
        {
            // Serial cells seen so far, keyed by the cell object itself and compared with its
            // Equals, so two rows holding the same serial value collide.
            Hashtable ht = new Hashtable();
            ErrorMessageDetail duplicateList = new ErrorMessageDetail();
            // Starts at 1 and is incremented for each reported duplicate before being passed on.
            int count = 1;

            foreach (DataRow drow in dt.Rows)
            {
                // A repeated serial is reported only if no message exists yet for it, so three
                // rows sharing a serial give one message, not two.
                if (ht.Contains(drow[Constants.VATSchedule05ColumnName.SerialNoColumn]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[Constants.VATSchedule05ColumnName.SerialNoColumn].ToString(), errorMessage = "Serial No. provided is duplicate" });
                    count++;
                    // The limit is checked only right after a message is added, and hitting it
                    // returns before any row checks run.
                    if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                    {
                        duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                        errorMessage = duplicateList;
                        return false;
                    }
                }
                else if (!ht.Contains(drow[Constants.VATSchedule05ColumnName.SerialNoColumn]))
                {
                    // Only the first row with a given serial is stored; later ones are handled by
                    // the branch above.
                    ht.Add(drow[Constants.VATSchedule05ColumnName.SerialNoColumn], (object)string.Empty);
                }
            }

            // duplicateList is replaced by what DoSpecialValidation returns; the duplicate-serial
            // messages reach it through the argument.
            duplicateList = DoSpecialValidation(fileType, dt, count, duplicateList, taxperiodcode);

            // Any message, including one from the serial pass, makes the result false.
            if (duplicateList.errMessage.Count > 0)
            {
                errorMessage = duplicateList;
                return false;
            }
            errorMessage = duplicateList;
            return true;
        }
    }
}
