/*
 * Checks a PAYE schedule 02 table, already loaded into a DataTable, against column-count rules and
 * per-row rules, and gathers every failure into the ErrorMessageDetail passed in. The numeric tax
 * period code decides which column counts apply, which date column is checked and whether TIN
 * checks run, with the fixed codes 1819 and 2526 marking where the rules change. Rows are checked
 * one at a time in table order. Three hashtables hold the NIC, passport and TIN values seen on
 * earlier rows so that later repeats can be reported. Checking stops early on a wrong column count
 * or once the error list reaches NumberOfErrorsToStop.
 */
using com = VELREZA.Common.BusinessEntity.Constants;
using VELREZA.Registration.BusinessEntity.Common;
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Returns the same duplicateList object it receives, with row errors added to its
        /// errMessage list. errorHeader is written only for a column-count failure or when the
        /// error limit is reached, so a table with only row errors keeps whatever header the caller
        /// set. Each row error uses the row's sheet number as its serialNumber.
        /// </summary>
        private static ErrorMessageDetail DoSpecialValidationPAYESchedule02(System.Data.DataTable dt, 
            int count, 
            ErrorMessageDetail duplicateList, 
            string taxperiodcode, int fileType)
        {
            // The tax period code must be a whole-number string; for example "2526" becomes 2526.
            // The comparisons below then order codes as numbers, not as text.
            int year = Convert.ToInt32(taxperiodcode);
            if (year >= 2526)
            {
                // Each of the two column-count checks applies only when fileType equals its own
                // schedule type, so any other fileType goes straight to the row checks. A mismatch
                // returns at once, so no row is checked on a table with the wrong number of
                // columns.
                if (dt.Columns.Count != Constants.ColumnCount.PAYEschedule02Wef2526 && Constants.FileType.PAYESchedule02 == fileType)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
                if (dt.Columns.Count != Constants.ColumnCount.PAYEAmendedschedule02Wef2526 && Constants.FileType.PAYEAmendedSchedule02 == fileType)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
            }
            else
            {
                

                // Codes below 2526 use the older column counts for the original and amended
                // schedules.
                if (dt.Columns.Count != Constants.ColumnCount.PAYEschedule02 && Constants.FileType.PAYESchedule02 == fileType)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }
                if (dt.Columns.Count != Constants.ColumnCount.PAYEAmendedschedule02 && Constants.FileType.PAYEAmendedSchedule02 == fileType)
                {
                    duplicateList.errorHeader = "Validation failed";
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = "NA", errorMessage = "Invalid Column Count" });
                    return duplicateList;
                }

            }
            
            // Keys are the values already seen in earlier rows. The stored values are never read,
            // so only whether a key is present matters.
            Hashtable employeeNICNoHashtable = new Hashtable();
            Hashtable employeePpNoHashtable = new Hashtable();
            Hashtable employeeTinNoHashtable = new Hashtable();

            // One failed check does not stop the later checks on the same row, except for an
            // unreadable employment date, so a single row can add several messages.
            foreach (DataRow drow in dt.Rows)
            {
                string directionSerialNo = drow[PAYEConstants.Schedule02ColumnName.DirectionSerialNumberColName].ToString();
                // The star also matches an empty string, so a blank direction serial number passes
                // here. Only characters outside A-Z, a-z and 0-9 fail: "12/A" fails and "12A"
                // passes.
                Regex regexColSN = new Regex("^[a-zA-Z0-9]*$");
                if (!regexColSN.IsMatch(directionSerialNo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Invalid Direction Serial No. " + directionSerialNo });
                }
                // The first character must be a letter or a digit from 1 to 9, so "0", "05" and
                // "1.5" all fail while "15" and "A0" pass. This same sheet number is the key on
                // every message for the row.
                if (!Regex.Match(drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), "^[a-zA-Z1-9][a-zA-Z0-9]*$").Success)
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Serial number can not be 0 or have decimal value" });
                }

                string employeeNICNo = drow[PAYEConstants.Schedule02ColumnName.EmployeeNICColName].ToString();
                string employeePPNo = drow[PAYEConstants.Schedule02ColumnName.EmployeePPColName].ToString();

                // Exactly one of NIC and passport number must be filled. Both blank and both
                // present raise the same message.
                if (
                    (string.IsNullOrEmpty(employeeNICNo) && string.IsNullOrEmpty(employeePPNo))
                    ||
                    (!string.IsNullOrEmpty(employeeNICNo) && !string.IsNullOrEmpty(employeePPNo))
                    )
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "If NIC No is provided, keep the field of Passport No empty" });
                }
                

                // A blank NIC is not format-checked here, because the missing-identifier case is
                // already handled by the rule above.
                if (
                    !string.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.EmployeeNICColName].ToString())
                    && !TPRHelper.ValidateNIC(drow[PAYEConstants.Schedule02ColumnName.EmployeeNICColName].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Employee NIC entered is incorrect" });
                }

                var provider = new CultureInfo("en-US");
                // The employment dates are converted with en-US rules. A value that cannot be
                // converted is added as a row error, and the rest of the row is skipped.
                DateTime employeeFromDate, employeeEndDate;
                if (!DateTime.TryParse(drow[PAYEConstants.Schedule02ColumnName.EmploymentFromDateColName].ToString(), provider, DateTimeStyles.None, out employeeFromDate)
                    || !DateTime.TryParse(drow[PAYEConstants.Schedule02ColumnName.EmploymentEndDateColName].ToString(), provider, DateTimeStyles.None, out employeeEndDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(), errorMessage = "Employment From Date or Employment To Date format is incorrect .Please make sure to enter date in MM/DD/YYYY format." });
                    continue;
                }

                // For codes below 1819 the remittance date column is checked, otherwise the
                // payment date column. A blank value in either column is accepted at this step.
                if (year < 1819)
                {
                    string dateText = drow[PAYEConstants.Schedule02ColumnName.RemittanceDateColName].ToString().Trim();

                    try
                    {
                        if (!string.IsNullOrWhiteSpace(dateText))
                        {
                            // The parsed value is not used. The call exists only to throw on text
                            // outside the month/day/year pattern with a four-digit year, such as
                            // "13/1/2019" or "1/5/19", and the catch turns that into a row error.
                            var dt1 = DateTime.ParseExact(dateText, "M/d/yyyy", CultureInfo.InvariantCulture);
                        }
                    }
                    catch (Exception ex)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage()
                        {
                            serialNumber =
                            (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()),
                            errorMessage = "Date format is incorrect in Date of Remittance .Please make sure to enter date in MM/DD/YYYY format."
                        });
                    }
                }
                else
                {
                    // Applies the same pattern check as the remittance date branch, this time to
                    // the payment date column.
                    string dateText = drow[PAYEConstants.Schedule02ColumnName.PaymentDateColName].ToString().Trim();

                    try
                    {
                        if (!string.IsNullOrWhiteSpace(dateText))
                        {
                            var dt1 = DateTime.ParseExact(dateText, "M/d/yyyy", CultureInfo.InvariantCulture);
                        }
                    }
                    catch (Exception ex)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage()
                        {
                            serialNumber =
                            (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()),
                            errorMessage = "Date format is incorrect in Date of Payment .Please make sure to enter date in MM/DD/YYYY format."
                        });
                    }
                }



                
                    // Both dates are known to be parsed here, because an unparsable date has
                    // already ended this row's checks. Equal from and to dates pass.
                    if (employeeFromDate > employeeEndDate)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Employment from date must be earlier than Employment to date." });
                    }

                    // The three amounts are read as decimals so that the sum comparison below is
                    // exact, with no binary rounding.
                    decimal _totalamount = Convert.ToDecimal(drow[PAYEConstants.Schedule02ColumnName.TotalPaymentsColName]);
                    decimal _cashpayment = Convert.ToDecimal(drow[PAYEConstants.Schedule02ColumnName.AllCashPaymentsColName]);
                    decimal _noncashpayment = Convert.ToDecimal(drow[PAYEConstants.Schedule02ColumnName.AllNonCashBenefitsColName]);

                    if (_totalamount <= 0)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Amount data must be greater than 0." });
                    }

                    // The total must match the two parts to the last digit. A total of 1000 with
                    // 600 cash and 400 non-cash passes, while 1000 with 600 and 399.99 fails.
                    if (!_totalamount.Equals(_cashpayment + _noncashpayment))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Total Once and for all Payment should be equal to Once and for all Cash Payment + Once and for all Non-cash Benefits." });
                    }

                    // A direction number of "0" counts as no direction number, so it needs no
                    // direction date.
                    if (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.DirectionSerialNumberColName].ToString())
                        && String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.DirectionDateColName].ToString())
                        && (drow[PAYEConstants.Schedule02ColumnName.DirectionSerialNumberColName].ToString() != "0"))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "If  Direction No. is provided, Date of Direction is compulsory." });
                    }

                    // The reverse rule: a direction date requires a direction number that is
                    // neither blank nor "0".
                    if (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.DirectionDateColName].ToString()))
                    {
                        if (String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.DirectionSerialNumberColName].ToString()) ||
                            (drow[PAYEConstants.Schedule02ColumnName.DirectionSerialNumberColName].ToString() == "0"))
                        {
                            duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "If Date of Direction is provided, Direction No is compulsory." });
                        }
                    }
                if (year < 1819)
                {

                    // For codes below 1819 the rule runs both ways. A non-zero retained tax amount
                    // needs a remittance date, and a remittance date needs a retained tax amount
                    // that is present and non-zero.
                    if (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.RetainedTaxRemmittedColName].ToString())
                        && Convert.ToDecimal(drow[PAYEConstants.Schedule02ColumnName.RetainedTaxRemmittedColName]) != 0)

                    {
                        if (String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.RemittanceDateColName].ToString()))
                        {
                            duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "If Retain Tax Remitted amount is provided, Date of Remittance is compulsory." });
                        }
                    }

                    if (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.RemittanceDateColName].ToString())
                        && ((!String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.RemittanceDateColName].ToString())
                         && String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.RetainedTaxRemmittedColName].ToString())) ||
                         Convert.ToDecimal(drow[PAYEConstants.Schedule02ColumnName.RetainedTaxRemmittedColName]) == 0)
                       )

                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "If Date of Remittance is provided, Retain Tax Remitted amount is compulsory." });
                    }


                }
                else if (drow[PAYEConstants.Schedule02ColumnName.PaymentDateColName].ToString() != "")
                {
                    // For codes from 1819 the rule runs one way only. A filled payment date needs
                    // a tax deducted amount that is present and non-zero, while a tax amount with
                    // no payment date raises nothing here.
                    if (
                        (!String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.PaymentDateColName].ToString())
                        && String.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.TaxDeductedColName].ToString())) ||
                         Convert.ToDecimal(drow[PAYEConstants.Schedule02ColumnName.TaxDeductedColName]) == 0
                       )

                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "If Date of Payment is provided, Tax Deducted amount is compulsory." });
                    }
                }

                // Only repeats are reported. The first row with a given NIC is stored, and a later
                // row with the same non-empty NIC gets "Duplicate NIC." unless an existing message
                // already has the NIC text as its serialNumber. The NIC is looked up through the
                // Schedule01ColumnName constants.
                if (employeeNICNoHashtable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString()) &&
                    drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName].ToString() != "")
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Duplicate NIC." });
                }
                else if (!employeeNICNoHashtable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName]) && drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName] != null)
                {
                    employeeNICNoHashtable.Add(drow[PAYEConstants.Schedule01ColumnName.EmployeeNICColName], string.Empty);
                }


                // Passport numbers are tracked the same way as NICs but in their own table, so a
                // NIC and a passport number with the same text do not clash.
                if (employeePpNoHashtable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString()) &&
                    drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName].ToString() != "")
                {
                    duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Duplicate PP." });
                }
                else if (!employeePpNoHashtable.Contains(drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName]) && drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName] != (object)"")
                {
                    employeePpNoHashtable.Add(drow[PAYEConstants.Schedule01ColumnName.EmployeePPColName], string.Empty);
                }
                
                // Employee TIN checks run only from code 2526, which matches the wider column
                // count chosen above.
                if (year >= 2526)
                {
                    var value = drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString();
                    if (!string.IsNullOrEmpty(drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString()) && !TPRHelper.ValidateTIN(drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString()))
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Employee TIN entered in schedule record is incorrect." });
                    }

                    // As with NIC and passport, the first row holding a TIN is stored and later
                    // rows with the same non-empty TIN are reported as duplicates. Blank TINs are
                    // never stored.
                    if (employeeTinNoHashtable.Contains(drow[PAYEConstants.Schedule02ColumnName.EmployeeTin]) && !duplicateList.errMessage.Exists(x => x.serialNumber == drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString()) &&
                        drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString() != "")
                    {
                        duplicateList.errMessage.Add(new ErrorMessage() { serialNumber = (drow[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString()), errorMessage = "Duplicate Employee TIN" });
                    }
                    else if (!employeeTinNoHashtable.Contains(drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString()) && drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString() != "")
                    {
                        employeeTinNoHashtable.Add(drow[PAYEConstants.Schedule02ColumnName.EmployeeTin], drow[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString());
                    }
                }
                
                // The limit is checked only after a row that runs to the end, so rows skipped by
                // the date check never trigger it. The list can also go past NumberOfErrorsToStop
                // by up to one row's messages before returning. The new header text replaces any
                // earlier header.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }
            // Reached when every row has been checked without hitting the limit. The caller reads
            // errMessage to see whether any row failed.
            return duplicateList;
        }
    }
}
