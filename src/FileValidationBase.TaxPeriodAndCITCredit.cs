/*
 * Validates and decodes tax period codes for schedule files, and runs schedule-specific checks on
 * withholding tax credit rows. ValidatePeriodCode decides whether a code's shape fits a tax type.
 * ComputeTaxPeriodDetail then routes the same code to a yearly, half-yearly, or monthly/quarterly
 * builder. Each builder turns two-digit year fields into dates by adding them to a year-2000 base
 * from GetCalendarStartTime, so a code beginning "23" lands in 2023. The two WHT credit methods
 * walk a DataTable row by row collecting ErrorMessage entries, then pass the accumulated result
 * and error counter to DoSpecialValidation, and report success only when no message remains; their
 * TIN checks read the shared static tin field.
 */
using System;
using System.Data;
using VELREZA.Assessment.BusinessEntity.Constants;
using System.Linq;
using System.Collections.Generic;
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;
using System.Text.RegularExpressions;
using VELREZA.FormReturn.BusinessEntity.Constants;
using System.Collections;

namespace VELREZA.Assessment.ScheduleFileVerifier
{

    public partial class FileValidationBase
    {
        /// <summary>
        /// Returns true when periodCode fits a pattern allowed for taxType. Each branch needs both
        /// its regex match and its tax-type test, so a monthly-shaped code with another tax type
        /// still falls through to the quarterly and intact tests.
        /// </summary>
        private static bool ValidatePeriodCode(short taxType, string periodCode)
        {
            var intactPeriodCode = RegularExpressionConstants.PeriodCodeFrequency.IntactPeriodCode;
            var monthly = RegularExpressionConstants.PeriodCodeFrequency.Monthly;
            var quarterly = RegularExpressionConstants.PeriodCodeFrequency.Quarterly;
            // Tax types whose codes may match the quarterly pattern in the second branch.
            var yearlyTaxType = new short[] { CodeConstants.TaxType.WITHHOLDING, CodeConstants.TaxType.SALARY_PAYMENT, 42 };

            if (Regex.IsMatch(periodCode, monthly) && (taxType == CodeConstants.TaxType.WITHHOLDING
             || taxType == CodeConstants.TaxType.SVAT))
            {
                return true;
            }
            else if (Regex.IsMatch(periodCode, quarterly) && Array.IndexOf(yearlyTaxType, taxType) != -1)
            {
                return true;
            }
            else if (Regex.IsMatch(periodCode, intactPeriodCode))
            {
                int yearFrom;
                // The intact form is read as two two-digit years: characters 0-1 as the start and
                // 2-3 as the end, so "2223" gives 22 and 23. Substring throws
                // ArgumentOutOfRangeException if the code is shorter than four characters.
                var resultFrom = int.TryParse(periodCode.Substring(0, 2), out yearFrom);
                int yearTo;
                var resultTo = int.TryParse(periodCode.Substring(2, 2), out yearTo);

                if (!resultFrom || !resultTo)
                {
                    return false;
                }

                int prevHalfYear;
                // The half-year markers are string constants, parsed here so they can be compared
                // with yearTo as numbers.
                var prevResult = int.TryParse(CodeConstants.FilingFrequencySQ.DefaultPreviousHalfYear, out prevHalfYear);
                int lastHalfYear;
                var lastResult = int.TryParse(CodeConstants.FilingFrequencySQ.DefaultLastHalfYear, out lastHalfYear);
                if (!prevResult && !lastResult)
                {
                    return false;
                }

                // Consecutive years (yearTo - yearFrom == 1, e.g. "2223") are accepted for
                // INCOME_TAX_RETURN, INCOME_TAX and 42. INCOME_TAX_RETURN alone also accepts an
                // end field equal to either half-year marker, whatever the start field is. Any
                // other tax type reaching this branch is rejected.
                if (taxType == CodeConstants.TaxType.INCOME_TAX_RETURN)
                {
                    if ((yearTo - yearFrom == 1))
                    {
                        return true;
                    }
                    else if (yearTo == prevHalfYear || yearTo == lastHalfYear)
                    {
                        return true;
                    }
                    return false;
                }
                else if (taxType == CodeConstants.TaxType.INCOME_TAX)
                {
                    if ((yearTo - yearFrom == 1))
                    {
                        return true;
                    }
                    return false;
                }
                else if (taxType == 42)
                {
                    if ((yearTo - yearFrom == 1))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            // Codes matching none of the three patterns are rejected.
            return false;
        }

        /// <summary>
        /// Builds a ReturnPeriodModel for a period code. If any of the four integer parses fails,
        /// the model comes back freshly constructed, with no frequency or dates set.
        /// </summary>
        private static ReturnPeriodModel ComputeTaxPeriodDetail(Int16 taxType, string periodCode, Nullable<Int16> formType)
        {
            int yearFrom;
            var resultFrom = int.TryParse(periodCode.Substring(0, 2), out yearFrom);
            int yearTo;
            var resultTo = int.TryParse(periodCode.Substring(2, 2), out yearTo);
            int prevHalfYear;
            var prevResult = int.TryParse(CodeConstants.FilingFrequencySQ.DefaultPreviousHalfYear, out prevHalfYear);
            int lastHalfYear;
            var lastResult = int.TryParse(CodeConstants.FilingFrequencySQ.DefaultLastHalfYear, out lastHalfYear);
            ReturnPeriodModel periodModel = new ReturnPeriodModel();

            if (resultFrom && resultTo && prevResult && lastResult)
            {
                // Order matters: consecutive years send INCOME_TAX_RETURN and INCOME_TAX to the
                // yearly builder before the half-year test runs, so a code meeting both becomes
                // yearly. A half-year end field gives a half-yearly period only for
                // INCOME_TAX_RETURN. Other tax types, and every code not caught above, go to
                // ComputeMonthlyOrQuarterly, which reads digits 2 and 3 as quarter and month.
                if (yearTo - yearFrom == 1 && (taxType == CodeConstants.TaxType.INCOME_TAX_RETURN || taxType == CodeConstants.TaxType.INCOME_TAX))
                {
                    periodModel = ComputeYearly(taxType, periodCode, formType);

                }
                else if (yearTo == prevHalfYear || yearTo == lastHalfYear)
                {
                    if (taxType == CodeConstants.TaxType.INCOME_TAX_RETURN)
                    {
                        periodModel = ComputeHalfYearly(taxType, periodCode, formType);
                    }
                    else
                    {
                        periodModel = ComputeMonthlyOrQuarterly(taxType, periodCode, formType);
                    }
                }
                else
                {
                    periodModel = ComputeMonthlyOrQuarterly(taxType, periodCode, formType);

                }
            }
            return periodModel;
        }

        /// <summary>
        /// Yearly period: the first two digits give the year offset. Example for INCOME_TAX_RETURN,
        /// which is in TaxtypeOverlapYear, with code "2223": 2000-04-01 plus 22 years is
        /// 2022-04-01, and PeriodToDate is one year later minus a day, 2023-03-31. If the parse
        /// fails, the frequency fields are set but both dates stay unset.
        /// </summary>
        private static ReturnPeriodModel ComputeYearly(Int16 taxType, string periodCode, Nullable<Int16> formType)
        {
            int year;
            var result = int.TryParse(periodCode.Substring(0, 2), out year);
            var periodModel = new ReturnPeriodModel();
            periodModel.FilingFrequency = CodeConstants.FilingFrequencyCode.YEARLY;
            periodModel.FilingFrequencySQ = CodeConstants.FilingFrequencySQ.Yearly + CodeConstants.FilingFrequencySQ.DefaultYear;
            if (result)
            {
                periodModel.PeriodFromDate = GetCalendarStartTime(taxType).AddYears(year);
                periodModel.PeriodToDate = periodModel.PeriodFromDate.Value.AddYears(1).AddDays(-1);
            }
            return periodModel;
        }
        /// <summary>
        /// Half-yearly period: digits 0-1 are the year offset, and digits 2-3 are compared as a
        /// string with DefaultPreviousHalfYear. A match gives the first six months from the
        /// calendar start; anything else gives the second six. With an April start and year 22, the
        /// first half is 2022-04-01 to 2022-09-30 and the second is 2022-10-01 to 2023-03-31. A
        /// failed parse leaves halfYearlyFrom at 0, i.e. year 2000.
        /// </summary>
        private static ReturnPeriodModel ComputeHalfYearly(Int16 taxType, string periodCode, Nullable<Int16> formType)
        {
            var periodModel = new ReturnPeriodModel();
            int halfYearlyFrom;
            int.TryParse(periodCode.Substring(0, 2), out halfYearlyFrom);
            var year = periodCode.Substring(2, 2);

            periodModel.FilingFrequency = CodeConstants.FilingFrequencyCode.HALFYEARLY;
            if (year == CodeConstants.FilingFrequencySQ.DefaultPreviousHalfYear)
            {
                periodModel.FilingFrequencySQ = CodeConstants.FilingFrequencySQ.HalfYearly + CodeConstants.FilingFrequencySQ.DefaultPreviousHalfYear;
                periodModel.PeriodFromDate = GetCalendarStartTime(taxType).AddYears(halfYearlyFrom);
                periodModel.PeriodToDate = periodModel.PeriodFromDate.Value.AddMonths(6).AddDays(-1);
            }
            else
            {
                periodModel.FilingFrequencySQ = CodeConstants.FilingFrequencySQ.HalfYearly + CodeConstants.FilingFrequencySQ.DefaultLastHalfYear;
                periodModel.PeriodFromDate = GetCalendarStartTime(taxType).AddYears(halfYearlyFrom).AddMonths(6);
                periodModel.PeriodToDate = periodModel.PeriodFromDate.Value.AddMonths(6).AddDays(-1);
            }
            return periodModel;
        }

        /// <summary>
        /// Splits the code into year (digits 0-1), quarter (digit 2) and month within quarter
        /// (digit 3). All three must parse or an empty model is returned. CheckIsQuarterly then
        /// chooses between a quarter-long and a month-long period.
        /// </summary>
        private static ReturnPeriodModel ComputeMonthlyOrQuarterly(Int16 taxType, string periodCode, Nullable<Int16> formType)
        {
            int year;
            var resultYear = int.TryParse(periodCode.Substring(0, 2), out year);
            int quarter;
            var resultQuarter = int.TryParse(periodCode.Substring(2, 1), out quarter);
            int monthOfQuarter;
            var resultMonthOfQuarter = int.TryParse(periodCode.Substring(3, 1), out monthOfQuarter);
            var periodModel = new ReturnPeriodModel();

            if (resultYear && resultQuarter && resultMonthOfQuarter)
            {
                if (CheckIsQuarterly(periodCode))
                {
                    periodModel.FilingFrequency = CodeConstants.FilingFrequencyCode.QUARTERLY;
                    // Quarter q starts (q - 1) * 3 months after the calendar start. Example:
                    // January start, year 23, quarter 3 gives 2023-07-01 to 2023-09-30.
                    periodModel.PeriodFromDate = GetCalendarStartTime(taxType).AddYears(year).AddMonths((quarter - 1) * 3);
                    periodModel.PeriodToDate = periodModel.PeriodFromDate.Value.AddMonths(3).AddDays(-1);
                    periodModel.FilingFrequencySQ = CodeConstants.FilingFrequencySQ.Quarterly + CodeConstants.FilingFrequencySQ.DefaultVlaue + quarter.ToString();
                }
                else
                {
                    periodModel.FilingFrequency = CodeConstants.FilingFrequencyCode.MONTHLY;
                    // The month offset is (quarter - 1) * 3 + (monthOfQuarter - 1). Example: April
                    // start, year 23, quarter 2, month 3 gives offset 5, so 2023-09-01 to
                    // 2023-09-30. AddMonths(1).AddDays(-1) always lands on the last day of that
                    // month, February included.
                    periodModel.PeriodFromDate = GetCalendarStartTime(taxType).AddYears(year).AddMonths((quarter - 1) * 3 + (monthOfQuarter - 1));
                    periodModel.PeriodToDate = periodModel.PeriodFromDate.Value.AddMonths(1).AddDays(-1);
                    periodModel.FilingFrequencySQ = ComputeMonthlySQ(quarter, monthOfQuarter);
                }
            }
            return periodModel;
        }

        /// <summary>
        /// Returns only a day and month carried in year 2000; callers add the two-digit year from
        /// the period code, so the final year is 2000 plus that value. financialTypeCode matters
        /// only for IIT_ANNUAL_RETURN. With the default 0, that tax type falls through to the
        /// TaxtypeOverlapYear lookup.
        /// </summary>
        public static DateTime GetCalendarStartTime(short taxType, short financialTypeCode = 0)
        {
            /*Monthly and quarterly start date is*/
            /* 1 Jan for:  90(Formaly PAYE),70(WHT) */
            /* 1 April for: FBT(9), BF(2), WF(3), SVAT(42) */
            if (taxType == CodeConstants.TaxType.IIT_ANNUAL_RETURN && financialTypeCode != 0)
            {
                if (financialTypeCode == CodeConstants.FinancialYearType.AssessmentYear)
                {
                    return new DateTime(2000, CodeConstants.Month.April, 1);
                }
                else
                {
                    return new DateTime(2000, CodeConstants.Month.January, 1);
                }
            }
            else
            {
                // Any tax type not in TaxtypeOverlapYear, including unknown codes, gets a 1
                // January start.
                if (Array.IndexOf(TaxTypeCalendarType.TaxtypeOverlapYear, taxType) != -1)
                {
                    return new DateTime(2000, CodeConstants.Month.April, 1);
                }
                else
                {
                    return new DateTime(2000, CodeConstants.Month.January, 1);
                }
            }
        }

        /// <summary>
        /// Builds the monthly sequence code from the month number within the year. Example: quarter
        /// 4, month 3 gives (4 - 1) * 3 + 3 = 12. Values at or above TwoDigitals are appended as
        /// they are; smaller ones get DefaultVlaue inserted before the number.
        /// </summary>
        private static string ComputeMonthlySQ(int thirdDigit, int lastDigit)
        {
            var numberValue = (thirdDigit - 1) * 3 + lastDigit;
            if (numberValue >= CodeConstants.FilingFrequencySQ.TwoDigitals)
            {
                return CodeConstants.FilingFrequencySQ.Monthly + numberValue.ToString();
            }
            else
            {
                return CodeConstants.FilingFrequencySQ.Monthly + CodeConstants.FilingFrequencySQ.DefaultVlaue + numberValue.ToString();
            }
        }

        private static bool CheckIsQuarterly(string periodCode)
        {
            // The fourth character after trimming is the same digit that otherwise means month
            // within quarter; when it equals DefaultVlaue the code is quarterly. Substring throws
            // if the trimmed code has fewer than four characters.
            if (periodCode.Trim().Substring(3, 1) == CodeConstants.FilingFrequencySQ.DefaultVlaue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cap checked against counterForError in the WHT credit methods; in this file, only
        /// duplicate serial numbers increment that counter.
        /// </summary>
        static readonly int NumberOfErrorsToStop = 100;
        /// <summary>
        /// Static, so one value is shared by every caller and thread. The TIN checks compare each
        /// row's trimmed TIN column with it. While it is empty no row can match, since empty row
        /// TINs are skipped.
        /// </summary>
        static string tin = string.Empty;

        /// <summary>
        /// Tax types in TaxtypeOverlapYear get a 1 April calendar start in GetCalendarStartTime.
        /// All others get 1 January.
        /// </summary>
        public static class TaxTypeCalendarType
        {
            /* 1 apr - 31 March for taxtypes: BF(2), WF(3), FBT(9), SVAT(42) */
            public static readonly short[] TaxtypeOverlapYear = new short[] { CodeConstants.TaxType.INCOME_TAX_RETURN, CodeConstants.TaxType.INCOME_TAX, 42, CodeConstants.TaxType.VAT, CodeConstants.TaxType.FBT, CodeConstants.TaxType.IIT_ANNUAL_RETURN };
            /* 1 jan - 31 Dec for taxtypes: PAYE(90), WHT(70) */
            public static readonly short[] TaxtypeNotOverlapYear = new short[] { CodeConstants.TaxType.SALARY_PAYMENT, CodeConstants.TaxType.WITHHOLDING };
        }

        /// <summary>
        /// Checks every row for a duplicate serial number, then branches on file type. Company
        /// files check Year of Assessment, self-TIN, and duplicates of TIN plus certificate plus
        /// year; other files check self-TIN and duplicates of TIN plus certificate. errorMessage is
        /// always assigned. The method returns false when any message was collected, or early when
        /// the serial-duplicate cap is reached.
        /// </summary>
        public static bool DoSpecialValidationWHTCredit(DataTable dt, string taxperiodcode, int fileType, out ErrorMessageDetail errorMessage)
        {
            // Keys are the raw Serial No cell objects, so matching uses the cell values' own
            // Equals and GetHashCode rather than their text.
            Hashtable serialNoTable = new Hashtable();
            List<string> dupliWHTCertList = new List<string>();
            string dupliWHTCert;
            ErrorMessageDetail errMessageResult = new ErrorMessageDetail();
            int counterForError = 1;
            foreach (DataRow drow in dt.Rows)
            {
                #region Serial No
                if (serialNoTable.Contains(drow["Serial No"]))
                {
                    // A serial repeated several times is reported once, because an identical
                    // message for that serial is looked up first.
                    if (!errMessageResult.errMessage.Exists(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Serial No. provided is duplicate"))
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial No. provided is duplicate" });
                        // counterForError starts at 1, so the early exit fires on the 99th
                        // distinct duplicate serial, with errorHeader set and the remaining rows
                        // left unchecked.
                        counterForError++;
                        if (counterForError >= NumberOfErrorsToStop)
                        {
                            errMessageResult.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                            errorMessage = errMessageResult;
                            return false;
                        }
                    }
                }
                else if (!serialNoTable.Contains(drow["Serial No"]))
                {
                    serialNoTable.Add(drow["Serial No"], string.Empty);
                }
                #endregion Serial No

                if (fileType == CodeConstants.ScheduleFileType.CURRENT_YEAR_WHT_CREDIT_COMPANY || fileType == CodeConstants.ScheduleFileType.WHT_CREDIT_OUTGOING_COMPANY)
                {
                    // Convert.ToInt32 throws on a non-numeric taxperiodcode or Year of Assessment.
                    // An empty taxperiodcode gives no current year, so no year is in the future.
                    var currentAssessmentYear = string.IsNullOrEmpty(taxperiodcode) ? int.MaxValue : Convert.ToInt32(taxperiodcode);

                    #region Year Of Assessment validation
                    // A row year greater than the period code's year is flagged, e.g. 2025 against
                    // taxperiodcode "2024".
                    if (Convert.ToInt32(drow[WHTCreditConstants.ScheduleColumnName.YearOfAssessment].ToString()) > currentAssessmentYear)
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Cannot enter Year of Assessment as future period" });
                    }
                    #endregion Year Of Assessment validation

                    #region TIN Name validation
                    string TIN = drow[WHTCreditConstants.ScheduleColumnName.WithholdersTIN].ToString().Trim();
                    if (!string.IsNullOrEmpty(TIN) && TIN == FileValidationBase.tin)
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record" });
                    }
                    #endregion TIN Name validation

                    #region Duplicated WHT Cert validation
                    // The key joins the upper-cased, trimmed TIN, certificate number and year, so
                    // matching is case-insensitive. The first occurrence is kept and each later
                    // one is reported.
                    dupliWHTCert = drow[WHTCreditConstants.ScheduleColumnName.WithholdersTIN].ToString().ToUpper().Trim() + drow[WHTCreditConstants.ScheduleColumnName.WHTCertificateNo].ToString().ToUpper().Trim() + drow[WHTCreditConstants.ScheduleColumnName.YearOfAssessment].ToString().ToUpper().Trim();

                    if (dupliWHTCertList.Contains(dupliWHTCert))
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow[WHTCreditConstants.ScheduleColumnName.SerialNo].ToString(), errorMessage = "Duplicated WHT Certificate No. for same TIN and Year of Assesment." });
                    }
                    else
                    {
                        dupliWHTCertList.Add(dupliWHTCert);
                    }
                    #endregion Duplicated WHT Cert validation
                }
                else
                {
                    #region TIN Name validation
                    // Non-company files read the IIT/PIT column set. Their key omits the year, so
                    // the same certificate from the same agent is a duplicate across years.
                    string TIN = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN].ToString().Trim();
                    if (!string.IsNullOrEmpty(TIN) && TIN == FileValidationBase.tin)
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record" });
                    }
                    #endregion TIN Name validation

                    #region Duplicated WHT Cert validation
                    dupliWHTCert = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN].ToString().ToUpper().Trim() + drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WHTCertificateNo].ToString().ToUpper().Trim();
                    if (dupliWHTCertList.Contains(dupliWHTCert))
                    {
                        // The serial for this message is read through the WHTCreditConstants
                        // column name, not the IIT_PIT one.
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow[WHTCreditConstants.ScheduleColumnName.SerialNo].ToString(), errorMessage = "Duplicated WHT Certificate No. for same TIN." });
                    }
                    else
                    {
                        dupliWHTCertList.Add(dupliWHTCert);
                    }
                    #endregion Duplicated WHT Cert validation
                }
            }

            // DoSpecialValidation receives the running counter and the messages gathered so far.
            // Its return replaces errMessageResult, so pass or fail depends on the list it
            // returns.
            errMessageResult = DoSpecialValidation(fileType, dt, counterForError, errMessageResult, taxperiodcode);
            if (errMessageResult.errMessage.Count > 0)
            {
                errorMessage = errMessageResult;
                return false;
            }
            else
            {
                errorMessage = errMessageResult;
                return true;
            }
        }

        /// <summary>
        /// Follows the same steps as DoSpecialValidationWHTCredit. The differences are that the
        /// period code conversion has no empty check, and non-company files take the certificate
        /// number from another column.
        /// </summary>
        public static bool DoSpecialValidationWHTCredit_2021(DataTable dt, string taxperiodcode, int fileType, out ErrorMessageDetail errorMessage)
        {
            Hashtable serialNoTable = new Hashtable();
            List<string> dupliWHTCertList = new List<string>();
            string dupliWHTCert;
            ErrorMessageDetail errMessageResult = new ErrorMessageDetail();
            int counterForError = 1;
            foreach (DataRow drow in dt.Rows)
            {
                #region Serial No
                if (serialNoTable.Contains(drow["Serial No"]))
                {
                    if (!errMessageResult.errMessage.Exists(x => x.serialNumber == drow["Serial No"].ToString() && x.errorMessage == "Serial No. provided is duplicate"))
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Serial No. provided is duplicate" });
                        counterForError++;
                        if (counterForError >= NumberOfErrorsToStop)
                        {
                            errMessageResult.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                            errorMessage = errMessageResult;
                            return false;
                        }
                    }
                }
                else if (!serialNoTable.Contains(drow["Serial No"]))
                {
                    serialNoTable.Add(drow["Serial No"], string.Empty);
                }
                #endregion Serial No

                if (fileType == CodeConstants.ScheduleFileType.CURRENT_YEAR_WHT_CREDIT_COMPANY || fileType == CodeConstants.ScheduleFileType.WHT_CREDIT_OUTGOING_COMPANY)
                {
                    // Convert.ToInt32 throws FormatException on an empty or non-numeric string.
                    // For null it returns 0, in which case any positive Year of Assessment counts
                    // as future.
                    var currentAssessmentYear = Convert.ToInt32(taxperiodcode);
                    #region Year Of Assessment validation
                    if (Convert.ToInt32(drow[WHTCreditConstants.ScheduleColumnName.YearOfAssessment].ToString()) > currentAssessmentYear)
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Cannot enter Year of Assessment as future period" });
                    }
                    #endregion Year Of Assessment validation

                    #region TIN Name validation
                    string TIN = drow[WHTCreditConstants.ScheduleColumnName.WithholdersTIN].ToString().Trim();
                    if (!string.IsNullOrEmpty(TIN) && TIN == FileValidationBase.tin)
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record" });
                    }
                    #endregion TIN Name validation

                    #region Duplicated WHT Cert validation
                    dupliWHTCert = drow[WHTCreditConstants.ScheduleColumnName.WithholdersTIN].ToString().ToUpper().Trim() + drow[WHTCreditConstants.ScheduleColumnName.WHTCertificateNo].ToString().ToUpper().Trim() + drow[WHTCreditConstants.ScheduleColumnName.YearOfAssessment].ToString().ToUpper().Trim();

                    if (dupliWHTCertList.Contains(dupliWHTCert))
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow[WHTCreditConstants.ScheduleColumnName.SerialNo].ToString(), errorMessage = "Duplicated WHT Certificate No. for same TIN and Year of Assesment." });
                    }
                    else
                    {
                        dupliWHTCertList.Add(dupliWHTCert);
                    }
                    #endregion Duplicated WHT Cert validation
                }
                else
                {
                    #region TIN Name validation
                    string TIN = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN].ToString().Trim();
                    if (!string.IsNullOrEmpty(TIN) && TIN == FileValidationBase.tin)
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow["Serial No"].ToString(), errorMessage = "Same TIN (indicated in schedule name) cannot be included as part of schedule record" });
                    }
                    #endregion TIN Name validation

                    #region Duplicated WHT Cert validation
                    // The certificate part of the key comes from the AITWHTCertificateNo column
                    // rather than WHTCertificateNo.
                    dupliWHTCert = drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.WithholdingAgentsTIN].ToString().ToUpper().Trim() + drow[WHTCreditConstants_IIT_PIT.ScheduleColumnName.AITWHTCertificateNo].ToString().ToUpper().Trim();
                    if (dupliWHTCertList.Contains(dupliWHTCert))
                    {
                        errMessageResult.errMessage.Add(new ErrorMessage { serialNumber = drow[WHTCreditConstants.ScheduleColumnName.SerialNo].ToString(), errorMessage = "Duplicated WHT Certificate No. for same TIN." });
                    }
                    else
                    {
                        dupliWHTCertList.Add(dupliWHTCert);
                    }
                    #endregion Duplicated WHT Cert validation
                }
            }

            // As in the method above, the combined result from DoSpecialValidation decides the
            // return value and is always passed out.
            errMessageResult = DoSpecialValidation(fileType, dt, counterForError, errMessageResult, taxperiodcode);
            if (errMessageResult.errMessage.Count > 0)
            {
                errorMessage = errMessageResult;
                return false;
            }
            else
            {
                errorMessage = errMessageResult;
                return true;
            }
        }
    }
}
