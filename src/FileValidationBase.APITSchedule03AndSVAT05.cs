/*
 * Runs row-by-row checks on uploaded schedule tables: APIT schedule 03 employee remuneration rows,
 * and SVAT 05 and 05B supply rows. Each validator takes a DataTable and an ErrorMessageDetail,
 * adds ErrorMessage entries tagged with the row's serial number, and returns the same detail
 * object. It stops early and sets a header once the list reaches NumberOfErrorsToStop.
 * DoSpecialValidation and DoSpecialValidationSvat first look for repeated serial numbers, then
 * hand the table and the shared error detail to the DoSpecialValidation overload that takes
 * fileType first. They succeed only when nothing was collected. A wrong column count fails the
 * table before any row is read.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessComponent;
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;
using VELREZA.Registration.BusinessEntity.Common;
using PAYEConstants = VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Checks an APIT schedule 03 table, or its amended form, and adds every finding to
        /// duplicateList, which it then returns. Each row goes through date, serial, period,
        /// identity, address, amount, TIN, employment type and NIC checks, then a duplicate check
        /// against the rows before it. Most checks only add a message and move on, so one row can
        /// produce several messages. Only an unreadable date ends the checks for that row.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationAPITSchedule03(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // The expected column count depends on fileType. Any file type other than these two
            // skips the column check and goes straight to the rows.
            if (dt.Columns.Count != Constants.ColumnCount.APITschedule03 && fileType == FileType.APIT03_CSV)
            {
                // A column mismatch returns at once with one message tagged "NA", so no row is
                // checked.
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA" , errorMessage = "Invalid Column Count" });
                return duplicateList;
            }
            else if (dt.Columns.Count != Constants.ColumnCount.APITAmendedschedule03 && fileType == FileType.APIT03AMD_CSV)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return duplicateList;

            }

            // These tables record the NIC, passport and TIN values seen on earlier rows. Only the
            // keys are looked up. They are created for this call, so duplicates are found only
            // within the one table.
            Hashtable schedule03nicTable = new Hashtable();
            Hashtable schedule03ppTable = new Hashtable();
            Hashtable schedule03tinTable = new Hashtable();
            foreach (DataRow drow in dt.Rows)
            {
                // Text dates are parsed with en-US rules, so they are read month first: 03/04 is
                // the third month, fourth day. A cell that cannot be read as a date is added as a
                // row error, and the rest of the row is skipped.
                DateTime dateFrom, dateTo;
                if (!DateTime.TryParse(drow[PAYEConstants.Schedule03ColumnName.EmploymentFromDateColName].ToString(), new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out dateFrom)
                    || !DateTime.TryParse(drow[PAYEConstants.Schedule03ColumnName.EmploymentEndDateColName].ToString(), new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out dateTo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Employment From Date or Employment To Date format is incorrect .Please make sure to enter date in MM/DD/YYYY format." });
                    // Skipping the rest of the row also means its NIC, passport and TIN are not
                    // recorded for duplicate checks. The error limit is then not tested until a
                    // later row reaches the end of the loop.
                    continue;
                }

                // Equal dates pass. Only a start strictly after the end is reported, and checking
                // goes on with the same row.
                if (dateFrom > dateTo)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Employment from date must be earlier than Employment to date." });

                }
                // The first character must be a letter or a digit from 1 to 9, and the rest
                // letters or digits. So "A01" and "10" pass, while "0", "012", "12.5" and an empty
                // cell are reported.
                if (!Regex.Match(drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), @"^[a-zA-Z1-9][a-zA-Z0-9]*$").Success)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number can not be 0 or have decimal value" });
                }
                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // The period bounds are worked out again on every row from the same arguments,
                    // so the result is the same for each row. ParseExact requires yyyy-MM-dd text
                    // and throws on anything else.
                    ReturnPeriodCodeModel returnPeriodCodeModel = ComputeTaxPeriodDate(3, taxperiodcode, null);
                    DateTime startPeriod = DateTime.ParseExact(returnPeriodCodeModel.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    DateTime endPeriod = DateTime.ParseExact(returnPeriodCodeModel.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                    // Both bounds are inclusive: a from date equal to the period start, or a to
                    // date equal to the period end, passes.
                    if (dateFrom < startPeriod || dateTo > endPeriod)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Please make sure Employment from and to date is within the year of assessment." });
                    }
                }


                string employeeNIC = drow[PAYEConstants.Schedule03ColumnName.EmployeeNICColName].ToString();
                string employeePP = drow[PAYEConstants.Schedule03ColumnName.EmployeePPColName].ToString();
                // A message is added only when both are empty. Either one alone is enough, and its
                // format is checked later (NIC) or not at all here (passport).
                if (String.IsNullOrEmpty(employeeNIC) && String.IsNullOrEmpty(employeePP))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Please provide at least\u00A0 one of Employee NIC or Employee Passport No" });
                }
                if (String.IsNullOrEmpty(drow[PAYEConstants.Schedule03ColumnName.EmployeeAddressColName].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Providing of Employee Address is mandetory." });
                }
                //Schedule 03: Validation of Employees’ Remuneration details (Total remuneration amount = Cash payment + non-cash benefits).
                decimal Schedule3TotalRemunerationAmount = Convert.ToDecimal(drow[PAYEConstants.Schedule03ColumnName.TotalRemunerationColName]);
                // Convert.ToDecimal works on the raw cell. A DBNull cell or text that is not a
                // number throws here instead of becoming a row message.
                decimal Schedule3CashPayment = Convert.ToDecimal(drow[PAYEConstants.Schedule03ColumnName.CashPaymentColName]);
                decimal Schedule3NonCashBenefits = Convert.ToDecimal(drow[PAYEConstants.Schedule03ColumnName.NonCashBenefitsColName]);
                decimal Schedule3TotalTaxExemptIncomeExcludedIncome = Convert.ToDecimal(drow[PAYEConstants.Schedule03ColumnName.TaxExemptIncomeExcludedIncomeColName]);

                // A zero total is caught only here. A negative total is caught here and again by
                // the sign check further down, so it gives two messages.
                if (Schedule3TotalRemunerationAmount <= decimal.Zero)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Remuneration should be greater than 0." });
                }
                // This is exact decimal equality with no rounding tolerance. 1000 against 600 +
                // 400.5 = 1000.5 is reported, while 1000 against 1000.00 counts as equal.
                if (!Schedule3TotalRemunerationAmount.Equals(Schedule3CashPayment + Schedule3NonCashBenefits))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Remuneration should be equal to Cash Payment + Non-cash Benefits" });
                }
                //Schedule 03 Validation TIN
                if (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule03ColumnName.TINColName].ToString()) && !TPRHelper.ValidateTIN(drow[PAYEConstants.Schedule03ColumnName.TINColName].ToString()))
                {
                    // An empty TIN skips the check altogether. Only a non-empty value is passed to
                    // TPRHelper.ValidateTIN.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Employee TIN entered in schedule record is incorrect." });
                }

                //Primary Employment / Secondary Employment columns should be filled with one of following.
                //Primary Employment
                //Secondary Employment
                string Schedule03PrimaryEmpSecondaryEmp = drow[PAYEConstants.Schedule03ColumnName.PrimaryEmpSecondaryEmpColName].ToString().Trim().ToUpper();
                // The cell is trimmed and upper-cased first, so " primary employment " passes.
                // "Primary", "PRIMARY EMP" and an empty cell are reported.
                if (Schedule03PrimaryEmpSecondaryEmp != "PRIMARY EMPLOYMENT" && Schedule03PrimaryEmpSecondaryEmp != "SECONDARY EMPLOYMENT")
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Primary Employment / Secondary Employment value invalid, It must be 'Primary Employment' or 'Secondary Employment'" });
                }

                //Schedule 03 Validation NIC 
                if (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule03ColumnName.EmployeeNICColName].ToString()) && !TPRHelper.ValidateNIC(drow[PAYEConstants.Schedule03ColumnName.EmployeeNICColName].ToString()))
                {
                    // As with the TIN, an empty NIC is not checked here. Whether one of NIC or
                    // passport is present was tested earlier.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Employee NIC entered is incorrect." });
                }
                //• Cash Payment shoud be not less than 0(zero)
                if (Schedule3CashPayment < 0)
                {
                    // A negative cash payment is allowed to sit beside the total check above, so a
                    // row with cash -100 and benefits 1100 against a total of 1000 passes the sum
                    // check but is reported here.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Cash payment should be equal or greater than 0." });
                }
                //•Total Remuneration Amount should be greater than 0
                if (Schedule3TotalRemunerationAmount < 0)
                {
                    // The <= 0 check above has already caught any value that reaches this branch,
                    // so a negative total yields a second message.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Remuneration Amount should be greater than 0" });
                }
                //•Non-Cash Benefits should be  equal or greater than 0
                if (Schedule3NonCashBenefits < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Non-Cash Benefits should be equal or greater than 0" });
                }
                //• Total Tax Exempt / Excluded Income should be equal or greater than 0.
                if (Schedule3TotalTaxExemptIncomeExcludedIncome < 0)
                {
                    // Zero is allowed for exempt or excluded income. Only a value below zero is
                    // reported.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Tax Exempt / Excluded Income should be equal or greater than 0" });
                }
                #region Duplicate record check
                // duplicate check Employee NIC

                if (schedule03nicTable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString()) && drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString() != "")
                {
                    // The first row carrying a NIC is only recorded. A later row with the same NIC
                    // is reported under its own serial number, and the table is not updated again.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Duplicate NIC." });
                }
                else if (!schedule03nicTable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName]) && drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName] != null)
                {
                    // Keys are the cell values as stored, not trimmed or upper-cased. For text
                    // cells, "ab1" and "AB1" count as different identities.
                    schedule03nicTable.Add(drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName], string.Empty);
                }
                // duplicate passport
                if (schedule03ppTable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString()) && drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString() != "")
                {
                    // Passports follow the same rule: the first occurrence is recorded, later ones
                    // are reported, and an empty value is never reported.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Duplicate PP." });
                }
                else if (!schedule03ppTable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName]) && drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName] != "")
                {
                    // Only a passport not yet seen is added, so Add is never called twice with the
                    // same key for this table.
                    schedule03ppTable.Add(drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName], string.Empty);
                }

                // duplicate emp TIN
                if (schedule03tinTable.Contains(drow[PAYEConstants.Schedule01ColumnName.TINColName]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[PAYEConstants.Schedule01ColumnName.TINColName].ToString()) && drow[PAYEConstants.Schedule01ColumnName.TINColName].ToString() != "")
                {
                    // A repeated non-empty TIN is reported under the current row's serial number.
                    // The first row with that TIN is not reported.
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Duplicate Employee TIN" });
                }
                else if (!schedule03tinTable.Contains(drow[PAYEConstants.Schedule01ColumnName.TINColName].ToString()) && drow[PAYEConstants.Schedule01ColumnName.TINColName].ToString() != "")
                {
                    // The stored value is a text copy of the TIN, but only the key is ever looked
                    // up.
                    schedule03tinTable.Add(drow[PAYEConstants.Schedule01ColumnName.TINColName], drow[PAYEConstants.Schedule01ColumnName.TINColName].ToString());
                }
                #endregion
                // The limit is tested once per row, after all of that row's checks. The list can
                // end up above NumberOfErrorsToStop by as many messages as the last row added.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;

                }
            }
            // Reached when every row has been checked without hitting the limit. The header is
            // then whatever it was on entry.
            return duplicateList;
        }
        /// <summary>
        /// Looks for repeated "Serial No" values first, then runs the checks for fileType through
        /// the overload. errorMessage is always assigned. The return value is true only when no
        /// message was collected by either stage.
        /// </summary>
        public static bool DoSpecialValidation(DataTable dt, string taxperiodcode, int fileType, out ErrorMessageDetail errorMessage)
        {
            Hashtable duplicateTable = new Hashtable();
            ErrorMessageDetail duplicateList = new ErrorMessageDetail();
            // count starts at 1 and goes up by one for each duplicate reported. The early stop
            // fires when count reaches NumberOfErrorsToStop, which is after one fewer duplicate
            // messages than the limit.
            int count = 1;
            foreach (DataRow drow in dt.Rows)
            {
                // The Exists test keeps a serial from being reported twice. Serials 1, 2, 1, 1
                // give a single message for "1": the third row adds it, and the fourth finds it
                // already listed. The first row with a serial is never reported.
                if (duplicateTable.Contains(drow["Serial No"]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow["Serial No"].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial No provided is duplicate" });
                    count++;
                    if (count >= NumberOfErrorsToStop)
                    {
                        duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                        errorMessage = duplicateList;
                        return false;

                    }
                }
                else if (!duplicateTable.Contains(drow["Serial No"]))
                {
                    // Only the key is used. Indexing a row by "Serial No" throws if the table has
                    // no column of exactly that name.
                    duplicateTable.Add(drow["Serial No"], string.Empty);
                }
            }

            // The running count and the list that already holds the serial messages are passed on,
            // so both stages add to the same ErrorMessageDetail.
            duplicateList = DoSpecialValidation(fileType, dt, count, duplicateList, taxperiodcode);
            // Any message fails the whole table, whether it came from the serial scan or from the
            // checks for this file type.
            if (duplicateList.errMessage.Count > 0)
            {
                errorMessage = duplicateList;
                return false;
            }
            // On success the same detail object is returned, with an empty message list.
            errorMessage = duplicateList;
            return true;
        }

        /// <summary>
        /// Does the same two stages as DoSpecialValidation for SVAT files, but keys on the "Serial
        /// No." column, with a trailing dot. It passes no tax period. On failure it also sets the
        /// header to "Validation failed".
        /// </summary>
        public static bool DoSpecialValidationSvat(DataTable data, int fileType, out ErrorMessageDetail errorMessage)
        {
            Hashtable duplicateTable = new Hashtable();
            ErrorMessageDetail duplicateList = new ErrorMessageDetail();
            int count = 1;
            foreach (DataRow drow in data.Rows)
            {
                if (duplicateTable.Contains(drow["Serial No."]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow["Serial No."].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Serial No. provided is duplicate" });
                    count++;
                    if (count >= NumberOfErrorsToStop)
                    {
                        duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                        errorMessage = duplicateList;
                        return false;

                    }
                }
                else if (!duplicateTable.Contains(drow["Serial No."]))
                {
                    duplicateTable.Add(drow["Serial No."], string.Empty);
                }
            }
            // The follow-up step gets 0 as its count, not this method's tally, and a null tax
            // period.
            duplicateList = DoSpecialValidation(fileType, data, 0, duplicateList, null);
            if (duplicateList.errMessage.Count > 0)
            {
                // This replaces any header the follow-up step set, including the "too many errors"
                // header.
                duplicateList.errorHeader = "Validation failed";
                errorMessage = duplicateList;
                return false;
            }
            errorMessage = duplicateList;
            return true;
        }

        #region SVAT_005
        /// <summary>
        /// Special validations for SVAT 
        /// </summary>
        /// <param name="dt">SVAT data table</param>
        /// <returns>the error message list with any validation errors added</returns>
        public static ErrorMessageDetail DoSpecialValidateSVAT5(DataTable dt, ErrorMessageDetail errormessageList)
        {
            // An SVAT 05 table must have exactly 9 columns. Otherwise one message tagged "NA" is
            // returned and no row is read.
            if (dt.Columns.Count != 9)
            {
                errormessageList.errorHeader = "Validation failed";
                errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return errormessageList;
            }
            foreach (DataRow drow in dt.Rows)
            {
                string serialNo = drow[Constants.SVAT_05ColumnName.SheetNumberColName].ToString();
                // An empty serial does not match, so it is reported here and never converted.
                Regex regex = new Regex(@"^[0-9]+$");
                // Any character other than 0-9, including a sign, a space or a decimal point,
                // gives this message. "12.0" is reported.
                if (!regex.IsMatch(serialNo))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber= drow[Constants.SVAT_05ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '"+ serialNo+"' failed on validation due to invalid data type." });
                }
                if (regex.IsMatch(serialNo))
                {
                    // Only digit strings reach this conversion. "0" and "000" both give the same
                    // message as a bad format. A digit string too large for Int32 throws
                    // OverflowException.
                    if (Convert.ToInt32(drow[Constants.SVAT_05ColumnName.SheetNumberColName])==0)
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow[Constants.SVAT_05ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + serialNo + "' failed on validation due to invalid data type." });
                    }
                }

                // Unlike schedule 03, the TIN is checked even when empty. The outcome for an empty
                // value then rests on TPRHelper.ValidateTIN.
                if (!VELREZA.Registration.BusinessEntity.Common.TPRHelper.ValidateTIN(drow[Constants.SVAT_05ColumnName.RIP_TIN_NoColName].ToString()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow[Constants.SVAT_05ColumnName.SheetNumberColName].ToString(), errorMessage = "RIP TIN No. is not valid." });
                }

                // The value is trimmed and upper-cased before both tests, so " crv123 " is read as
                // "CRV123" and passes.
                string creditVoucher = drow[Constants.SVAT_05ColumnName.CreditVoucherNoColName].ToString().Trim().ToUpper();
                //define pattern = begin with 'CRV' and follow with 1 to n digit number
                string pattern = @"" + string.Format("^CRV(\\d+)$", new object[0]) + "";
                // Only one message is added per row. A missing prefix gives the first one. A
                // prefix followed by nothing or by a non-digit, such as "CRV" or "CRV12A", gives
                // the second.
                if (!creditVoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(creditVoucher, pattern))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Credit voucher number is invalid." });
                }
                string svatNumber = drow[Constants.SVAT_05ColumnName.RIP_SVAT_NoColName].ToString().Trim().ToUpper();
                // Built the same way, this is ^SVAT(\d+)$, matched against the upper-cased text.
                string svatPattern = @"" + string.Format("^SVAT(\\d+)$", new object[0]) + "";

                Regex regexsvat = new Regex(@"^[0-9]+$");
                // Two forms are accepted: SVAT followed by digits only, as with CRV, or digits
                // only. An empty value matches neither, so the second branch reports it.
                if (svatNumber.StartsWith("SVAT"))
                {
                    // "SVAT" alone or "SVAT12X" is reported. "svat45" passes because the value was
                    // upper-cased.
                    if (!Regex.IsMatch(svatNumber, svatPattern))
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "SVAT number is invalid " + svatNumber + "" });
                    }
                }
                else if (!regexsvat.IsMatch(svatNumber))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage =  "SVAT number is invalid " + svatNumber + "" });
                }
                if(regexsvat.IsMatch(svatNumber))
                {
                    // Only digit-only values reach this conversion of the raw cell. Zero is
                    // rejected, and a value above Int64.MaxValue throws.
                    if (Convert.ToInt64(drow[Constants.SVAT_05ColumnName.RIP_SVAT_NoColName])==0)
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                    }
                    
                }


                string svatType = drow[Constants.SVAT_05ColumnName.NormalNFEColName].ToString().Trim().ToUpper();
                // After trimming and upper-casing, "normal" and " nfe " pass. Anything else, an
                // empty cell included, is reported.
                if (svatType != "NORMAL" && svatType != "NFE")
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Supplies Type invalid, It must be 'Normal' or 'NFE'" });
                }
                // The trimmed cell text is what is judged. A row gets this message whenever
                // ValidateInvoiceDate returns false for it.
                if (!ValidateInvoiceDate(drow[Constants.SVAT_05ColumnName.InvoiceDateColName].ToString().Trim()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Invoice Date is invalid." });
                }
                // The amount is compared as it is, so 0.4 passes and 0 or -1 is rejected.
                if (Convert.ToDecimal(drow[Constants.SVAT_05ColumnName.ValueofSupplyColName]) <= 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Value of Supply can not be a negative or zero value." });
                }
                // The same positive-only rule as the value of supply. A DBNull or non-numeric cell
                // throws instead of being reported.
                if (Convert.ToDecimal(drow[Constants.SVAT_05ColumnName.SuspendedVATAmountColName]) <= 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Suspended VAT Amount can not be a negative or zero value." });
                }

                // As in schedule 03, the limit is tested after each full row. The returned list
                // can exceed NumberOfErrorsToStop by the last row's messages.
                if (errormessageList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    errormessageList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return errormessageList;

                }
            }
            // Reached only when all rows were checked under the limit. The header is left as it
            // was passed in.
            return errormessageList;
        }
        #endregion

        #region SVAT_05B
        /// <summary>
        /// Special validations for SVAT_05B 
        /// </summary>
        /// <param name="dt">SVAT_05b data table</param>
        /// <returns>the error message list with any validation errors added</returns>
        public static ErrorMessageDetail DoSpecialValidateSVAT5B(DataTable dt, ErrorMessageDetail errormessageList)
        {
            // An SVAT 05B table must have exactly 12 columns. A mismatch returns one "NA" message
            // without reading any row.
            if (dt.Columns.Count != 12)
            {
                errormessageList.errorHeader = "Validation failed";
                errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                return errormessageList;
            }

            foreach (DataRow drow in dt.Rows)
            {
                // Serial numbers follow the SVAT 05 rules: digits only, not zero, and within Int32
                // range, or the conversion below throws.
                string serialNo = drow[Constants.SVAT_05bColumnName.SheetNumberColName].ToString();
                Regex regex = new Regex(@"^[0-9]+$");
                if (!regex.IsMatch(serialNo))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow[Constants.SVAT_05bColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + serialNo + "' failed on validation due to invalid data type." });
                }
                if (regex.IsMatch(serialNo))
                {
                    if (Convert.ToInt32(drow[Constants.SVAT_05bColumnName.SheetNumberColName])==0)
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow[Constants.SVAT_05bColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number with data '" + serialNo + "' failed on validation due to invalid data type." });
                    }
                    
                }
                if (!VELREZA.Registration.BusinessEntity.Common.TPRHelper.ValidateTIN(drow[Constants.SVAT_05bColumnName.RIP_TIN_NoColName].ToString()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow[Constants.SVAT_05bColumnName.SheetNumberColName].ToString(), errorMessage = "RIP TIN No. is not valid." });
                }

                // The relevant credit voucher and the credit voucher are checked separately with
                // the same pattern. A row can get messages for both, and the two numbers are not
                // compared with each other.
                string RelevantcreditVoucher = drow[Constants.SVAT_05bColumnName.RelevantCreditVoucherNoColName].ToString().Trim().ToUpper();
                string RelevantCreditVoucher1Pattern = @"" + string.Format("^CRV(\\d+)$", new object[0]) + "";
                if (!RelevantcreditVoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Relevant Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(RelevantcreditVoucher, RelevantCreditVoucher1Pattern))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Relevant Credit voucher number is invalid." });
                }

                // The same two-stage test as SVAT 05: a missing CRV prefix first, then digits only
                // after it.
                string creditVoucher = drow[Constants.SVAT_05bColumnName.CreditVoucherNoColName].ToString().Trim().ToUpper();
                string creditVoucher1Pattern = @"" + string.Format("^CRV(\\d+)$", new object[0]) + "";
                if (!creditVoucher.StartsWith("CRV"))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Credit voucher number should start with CRV prefix." });
                }
                else if (!Regex.IsMatch(creditVoucher, creditVoucher1Pattern))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Credit voucher number is invalid." });
                }
                string svatNumber = drow[Constants.SVAT_05bColumnName.RIP_SVAT_NoColName].ToString().Trim().ToUpper();
                string svatPattern = @"" + string.Format("^SVAT(\\d+)$", new object[0]) + "";
                Regex regex1 = new Regex(@"^[0-9]+$");
                // These SVAT number messages do not include the value, unlike the SVAT 05 ones.
                // The accepted forms are the same: SVAT plus digits, or digits only.
                if (svatNumber.StartsWith("SVAT"))
                {
                    if (!Regex.IsMatch(svatNumber, svatPattern))
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                    }
                }
                else if (!regex1.IsMatch(svatNumber))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                }
                if (regex1.IsMatch(svatNumber))
                {
                    // Digit-only values are converted from the raw cell. Zero is reported, and a
                    // number above Int64.MaxValue throws.
                    if (Convert.ToInt64(drow[Constants.SVAT_05bColumnName.RIP_SVAT_NoColName])==0)
                    {
                        errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "SVAT number is invalid." });
                    }
                   
                }

                string svatType = drow[Constants.SVAT_05bColumnName.NormalNFEColName].ToString().Trim().ToUpper();
                if (svatType != "NORMAL" && svatType != "NFE")
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Supplies Type invalid, It must be 'Normal' or 'NFE'" });
                }
                if (!ValidateInvoiceDate(drow[Constants.SVAT_05bColumnName.InvoiceDateColName].ToString().Trim()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Invoice Date is invalid." });
                }
                // The credit note date uses the same ValidateInvoiceDate test. No order between
                // the invoice date and the credit note date is checked.
                if (!ValidateInvoiceDate(drow[Constants.SVAT_05bColumnName.DateofCredittNoteColName].ToString().Trim()))
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Date of credit note is invalid." });
                }
                // This compares the amount as it is, as for the SVAT 05 amounts.
                if (Convert.ToDecimal(drow[Constants.SVAT_05bColumnName.ValueofSVATCreditNoteColName]) <= 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Value of SVAT Credit Note can not be a negative or zero value." });
                }
                // Positive-only again. A DBNull or non-numeric cell throws instead of being added
                // as a message.
                if (Convert.ToDecimal(drow[Constants.SVAT_05bColumnName.SuspendedVATAmountColName]) <= 0)
                {
                    errormessageList.errMessage.Add(new ErrorMessage() { serialNumber = drow["Serial No."].ToString(), errorMessage = "Suspended VAT Amount can not be a negative oe zero value." });
                }

                // Tested once per row after all its checks, so the list may run past
                // NumberOfErrorsToStop by that row's messages.
                if (errormessageList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    errormessageList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return errormessageList;

                }
            }
            // Returns the caller's detail object with any messages from this table added.
            return errormessageList;
        }
        #endregion
    }
}
