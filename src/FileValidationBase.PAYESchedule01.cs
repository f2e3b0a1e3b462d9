/*
 * Checks the rows of a PAYE schedule 01 upload, held in a DataTable, and collects every problem
 * into the ErrorMessageDetail the caller passes in, which is then returned. The tax period code
 * picks between two column layouts: codes below 1819 use one set of expected column counts and
 * columns, and later codes use another. A wrong column count for the file type ends the check at
 * once. Otherwise each row is checked in turn for identity fields, sheet number, employment dates,
 * amounts and duplicate NIC, passport or TIN values, using three lookup tables shared across rows.
 * The loop stops once the error count reaches NumberOfErrorsToStop.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.FormReturn.BusinessEntity.Constants;
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;
using VELREZA.Registration.BusinessEntity.Common;
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Adds errors to duplicateList and returns that same object, so messages already in it
        /// count toward the stop limit and are returned too. taxperiodcode must be numeric, because
        /// it is converted to a number here and parsed again as Int16 near the end. Only the
        /// PAYE01_CSV and PAYEAMD01_CSV file types are checked against a column count. Any other
        /// file type goes straight to the row checks.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationPAYESchedule01(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode, int fileType)
        {
            // The period code is compared as a number. For example, "1718" gives 1718, which is
            // below 1819 and selects the older layout, while "1920" selects the newer one.
            int result = Convert.ToInt32(taxperiodcode);
            // This is the first of several `result < 1819` branches. Each one switches both the
            // expected column count and the columns read later in the row loop.
            if (result < 1819)
            {
                // Each layout has its own expected count for the original and the amended file. A
                // mismatch writes a single error with serial "NA", sets the header and returns
                // before any row is examined.
                if (dt.Columns.Count != Constants.ColumnCount.PAYEschedule01 && fileType == FileType.PAYE01_CSV)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
                if (dt.Columns.Count != Constants.ColumnCount.PAYEAmendedschedule01 && fileType == FileType.PAYEAMD01_CSV)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
            }
            else
            {
                // This mirrors the check above, using the counts for codes from 1819 onward.
                if (dt.Columns.Count != Constants.ColumnCount.PAYEschedule01Wef1819 && fileType == FileType.PAYE01_CSV)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
                if (dt.Columns.Count != Constants.ColumnCount.PAYEAmendedschedule01Wef1819 && fileType == FileType.PAYEAMD01_CSV)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
            }

            // These tables remember the identity values already seen, as keys with the cell object
            // itself. They live only for this call, so duplicates are found within one file only.
            // The first row holding a value adds it, and each later row with the same value is
            // reported.
            Hashtable nic = new Hashtable();
            Hashtable pp = new Hashtable();
            Hashtable tin = new Hashtable();
            foreach (DataRow drow in dt.Rows)
            {
                // The two cells are read as text, so an empty or DBNull cell becomes an empty
                // string.
                string employeeNIC = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString();
                string employeePP = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString();
                // The row is flagged when both cells are empty or both are filled. So exactly one
                // of NIC and passport must be present.
                if ((string.IsNullOrEmpty(employeeNIC) && string.IsNullOrEmpty(employeePP)) || (!string.IsNullOrEmpty(employeeNIC) && !string.IsNullOrEmpty(employeePP)))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "If NIC No is provided, keep the field of Passport No empty" });
                }

                // 1  Sheet Number
                var serialNo = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString();

                // The first character must be a letter or a digit from 1 to 9, and the rest must
                // be letters or digits. So "12" and "A0" pass, while "0", "01", "1.5" and an empty
                // value fail.
                var isValidSN = Regex.Match(serialNo, "^[a-zA-Z1-9][a-zA-Z0-9]*$").Success;
                if (!isValidSN)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Serial number can not be 0 or have decimal value" });
                }

                // 3  Employment from date
                // 4  Employment to date
                // 5  Employee TIN
                // 6  Employee NIC
                // 7  TIN or Income Tax File No. must be provided
                // 20 Employment from date must be earlier than 'Employment to date'
                // 21 Employment to date must be later than Employment from date
                // 22 Please make sure employment from and to date is within the year of assessment.
                // A date that does not convert is reported, and the rest of the row is skipped.
                DateTime empFromDate, empToDate;
                // Dates are read with en-US rules, so "03/04/2020" is taken as March 4. If either
                // date fails, one error is added and `continue` skips every remaining check for
                // that row, including the duplicate tracking.
                if (!DateTime.TryParse(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmploymentFromDateColName].ToString(), new CultureInfo("en-US"), DateTimeStyles.None, out empFromDate)
                    || !DateTime.TryParse(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmploymentEndDateColName].ToString(), new CultureInfo("en-US"), DateTimeStyles.None, out empToDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Employment From Date or Employment To Date format is incorrect .Please make sure to enter date in MM/DD/YYYY format." });
                    continue;
                }
                string tmpTIN = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString();
                // The income tax file number column is read only for the older layout. For later
                // periods tmpITF stays empty, so the check below cannot fire.
                string tmpITF = "";
                if (result < 1819)
                {
                    tmpITF = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.IncomeTaxFileNumberColName].ToString();
                }

                // Only in the older layout, the row is flagged when both TIN and income tax file
                // number are filled.
                if (result < 1819 &&
                    !string.IsNullOrEmpty(tmpTIN) &&
                    !string.IsNullOrEmpty(tmpITF))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "TIN or Income Tax File No. must be provided." });
                }
                // Equal from and to dates are accepted. Only a from date after the to date is
                // reported.
                if (empFromDate > empToDate)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Employment from date must be earlier than Employment to date." });
                }



                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    // The assessment year is looked up for the individual tax category from the
                    // same period code. Its begin and end dates must be text in exact yyyy-MM-dd
                    // form, or ParseExact throws.
                    var returnPeriodCode = ComputeTaxPeriodDate((short)TaxCategoryEnum.Individual, taxperiodcode);

                    DateTime taxPeriodFromDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    DateTime taxPeriodToDate = DateTime.ParseExact(returnPeriodCode.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                    // Both ends are inclusive. An employment that starts on the period's first day
                    // and ends on its last day passes, and one that starts a day before the period
                    // is flagged.
                    if (!(empFromDate >= taxPeriodFromDate && empToDate <= taxPeriodToDate))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Please make sure Employment from and to date is within the year of assessment." });
                    }
                }

                // Financial
                // 10 Total Remuneration Amount
                // 11 Cash Payment
                // 12 Non-cash Benefits
                // 13 Total Tax Exempt/Excluded Income
                // 26 Total Remuneration Amount value must be greater than 0.
                // 27 Total Remuneration Amount must be equal to Cash Payment + Non-cash Benefits
                // 28 Total Tax Deducted must be greater than 0.
                // 29 Total Tax Deducted value must be lesser than Total Remuneration Amount value.
                // 30 Total Remuneration Amount must be greater than Total Tax Deducted value
                // 36 Total Tax Deducted must be equal to Tax deducted under Section 114 + Tax deducted under Section 117 and 117A
                // 37 Total Tax Deducted must be equal to Tax deducted under Primary Employment + Tax deducted under Secondary Employment
                decimal totalRemunerationAmt = 0;
                decimal cashPayment = 0;
                decimal nonCashBenefits = 0;
                decimal totalTaxExemptIncomeExcludedIncome = 0;
                decimal totalTaxDeducted = 0;
                decimal totalTaxDeducted114 = 0;
                decimal totalTaxDeducted117 = 0;
                // Convert.ToDecimal is applied to the raw cell. Numeric text is converted, but a
                // DBNull or non-numeric cell throws, which ends the whole method rather than
                // adding a row error.
                totalRemunerationAmt = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TotalRemunerationColName]);
                cashPayment = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.CashPaymentColName]);
                nonCashBenefits = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.NonCashBenefitsColName]);


                // The exempt income amount comes from a different column in each layout, but it is
                // held in one variable so the negative check below applies to both layouts.
                if (result < 1819)
                {
                    totalTaxExemptIncomeExcludedIncome = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TotalTaxExemptIncomeColName]);
                }
                else
                {
                    totalTaxExemptIncomeExcludedIncome = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TotalTaxExemptIncomeExcludedIncomeColName]);
                }

                // Zero counts as a failure here, so a remuneration of 0 is reported even though
                // the later check only catches negatives.
                if (totalRemunerationAmt <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Remuneration should be greater than 0." });
                }

                // A repeated NIC is reported only when the cell is not empty and no existing
                // message has a serial number equal to the NIC text. The error's serial number is
                // taken from Schedule02ColumnName.SheetNumberColName.
                if (nic.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName]) &&
                 !duplicateList.errMessage.Exists(x => x.serialNumber == drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString()) && drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString() != "")
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Duplicate NIC." });
                }
                else if (!nic.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName]) && drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName] != null)
                {
                    nic.Add(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName], string.Empty);
                }

                // Passport duplicates follow the same pattern as NIC: the value is reported on a
                // repeat when it is non-empty and no existing message has a serial number equal to
                // it.
                if (pp.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName]) &&
                 !duplicateList.errMessage.Exists(x => x.serialNumber == drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString()) && drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString() != "")
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Duplicate PP." });
                }
                else if (!pp.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName]) && drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName] != (object)"")
                {
                    pp.Add(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeePPColName], string.Empty);
                }
                // TIN duplicates follow the same pattern, but only non-empty TIN values are ever
                // added to the table.
                if (tin.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName]) &&
                    !duplicateList.errMessage.Exists(x => x.serialNumber == drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString()) && drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString() != "")
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Duplicate Employee TIN" });
                }
                else if (!tin.Contains(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString()) && drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString() != "")
                {
                    tin.Add(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName], drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString());
                }

                // Decimal equality is exact. A total of 1000 with cash 800 and non-cash 200
                // passes, while 800 and 199.99 gives 999.99 and is flagged.
                if (!totalRemunerationAmt.Equals(cashPayment + nonCashBenefits))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Remuneration should be equal to Cash Payment + Non-cash Benefits" });
                }

                totalTaxDeducted = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TotalTaxDeductedColName]);

                // In the older layout the two parts are the section 114 and section 117 amounts.
                // From 1819 they are the primary and secondary employment amounts, held in the
                // same two variables.
                if (result < 1819)
                {
                    totalTaxDeducted114 = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TaxDeductedUnder114ColName]);
                    totalTaxDeducted117 = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TaxDeductedUnder117ColName]);
                }
                else
                {
                    totalTaxDeducted114 = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TaxDeductedUnderPrimaryEmpColName]);
                    totalTaxDeducted117 = Convert.ToDecimal(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TaxDeductedUnderSecondaryEmpColName]);
                }

                // As with remuneration, a total tax of 0 is reported.
                if (totalTaxDeducted <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Tax Deducted must be greater than 0." });
                }

                // The sum must match exactly. For example, 500 total with parts 300 and 200
                // passes, while parts 300 and 150 are flagged. The message wording follows the
                // layout chosen by the period code.
                if (!totalTaxDeducted.Equals(totalTaxDeducted114 + totalTaxDeducted117))
                {
                    if (result < 1819)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Tax Deducted should be equal to Tax deducted under Section 114 + Tax deducted under Section 117 and 117A." });
                    }
                    else
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Tax Deducted should be equal to Tax deducted under Primary Employment + Tax deducted under Secondary Employment." });
                    }
                }

                // Tax equal to remuneration passes. Only tax strictly greater than remuneration is
                // reported, for example 1000 remuneration with 1200 tax.
                if (totalRemunerationAmt < totalTaxDeducted)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Tax Deducted Value should be lesser than Total Remuneration Value." });
                }

                // For period codes above 2425, so 2526 onward, an empty TIN is an error even
                // though NIC or passport may be present. This check reads the TIN cell named by
                // Schedule03ColumnName.
                if (Int16.Parse(taxperiodcode) > 2425 && string.IsNullOrEmpty(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule03ColumnName.TINColName].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Column ‘Employee TIN' with data '' failed on validation due to RequiredFieldMissing." });
                }

                // The format check runs only when a TIN is present, so an empty TIN never reaches
                // TPRHelper.ValidateTIN. A false result from the helper adds one error for the
                // row.
                if (!string.IsNullOrEmpty(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString()))
                {
                    if (!TPRHelper.ValidateTIN(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.TINColName].ToString()))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Employee TIN entered in schedule record is incorrect." });
                    }
                }

                // Likewise, only a non-empty NIC is passed to TPRHelper.ValidateNIC, and a false
                // result adds one error.
                if (!string.IsNullOrEmpty(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString()))
                {
                    if (!TPRHelper.ValidateNIC(drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString()))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule01ColumnName.SheetNumberColName].ToString(), errorMessage = "Employee NIC entered is incorrect." });
                    }
                }

                // Cash payment may be zero, and only negative values are reported.
                if (cashPayment < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Cash payment should be equal or greater than 0." });
                }

                //validation: Total remuneration
                if (totalRemunerationAmt < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Remuneration Amount should be greater than 0" });
                }

                //validation: Non-Cash Bnefits
                if (nonCashBenefits < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Non-Cash Benefits should be equal or greater than 0" });
                }

                // This applies to whichever exempt income column the layout selected, and zero is
                // allowed.
                if (totalTaxExemptIncomeExcludedIncome < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow[VELREZA.Assessment.BusinessEntity.Constants.PAYEConstants.Schedule03ColumnName.SheetNumberColName].ToString(), errorMessage = "Total Tax Exempt / Excluded Income should be equal or greater than 0" });
                }


                // The count covers every message in the list, including those the caller put in
                // before this call and those from earlier rows. Once it reaches the limit, the
                // header is replaced and the loop ends, so later rows are not checked.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    break;
                }
            }


            // Column count failures return early above. This return handles both a full pass over
            // the rows and a stop at the error limit.
            return duplicateList;
        }
    }
}
