/*
 * Sends an uploaded schedule, already loaded into a DataTable, to the row validator for its file
 * type, and holds the two VAT validators for output and input invoice schedules.
 * DoSpecialValidation picks a handler by fileType. Each VAT handler first checks the column count
 * for the original or amended layout, then walks the rows and appends ErrorMessage entries to the
 * caller's duplicateList, returning that same object. For every row, both handlers call GetVATRate
 * with the invoice date to get up to four candidate rates, and accept a VAT amount that matches
 * any of them within a small tolerance. Row processing stops early once the error list reaches
 * NumberOfErrorsToStop.
 */
using System;
using System.Collections;
using System.Data;
using VELREZA.Assessment.BusinessComponent.VAT;
using VELREZA.Assessment.BusinessEntity.Models;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;

namespace VELREZA.Assessment.ScheduleFileVerifier
{

    #region class FileValidationBase

    public partial class FileValidationBase
    {
        /// <summary>
        /// Returns the ErrorMessageDetail produced by the chosen handler. The original and amended
        /// variants of a schedule share one handler, which receives fileType so it can tell the two
        /// layouts apart. A fileType that matches no case returns the fresh, empty
        /// ErrorMessageDetail created below, not duplicateList. duplicateList may already hold
        /// errors collected by the caller, and the shown VAT handlers add to it in place.
        /// </summary>
        public static ErrorMessageDetail DoSpecialValidation(int fileType, DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode)

        {

            ErrorMessageDetail blnStatus = new ErrorMessageDetail();

            switch (fileType)
            {

                #region vat start
                case (int)FileMonthType.Sch1:
                case (int)FileMonthType.Sch1A: // Out put VAT Part A.
                    blnStatus = DoSpecialValidationVATSchedule01(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch2:
                case (int)FileMonthType.Sch2A: // Input VAT part A.
                    blnStatus = DoSpecialValidationVATSchedule02(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch3:
                case (int)FileMonthType.Sch3A: // Output VAT part B.
                    blnStatus = DoSpecialValidationVATSchedule03(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch4:
                case (int)FileMonthType.Sch4A:  // Input VAT part B.
                    blnStatus = DoSpecialValidationVATSchedule04(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch5:
                case (int)FileMonthType.Sch5A:  // VAT Tax paid at source
                    blnStatus = DoSpecialValidationVATSchedule05(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                //vat schedule 6 and 7 is used for forex credit and border trade credit schedules schedules
                case (int)FileMonthType.VatSchedule6A:
                case (int)FileMonthType.VatSchedule6AMEND:
                    blnStatus = DoSpecialValidationVATSchedule06(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.VatSchedule7A:
                case (int)FileMonthType.VatSchedule7AMEND:
                    blnStatus = DoSpecialValidationVATSchedule07(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                #endregion vat end

                #region wht start
                case (int)FileMonthType.Sch1B:
                case (int)FileMonthType.Sch1C: //Companies withholding tax deducted
                    blnStatus = DoSpecialValidationWHTSchedule01(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch1BA:
                case (int)FileMonthType.Sch1CA: //Companies withholding tax deducted
                    blnStatus = DoSpecialValidationWHTSchedule02(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch1BB:
                case (int)FileMonthType.Sch1CB: //Companies withholding tax deducted
                    blnStatus = DoSpecialValidationWHTSchedule03(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch1BBA:
                case (int)FileMonthType.Sch1CBA: //Companies withholding tax deducted credit
                    // Unlike the handlers around it, this one is not given taxperiodcode.
                    blnStatus = DoSpecialValidationWHTSchedule04(dt, count, duplicateList, fileType);
                    break;
                case (int)FileMonthType.Sch1D:
                case (int)FileMonthType.Sch1DA: //Individuals payroll (PAYE) Schedule
                    blnStatus = DoSpecialValidationPAYESchedule01(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.Sch1E:
                case (int)FileMonthType.Sch1EA: //Employees payroll other income (NON-PAYE)
                    blnStatus = DoSpecialValidationPAYESchedule02(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                case (int)FileMonthType.RentApit:
                case (int)FileMonthType.RentApitAmend:  // apit rental (On rental).
                    blnStatus = DoSpecialValidationAPITSchedule03(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                #endregion wht end

                #region svat
                case (int)FileMonthType.SVATSchedule5A:
                    // The SVAT handlers receive only the table and the error list, so they cannot
                    // use the row count, the tax period or the file type.
                    blnStatus = DoSpecialValidateSVAT5(dt, duplicateList);
                    break;
                case (int)FileMonthType.SVATSchedule5BA:
                    blnStatus = DoSpecialValidateSVAT5B(dt, duplicateList);
                    break;
                case (int)FileMonthType.SVATSchedule5AA:
                    blnStatus = DoSpecialValidationSVAT5A(dt, duplicateList);
                    break;
                case (int)FileMonthType.SVATSchedule6A://outputSVAT
                    blnStatus = DoSpecialValidationSVAT6(dt, duplicateList);
                    break;
                case (int)FileMonthType.SVATSchedule7A://input SVAT
                    blnStatus = DoSpecialValidationSVAT7(dt, duplicateList);
                    break;
                #endregion svat

                #region new_wht_scheds
                case (int)FileMonthType.Sch1NBA:
                case (int)FileMonthType.Sch1NBAMEND:
                    blnStatus = DoSpecialValidationNewWHTSchedule01(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.Sch1NCA:
                case (int)FileMonthType.Sch1NCAMEND:
                    blnStatus = DoSpecialValidationNewWHTSchedule02A(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.Sch1NCB:
                case (int)FileMonthType.Sch1NCBMEND:
                    blnStatus = DoSpecialValidationNewWHTSchedule02B(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.Sch1ND:
                case (int)FileMonthType.Sch1NDMEND:
                    blnStatus = DoSpecialValidationNewWHTSchedule03(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                //new wht schemes
                case (int)FileMonthType.Sch1BC:
                    // taxperiodcode is parsed as a whole number, and any value of 2021 or more
                    // picks the 2021 rules. So "2021" and "2022" go to the first handler and
                    // "2020" to the second. A non-numeric code makes Convert.ToInt32 throw a
                    // FormatException, while a null or empty code falls through to the older
                    // rules.
                    if (!string.IsNullOrEmpty(taxperiodcode) && Convert.ToInt32(taxperiodcode) >= 2021)
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT_2021(dt, count, duplicateList, taxperiodcode, fileType);
                    }
                    else
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT(dt, count, duplicateList, taxperiodcode, fileType);
                    }

                  
                    break;
                case (int)FileMonthType.Individual_IIT_Credit_A:
                    // Same year split as the Sch1BC case above.
                    if (!string.IsNullOrEmpty(taxperiodcode) && Convert.ToInt32(taxperiodcode) >= 2021)
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT_2021(dt, count, duplicateList, taxperiodcode, fileType);
                    }
                    else
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT(dt, count, duplicateList, taxperiodcode, fileType);
                    }

                  
                    break;
                case (int)FileMonthType.PIT_IIT_Credit_A:
                    // Same year split as the Sch1BC case above.
                    if (!string.IsNullOrEmpty(taxperiodcode) && Convert.ToInt32(taxperiodcode) >= 2021)
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT_2021(dt, count, duplicateList, taxperiodcode, fileType);
                    }
                    else
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT(dt, count, duplicateList, taxperiodcode, fileType);
                    }

                   
                    break;
                case (int)FileMonthType.PIT_IIT_Credit_CSV:
                    // Same year split as the Sch1BC case above.
                    if (!string.IsNullOrEmpty(taxperiodcode) && Convert.ToInt32(taxperiodcode) >= 2021)
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT_2021(dt, count, duplicateList, taxperiodcode, fileType);
                    }
                    else
                    {
                        blnStatus = DoSpecialValidationWHTCredit_IIT_PIT(dt, count, duplicateList, taxperiodcode, fileType);
                    }

                    
                    break;
                case (int)FileMonthType.WHT_Credit:
                    // This layout and the CSV layout below share one handler, with no year split.
                    blnStatus = DoSpecialValidationWHTCredit(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.WHT_Credit_CSV:
                    blnStatus = DoSpecialValidationWHTCredit(dt, count, duplicateList, taxperiodcode, fileType);
                    break;

                // WHT 2
                case (int)FileMonthType.Sch1NBA_WHT2:
                case (int)FileMonthType.Sch1NBA_WHT2_AMEND:
                    blnStatus = DoSpecialValidationWHT2Schedule01(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.Sch1BC_WHT2:
                case (int)FileMonthType.Sch1BC_WHT2_AMEND:
                    blnStatus = DoSpecialValidationWHT2Schedule02A(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.Sch1CC_WHT2:
                case (int)FileMonthType.Sch1CC_WHT2_AMEND:
                    blnStatus = DoSpecialValidationWHT2Schedule02B(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                case (int)FileMonthType.Sch1CC_WHT2_CORP:
                case (int)FileMonthType.Sch1CC_WHT2_CORP_AMEND:
                    blnStatus = DoSpecialValidationWHT2Schedule04(dt, count, duplicateList, taxperiodcode, fileType);
                    break;
                    #endregion new_wht_scheds
            }

            // This is either the handler's result, which for the shown VAT handlers is
            // duplicateList itself, or the empty default when no case matched.
            return blnStatus;

        }
        #region vat_scheds

        /// <summary>
        /// Get tax rate for a particular date
        /// </summary>
        /// <param name="invoiceDate"></param>
        /// <param name="rate"></param>
        /// <param name="rateB1"></param>
        /// <param name="rateB2"></param>
        /// <param name="rate2"></param>
        private static void GetVATRate(DateTime invoiceDate, ref decimal rate, ref decimal rateB1, ref decimal rateB2, ref decimal rate2)
        {
            // Every boundary comes from Constants.VatRate as text in M/d/yyyy form. ParseExact
            // throws a FormatException if any of them has another layout, so one bad constant
            // makes every call fail, not only calls for invoices near that date.
            DateTime vatdate1 = DateTime.ParseExact(Constants.VatRate.vatDate1, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate2 = DateTime.ParseExact(Constants.VatRate.vatDate2, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate3 = DateTime.ParseExact(Constants.VatRate.vatDate3, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate4 = DateTime.ParseExact(Constants.VatRate.vatDate4, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate5 = DateTime.ParseExact(Constants.VatRate.vatDate5, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate6 = DateTime.ParseExact(Constants.VatRate.vatDate6, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate7 = DateTime.ParseExact(Constants.VatRate.vatDate7, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate7_e = DateTime.ParseExact(Constants.VatRate.vatDate7_e, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate8 = DateTime.ParseExact(Constants.VatRate.vatDate8, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate8_e = DateTime.ParseExact(Constants.VatRate.vatDate8_e, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate9 = DateTime.ParseExact(Constants.VatRate.vatDate9, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate9_e = DateTime.ParseExact(Constants.VatRate.vatDate9_e, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateTime vatdate10 = DateTime.ParseExact(Constants.VatRate.vatDate10, "M/d/yyyy", CultureInfo.InvariantCulture);


            // Each diff is negative when the invoice is before the boundary, zero at the same
            // instant and positive after it. The boundaries parse to midnight, so an invoice date
            // with no time part compares equal on the boundary's own day.
            int diff1 = DateTime.Compare(invoiceDate, vatdate1);
            int diff2 = DateTime.Compare(invoiceDate, vatdate2);
            int diff3 = DateTime.Compare(invoiceDate, vatdate3);
            int diff4 = DateTime.Compare(invoiceDate, vatdate4);
            int diff5 = DateTime.Compare(invoiceDate, vatdate5);
            int diff6 = DateTime.Compare(invoiceDate, vatdate6);
            int diff7 = DateTime.Compare(invoiceDate, vatdate7);
            int diff7_e = DateTime.Compare(invoiceDate, vatdate7_e);
            int diff8 = DateTime.Compare(invoiceDate, vatdate8);
            int diff8_e = DateTime.Compare(invoiceDate, vatdate8_e);
            int diff9 = DateTime.Compare(invoiceDate, vatdate9);
            int diff9_e = DateTime.Compare(invoiceDate, vatdate9_e);
            int diff10 = DateTime.Compare(invoiceDate, vatdate10);


            // The branches are tested in order and the first match wins. Only the outputs named in
            // that branch are assigned; the rest keep whatever the caller passed, which both
            // callers set to zero. If no branch matches, all four are left unchanged. An invoice
            // dated exactly on vatDate1 still gets vatrate1, because this test is inclusive.
            if (diff1 <= 0)
            {
                rate = Constants.VatRate.vatrate1;
                return;
            }
            else if (diff1 > 0 && diff2 < 0)
            {
                rate = Constants.VatRate.vatrate2;
                return;
            }
            else if (diff2 >= 0 && diff3 < 0) // historical vat
            {
                rate = Constants.VatRate.vatrate1;
                return;
            }
            else if (diff3 >= 0 && diff4 < 0) // historical vat
            {
                rate = Constants.VatRate.vatrate2;
                return;
            }
            else if (diff4 >= 0 && diff5 < 0)
            {
                // From vatDate4 up to vatDate5 two rates are returned, rate and rate2, and the
                // callers accept a VAT amount that matches either one.
                rate = Constants.VatRate.vatrate2;
                rate2 = Constants.VatRate.vatrate3;
                return;
            }
            else if (diff5 >= 0 && diff7 < 0)
            {
                rate = Constants.VatRate.vatrate2;
                rate2 = Constants.VatRate.vatrate3;
                rateB1 = Constants.VatRate.vatrate4;
                return;
            }
            else if (diff7 >= 0 && diff6 < 0)
            {
                // The branch before this one ends at vatDate7 and this one runs from vatDate7 to
                // vatDate6, so the boundaries are not used in numeric order. All four outputs are
                // set here.
                rate = Constants.VatRate.vatrate2;
                rate2 = Constants.VatRate.vatrate3;
                rateB1 = Constants.VatRate.vatrate4;
                rateB2 = Constants.VatRate.vatrate5;
                return;
            }
            else if (diff6 >= 0 && diff8 < 0)
            {
                rate = Constants.VatRate.vatrate5;
                return;
            }
            else if ((diff8 >= 0 && diff7_e <= 0))
            {
                // From vatDate8 through vatDate7_e inclusive, both vatrate5 and vatrate6 are
                // returned. This branch must stay ahead of the next one, whose condition also
                // holds on those days; after vatDate7_e the next branch returns vatrate6 alone.
                rate = Constants.VatRate.vatrate5;
                rate2 = Constants.VatRate.vatrate6;
                return;
            }
            else if ((diff8 >= 0 && diff9 < 0))
            {
                rate = Constants.VatRate.vatrate6;
                return;
            }
            else if ((diff9 >= 0 && diff8_e <= 0))
            {
                // Same pattern: vatDate9 through vatDate8_e gives both vatrate6 and vatrate7, and
                // after that vatrate7 alone applies until vatDate10.
                rate = Constants.VatRate.vatrate6;
                rate2 = Constants.VatRate.vatrate7;
                return;
            }
            else if ((diff9 >= 0 && diff10 < 0))
            {
                rate = Constants.VatRate.vatrate7;
                return;
            }
            else if ((diff10 >= 0 && diff9_e <= 0))
            {
                // From vatDate10 through vatDate9_e both vatrate7 and vatrate8 are accepted. Any
                // later date falls to the last branch and gets vatrate8 alone.
                rate = Constants.VatRate.vatrate7;
                rate2 = Constants.VatRate.vatrate8;
                return;
            }
            else if (diff10 >= 0)
            {
                rate = Constants.VatRate.vatrate8;
            }
        }

        /// <summary>
        /// This method would be used to verify excel based upon very specific requirement.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule01(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode,int fileType)
        {
            // The expected column count depends on the layout: Constants.ColumnCount.vatschedule01
            // for the original file and vatAmendedschedule01 for the amended one. A mismatch stops
            // validation before any row is read, sets the header and returns duplicateList with
            // one entry whose serial number is NA.
            if (dt.Columns.Count != Constants.ColumnCount.vatschedule01 && (int)FileMonthType.Sch1 == fileType)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage()
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule01 && (int)FileMonthType.Sch1A == fileType)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage()
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            // The keys are the raw Tax Invoice No cell values, so duplicates are found by the cell
            // value's own equality. Case and surrounding spaces count, and blank cells stored as
            // DBNull all match each other.
            Hashtable duplicateInvoiceTable = new Hashtable();

            foreach (DataRow drow in dt.Rows)
            {
                // The first row with a given invoice number is kept, and each later row with the
                // same number is reported as a duplicate.
                if (duplicateInvoiceTable.Contains(drow["Tax Invoice No"]))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Invoice No. provided is duplicate"
                    });
                }
                else
                {
                    duplicateInvoiceTable.Add(drow["Tax Invoice No"], string.Empty);
                }

                var TaxInvoiceNo = drow["Tax Invoice No"].ToString();

                // A value with spaces also fails the pattern below, so such a row gets both
                // messages.
                if (TaxInvoiceNo.Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Tax Invoice No entered is invalid. Please remove spaces."
                    });
                }
                // The pattern accepts zero to 40 ASCII letters, digits, underscores, slashes or
                // hyphens, so an empty invoice number passes this check.
                var rg = new Regex("^[a-zA-Z0-9_/-]{0,40}$");

                if(!rg.IsMatch(TaxInvoiceNo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "The invoice number contains invalid character(s)."
                    });
                }

                // A blank or non-numeric Serial No is reported as invalid.
                int serialNo;
                // Zero and negative numbers such as "0" or "-3" are rejected too, and the rest of
                // the row is still checked.
                if (!int.TryParse(drow["Serial No"].ToString(), out serialNo) || serialNo <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Serial number is invalid."
                    });
                }

                // Only "M/d/yyyy" after trimming is accepted: "3/5/2023" and "03/05/2023" both
                // parse, but a value with a time or any other layout is reported and the rest of
                // the row is skipped.
                DateTime InvoiceDate;
                if (!DateTime.TryParseExact(drow["Invoice Date"].ToString().Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out InvoiceDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Invoice Date" });
                    continue;
                }

                // When a tax period is given, its begin and end dates are computed for VAT and
                // parsed from yyyy-MM-dd. ParseExact throws if the returned strings have any other
                // layout. The period is computed again for every row.
                if (!string.IsNullOrEmpty(taxperiodcode) && !duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Invoice date is not within tax period"))
                {
                    var ReturnObj = ComputeTaxPeriodDate((short)TaxTypeInf.VAT, taxperiodcode);

                    DateTime taxPeriodStartDate = DateTime.ParseExact(ReturnObj.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime taxPeriodEndDate = DateTime.ParseExact(ReturnObj.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);


                    // An accepted invoice date runs from the period start through the end date
                    // plus 30 days, both ends inclusive. A date one day before the start, or 31
                    // days after the end, is reported.
                    if (InvoiceDate > taxPeriodEndDate.AddDays(30) || InvoiceDate < taxPeriodStartDate)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage()
                        {
                            serialNumber = drow["Serial No"].ToString(),
                            errorMessage = "Invoice date should be within the taxable period or 30 days from the end date of the taxable period"
                        });
                    }
                }

                // Convert.ToDecimal parses with the current culture and throws on a blank or
                // non-numeric cell. That exception is not caught here, so it propagates out of the
                // whole call.
                decimal VAT_Amount = Convert.ToDecimal(drow["VAT Amount"].ToString());
                decimal Invoice_Amount = Convert.ToDecimal(drow["Value of supply"].ToString());
                decimal IRate = 0.0M, IRate_b1 = 0.0M, IRate_b2 = 0.0M, IRate2 = 0.0M;

                // rate2, rateB1 and rateB2 stay zero unless the invoice date falls in a window
                // where GetVATRate sets them.
                GetVATRate(InvoiceDate, ref IRate, ref IRate_b1, ref IRate_b2, ref IRate2);

                decimal IRate_amt = 0;
                // Each candidate rate gives a band: its rounded expected VAT plus or minus 0.0099.
                // For example, with a Value of supply of 1234.56 and a rate of 0.1, IRate_amt is
                // 123.456. If RoundDecimal gives 123.46, the band runs from 123.4501 to 123.4699,
                // so a VAT Amount of 123.46 passes and 123.45 fails.
                IRate_amt = IRate * Invoice_Amount;

                decimal VAT_Amount_Rounded = CommonUtility.RoundDecimal(VAT_Amount, 2);

                decimal IRate_amount = CommonUtility.RoundDecimal(IRate_amt, 2);



                decimal amount_VATMax = IRate_amount + 0.0099M;

                decimal amount_VATMin = IRate_amount - 0.0099M;

                // A rate left at zero gives a band from -0.0099 to 0.0099, so a VAT Amount of 0
                // falls inside that band.
                decimal IRate_amt2 = IRate2 * Invoice_Amount;

                CommonUtility.RoundDecimal(IRate_amt2, 2);

                decimal IRate_amount2 = CommonUtility.RoundDecimal(IRate_amt2, 2);

                decimal amount_VATMax2 = IRate_amount2 + 0.0099M;

                decimal amount_VATMin2 = IRate_amount2 - 0.0099M;

                decimal IRate_amt_b2 = IRate_b2 * Invoice_Amount;

                CommonUtility.RoundDecimal(IRate_amt_b2, 2);

                decimal Irate_amount_b2 = CommonUtility.RoundDecimal(IRate_amt_b2, 2);

                decimal amount_VATMax_b2 = Irate_amount_b2 + 0.0099M;

                decimal amount_VATMin_b2 = Irate_amount_b2 - 0.0099M;

                decimal IRate_amt_b1 = IRate_b1 * Invoice_Amount;
                CommonUtility.RoundDecimal(IRate_amt_b1, 2);

                decimal Irate_amount_b1 = CommonUtility.RoundDecimal(IRate_amt_b1, 2);

                decimal amount_VATMax_b1 = Irate_amount_b1 + 0.0099M;

                decimal amount_VATMin_b1 = Irate_amount_b1 - 0.0099M;


                // Only the first matching branch reports. A negative value of supply hides both a
                // negative VAT amount and a rate mismatch on the same row, and a negative VAT
                // amount hides the mismatch.
                if (Invoice_Amount < 0 && !duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Value of supply can not be a negative value"))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Value of supply can not be a negative value"
                    });
                }
                else if (VAT_Amount < 0 && !duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "VAT amount can not be a negative value"))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "VAT amount can not be a negative value"
                    });
                }
                else if (!(VAT_Amount <= amount_VATMax && VAT_Amount >= amount_VATMin) && !duplicateList.errMessage.Any(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "VAT amount is not correct"))
                {
                    // This point is reached only when VAT Amount misses the main rate's band, so
                    // the row passes only if it fits the rate2 band or either of the B1 and B2
                    // bands.
                    bool is18 = false;
                    bool is2 = false;
                    bool is5 = false;

                    ///Rate 18 or 20
                    if (VAT_Amount <= amount_VATMax && VAT_Amount >= amount_VATMin)
                        is18 = true;
                    //Rate 2
                    if (VAT_Amount <= amount_VATMax2 && VAT_Amount >= amount_VATMin2)
                        is2 = true;
                    // The B1 and B2 bands share one flag, and a match on either one counts.
                    if ((VAT_Amount <= amount_VATMax_b2 && VAT_Amount >= amount_VATMin_b2) || (VAT_Amount <= amount_VATMax_b1 && VAT_Amount >= amount_VATMin_b1))
                        is5 = true;

                    if (!is18 && !is2 && !is5)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage()
                        {
                            serialNumber = drow["Serial No"].ToString(),
                            errorMessage = "VAT amount is not equal to (value of supply) * VAT rate, applicable to invoice date."
                        });
                    }
                }

                // VATHelper.ValidateTIN applies the format rule for Purchaser's TIN, and the cell
                // is passed untrimmed.
                if (!VATHelper.ValidateTIN(drow["Purchaser's TIN"].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "TIN is not valid."
                    });
                }

                var purchaser_tin = drow["Purchaser's TIN"].ToString().Trim();

                // The trimmed purchaser TIN must differ from tin, which is compared as it is. An
                // empty purchaser TIN skips this check.
                if (!string.IsNullOrEmpty(purchaser_tin) && purchaser_tin == tin)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record"
                    });
                }

                // This is checked after each row that reaches this point. Once the list, including
                // entries added before this method ran, reaches NumberOfErrorsToStop, the
                // remaining rows are not validated.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            return duplicateList;
        }


        /// <summary>
        /// This method would be used to verify excel based upon very specific requirement.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        private static ErrorMessageDetail DoSpecialValidationVATSchedule02(DataTable dt, int count, ErrorMessageDetail duplicateList, string taxperiodcode,int fileType)
        {
            // Same column-count gate as schedule 01, using vatschedule02 for the original layout
            // and vatAmendedschedule02 for the amended one.
            if (dt.Columns.Count != Constants.ColumnCount.vatschedule02 && (int)FileMonthType.Sch2 == fileType)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage()
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            if (dt.Columns.Count != Constants.ColumnCount.vatAmendedschedule02 && (int)FileMonthType.Sch2A == fileType)
            {
                duplicateList.errorHeader = "Validation failed";
                duplicateList.errMessage.Add(new ErrorMessage()
                {
                    serialNumber = "NA",
                    errorMessage = "Invalid Column Count"
                });
                return duplicateList;
            }

            // Holds the keys seen so far, each built from an invoice number and a supplier TIN.
            List<string> UniqueInvoiceList = new List<string>();
            string invoice;
            foreach (DataRow drow in dt.Rows)
            {
                int serialNo;
                // Here the serial number is checked first, but a failure still lets the rest of
                // the row be checked.
                if (!int.TryParse(drow["Serial No"].ToString(), out serialNo) || serialNo <= 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Serial number is invalid."
                    });
                }

                // The key joins the upper-cased, trimmed invoice number and supplier TIN. So the
                // same invoice number from two different suppliers is allowed, and "inv1" with TIN
                // "123" matches "INV1 " with "123".
                invoice = drow["Tax Invoice No"].ToString().ToUpper().Trim() + drow["Supplier's TIN"].ToString().ToUpper().Trim();

                if (UniqueInvoiceList.Contains(invoice))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Duplicated Tax Invoice from same supplier."
                    });
                }
                else
                {
                    UniqueInvoiceList.Add(invoice);
                }

                var TaxInvoiceNo = drow["Tax Invoice No"].ToString();

                if (TaxInvoiceNo.Contains(" "))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Tax Invoice No entered is invalid. Please remove spaces."
                    });
                }

                var rg = new Regex("^[a-zA-Z0-9_/-]{0,40}$");

                if (!rg.IsMatch(TaxInvoiceNo))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "The invoice number contains invalid character(s)."
                    });
                }

                // The same strict "M/d/yyyy" parse as schedule 01. Any other layout is reported.
                DateTime InvoiceDate;
                if (!DateTime.TryParseExact(drow["Invoice Date"].ToString().Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out InvoiceDate))
                {
                    duplicateList.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Date format is not correct in Invoice Date" });
                    continue;
                }

                // Only the upper limit applies here. An invoice dated after the period end date is
                // reported, with no 30-day allowance, and any earlier date is accepted.
                if (!string.IsNullOrEmpty(taxperiodcode))
                {
                    var ReturnObj = ComputeTaxPeriodDate((short)TaxTypeInf.VAT, taxperiodcode);

                    DateTime taxPeriodStartDate = DateTime.ParseExact(ReturnObj.ReturnPeriodModel.PeriodBeginDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime taxPeriodEndDate = DateTime.ParseExact(ReturnObj.ReturnPeriodModel.PeriodEndDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

                    if (InvoiceDate > taxPeriodEndDate)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage()
                        {
                            serialNumber = drow["Serial No"].ToString(),
                            errorMessage = "Invoice date should not be after the end of the taxable period."
                        });
                    }

                }

                // Value of purchase and VAT Amount are parsed with the current culture. A blank or
                // non-numeric cell throws, and the exception is not caught here.
                decimal PAmount = Convert.ToDecimal(drow["Value of purchase"].ToString());
                decimal VAT_Amount = Convert.ToDecimal(drow["VAT Amount"].ToString());
                decimal IRate = 0.0M, IRate_b1 = 0.0M, IRate_b2 = 0.0M, IRate2 = 0.0M;

                // The four rates start at zero, so only those that GetVATRate sets for this
                // invoice date produce a non-zero band.
                GetVATRate(InvoiceDate, ref IRate, ref IRate_b1, ref IRate_b2, ref IRate2);

                decimal IRate_amt = 0;

                // The bands are built exactly as in schedule 01: each candidate's rounded amount
                // plus or minus 0.0099.
                IRate_amt = IRate * PAmount;
                decimal VAT_Amount_Rounded = CommonUtility.RoundDecimal(VAT_Amount, 2);

                decimal IRate_amount = CommonUtility.RoundDecimal(IRate_amt, 2);

                decimal amount_VATMax = IRate_amount + 0.0099M;

                decimal amount_VATMin = IRate_amount - 0.0099M;

                decimal IRate_amt2 = IRate2 * PAmount;

                CommonUtility.RoundDecimal(IRate_amt2, 2);

                decimal IRate_amount2 = CommonUtility.RoundDecimal(IRate_amt2, 2);

                decimal amount_VATMax2 = IRate_amount2 + 0.0099M;

                decimal amount_VATMin2 = IRate_amount2 - 0.0099M;

                decimal IRate_amt_b1 = IRate_b1 * PAmount;

                CommonUtility.RoundDecimal(IRate_amt_b1, 2);

                decimal Irate_amount_b1 = CommonUtility.RoundDecimal(IRate_amt_b1, 2);

                decimal amount_VATMax_b1 = Irate_amount_b1 + 0.0099M;

                decimal amount_VATMin_b1 = Irate_amount_b1 - 0.0099M;

                decimal IRate_amt_b2 = IRate_b2 * PAmount;
                CommonUtility.RoundDecimal(IRate_amt_b2, 2);

                decimal lIRate_amount_b2 = CommonUtility.RoundDecimal(IRate_amt_b2, 2);

                decimal amount_VATMax_b2 = lIRate_amount_b2 + 0.0099M;

                decimal amount_VATMin_b2 = lIRate_amount_b2 - 0.0099M;

                // A negative purchase value is reported on its own, and the VAT band check runs
                // only when the value is zero or more.
                if (PAmount < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Value of purchase can not be a negative value"
                    });
                }
                else
                {
                    bool is18 = false;
                    bool is2 = false;
                    bool is5 = false;

                    ///Rate 18 or 20

                    if (VAT_Amount <= amount_VATMax && VAT_Amount >= amount_VATMin)
                        is18 = true;
                    //Rate 2 dot
                    if (VAT_Amount <= amount_VATMax2 && VAT_Amount >= amount_VATMin2)
                        is2 = true;
                    if ((VAT_Amount <= amount_VATMax_b2 && VAT_Amount >= amount_VATMin_b2) || (VAT_Amount <= amount_VATMax_b1 && VAT_Amount >= amount_VATMin_b1))
                        is5 = true;

                    // The row passes when VAT Amount fits the main band, the rate2 band or either
                    // B band. For example, with a purchase value of 200 and a rate of 0.1, any
                    // amount from 19.9901 to 20.0099 fits the main band.
                    if (!is18 && !is2 && !is5)
                    {
                        duplicateList.errMessage.Add(new ErrorMessage()
                        {
                            serialNumber = drow["Serial No"].ToString(),
                            errorMessage = "VAT amount should be equal to (value of purchase) * Vat rate, applicable to invoice date."
                        });
                    }
                }

                // Disallowed VAT Amount must lie between zero and the row's VAT Amount, inclusive.
                // The two limits are checked separately, so a disallowed amount of -5 against a
                // VAT Amount of -10 raises both messages. Parsing throws on a blank cell, as
                // above.
                decimal disallowedVAT = Convert.ToDecimal(drow["Disallowed VAT Amount"].ToString());
                if (disallowedVAT > VAT_Amount)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Disallowed tax amount should not exceed vat amount"
                    });
                }

                if (disallowedVAT < 0)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Disallowed tax amount can not be a negative value."
                    });
                }

                // The format rule for the supplier TIN is applied by VATHelper.ValidateTIN.
                if (!VATHelper.ValidateTIN(drow["Supplier's TIN"].ToString()))
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "TIN is not valid."
                    });
                }

                //Check whether the tin matches with the TIN specified in the file name.
                if (drow["Supplier's TIN"].ToString().Trim() == tin)
                {
                    duplicateList.errMessage.Add(new ErrorMessage()
                    {
                        serialNumber = drow["Serial No"].ToString(),
                        errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record"
                    });
                }

                // Same early stop as schedule 01, reached only by rows that were not skipped by a
                // date-format failure.
                if (duplicateList.errMessage.Count >= NumberOfErrorsToStop)
                {
                    duplicateList.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                    return duplicateList;
                }
            }

            // Returns duplicateList itself, holding any earlier entries plus those added here.
            // When no problems are found, it comes back as it was passed in.
            return duplicateList;
        }
        #endregion vat_scheds

    }

    #endregion
}
