// Stand-in for the maker's form return library, which is not available: the tax period models
// and the codes that the period computation reads.
using System;

namespace VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance
{
    public class ReturnPeriodModel
    {
        public DateTime? PeriodFromDate { get; set; }
        public DateTime? PeriodToDate { get; set; }
        public string PeriodBeginDate { get; set; }
        public string PeriodEndDate { get; set; }
        public short FilingFrequency { get; set; }
        public string FilingFrequencySQ { get; set; }
    }

    public class ReturnPeriodCodeModel
    {
        public bool IsValid { get; set; }
        public ReturnPeriodModel ReturnPeriodModel { get; set; }
    }
}

namespace VELREZA.FormReturn.BusinessEntity.Constants
{
    public static class CodeConstants
    {
        public static class FormTypeCode
        {
            public const short PAYEDeclarationForm = 1;
            public const short NBTReturnForm = 2;
            public const short VATFormNo20 = 3;
            public const short WHTDeclarationForm = 4;
            public const short FormC201 = 5;
            public const short FormCDiv = 6;
            public const short FormCRem = 7;
        }

        public static class TaxType
        {
            public const short INCOME_TAX_RETURN = 3;
            public const short FBT = 9;
            public const short IIT_ANNUAL_RETURN = 10;
            public const short VAT = 20;
            public const short SVAT = 21;
            public const short INCOME_TAX = 42;
            public const short WITHHOLDING = 70;
            public const short SALARY_PAYMENT = 90;
        }

        public static class FilingFrequencyCode
        {
            public const short YEARLY = 1;
            public const short HALFYEARLY = 2;
            public const short QUARTERLY = 3;
            public const short MONTHLY = 4;
        }

        /// <summary>
        /// A period code is YYQM: the year, the quarter and the month in that quarter, with
        /// DefaultVlaue as the month for a whole quarter.
        /// </summary>
        public static class FilingFrequencySQ
        {
            public const string Yearly = "Y";
            public const string HalfYearly = "H";
            public const string Quarterly = "Q";
            public const string Monthly = "M";
            public const string DefaultYear = "00";
            public const string DefaultVlaue = "0";
            public const string DefaultPreviousHalfYear = "01";
            public const string DefaultLastHalfYear = "02";
            public const int TwoDigitals = 10;
        }

        public static class FinancialYearType
        {
            public const short AssessmentYear = 1;
        }

        public static class Month
        {
            public const int January = 1;
            public const int April = 4;
        }

        public static class ScheduleFileType
        {
            public const int CURRENT_YEAR_WHT_CREDIT_COMPANY = 22135;
            public const int WHT_CREDIT_OUTGOING_COMPANY = 22028;
        }
    }

    public static class RegularExpressionConstants
    {
        public static class PeriodCodeFrequency
        {
            public const string Monthly = "^[0-9]{2}[1-4][1-3]$";
            public const string Quarterly = "^[0-9]{2}[1-4]0$";
            public const string IntactPeriodCode = "^[0-9]{4}$";
        }
    }
}
