// Stand-in for the maker's assessment entity library, which is not available: the schedule
// codes and the column headers of each schedule, as a schedule file's header row spells them.
using System.ComponentModel;

namespace VELREZA.Assessment.BusinessEntity.Constants
{
    public enum TaxCategoryEnum : short
    {
        Individual = 3
    }

    public static class CommonConstants
    {
        public const string CsvExtention = ".csv";
        public static readonly char[] Delimiters = new char[] { ',' };

        public static class Format
        {
            public const string DateFormat = "yyyy-M-d";
            public const string DateTimeFormat = "yyyy-M-d H:m:s";
            public const string VATScheduleDateFormat = "M/d/yyyy";
        }

        /// <summary>
        /// Codes of the schedules whose date errors are tagged with the PAYE pay sheet number
        /// (PAYE and APIT) or with the VAT schedule 05 serial number.
        /// </summary>
        public static class FileType
        {
            public const int SR_PAYE_1A_AMRCode = 22001;
            public const int SR_PAYE_2A_AMRCode = 22002;
            public const int SR_PAYE_1B_AMRCode = 22003;
            public const int SR_PAYE_2B_AMRCode = 22004;
            public const int B_PAYECreditAvial_AMRCode = 22007;
            public const int B_PAYECreditAvialAmendment_AMRCode = 22008;
            public const int B_NBTClaimDateWiseSales_AMRCode = 22061;
            public const int SR_NBT_1B_AMRCode = 22062;
        }

        /// <summary>
        /// Each schedule's code, with the pattern its file name must match once {0} is the TIN
        /// and {1} the period code.
        /// </summary>
        public enum ValidatedFileFormat : short
        {
            [Description(@"^{0}_WHT_SCHEDULE01_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHTSchedule01 = 22011,
            [Description(@"^{0}_WHT_SCHEDULE02_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHTSchedule02 = 22012,
            [Description(@"^{0}_WHT_SCHEDULE03_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHTSchedule03 = 22013,
            [Description(@"^{0}_WHT_SCHEDULE04_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHTSchedule04 = 22014,
            [Description(@"^{0}_WHT_SCHEDULE01_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHTSchedule01Amendment = 22015,
            [Description(@"^{0}_WHT_SCHEDULE02_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHTSchedule02Amendment = 22016,
            [Description(@"^{0}_WHT_SCHEDULE03_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHTSchedule03Amendment = 22017,
            [Description(@"^{0}_WHT_SCHEDULE04_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHTSchedule04Amendment = 22018,
            [Description(@"^{0}_WHT_SCHEDULE01_{1}_\d{{8}}_ORIGINAL_V2\.CSV$")] NewWHTSchedule01 = 22094,
            [Description(@"^{0}_WHT_SCHEDULE02A_{1}_\d{{8}}_ORIGINAL_V2\.CSV$")] NewWHTSchedule02A = 22095,
            [Description(@"^{0}_WHT_SCHEDULE02B_{1}_\d{{8}}_ORIGINAL_V2\.CSV$")] NewWHTSchedule02B = 22096,
            [Description(@"^{0}_WHT_SCHEDULE03_{1}_\d{{8}}_ORIGINAL_V2\.CSV$")] NewWHTSchedule03 = 22097,
            [Description(@"^{0}_WHT_SCHEDULE01_{1}_\d{{8}}_AMENDMENT_V2\.CSV$")] NewWHTSchedule01Amendment = 22098,
            [Description(@"^{0}_WHT_SCHEDULE02A_{1}_\d{{8}}_AMENDMENT_V2\.CSV$")] NewWHTSchedule02AAmendment = 22099,
            [Description(@"^{0}_WHT_SCHEDULE02B_{1}_\d{{8}}_AMENDMENT_V2\.CSV$")] NewWHTSchedule02BAmendment = 22100,
            [Description(@"^{0}_WHT_SCHEDULE03_{1}_\d{{8}}_AMENDMENT_V2\.CSV$")] NewWHTSchedule03Amendment = 22101,
            [Description(@"^{0}_WHT_SCHEDULE01_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHT2Schedule01 = 22166,
            [Description(@"^{0}_WHT_SCHEDULE02A_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHT2Schedule02A = 22167,
            [Description(@"^{0}_WHT_SCHEDULE02B_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHT2Schedule02B = 22168,
            [Description(@"^{0}_WHT_SCHEDULE01_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHT2Schedule01Amendment = 22169,
            [Description(@"^{0}_WHT_SCHEDULE02A_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHT2Schedule02AAmendment = 22170,
            [Description(@"^{0}_WHT_SCHEDULE02B_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHT2Schedule02BAmendment = 22171,
            [Description(@"^{0}_WHT_SCHEDULE04_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] WHT2Schedule04 = 22173,
            [Description(@"^{0}_WHT_SCHEDULE04_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] WHT2Schedule04Amendment = 22174,
            [Description(@"^{0}_PAYE_SCHEDULE01_{1}_\d{{8}}_ORIGINAL_V(1|2)\.CSV$")] PAYESchedule01 = 22001,
            [Description(@"^{0}_PAYE_SCHEDULE02_{1}_\d{{8}}_ORIGINAL_V(1|2)\.CSV$")] PAYESchedule02 = 22002,
            [Description(@"^{0}_PAYE_SCHEDULE01_{1}_\d{{8}}_AMENDMENT_V(1|2)\.CSV$")] PAYESchedule01Amendment = 22003,
            [Description(@"^{0}_PAYE_SCHEDULE02_{1}_\d{{8}}_AMENDMENT_V(1|2)\.CSV$")] PAYESchedule02Amendment = 22004,
            [Description(@"^{0}_APIT_SCHEDULE01_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] APITSchedule01 = 22005,
            [Description(@"^{0}_APIT_SCHEDULE02_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] APITSchedule02 = 22006,
            [Description(@"^{0}_APIT_SCHEDULE03_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] APITSchedule03 = 22007,
            [Description(@"^{0}_APIT_SCHEDULE03_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] APITSchedule03Amendment = 22008,
            [Description(@"^{0}_APIT_SCHEDULE01_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] APITSchedule01Amendment = 22009,
            [Description(@"^{0}_APIT_SCHEDULE02_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] APITSchedule02Amendment = 22010,
            [Description(@"^{0}_{1}_VAT_SCHEDULE01 V1 7\.XLSM$")] VATSchedule01 = 22031,
            [Description(@"^{0}_{1}_VAT_SCHEDULE02 V1 7\.XLSM$")] VATSchedule02 = 22032,
            [Description(@"^{0}_{1}_VAT_SCHEDULE03 V1 7\.XLSM$")] VATSchedule03 = 22033,
            [Description(@"^{0}_{1}_VAT_SCHEDULE04 V1 7\.XLSM$")] VATSchedule04 = 22034,
            [Description(@"^{0}_{1}_VAT_SCHEDULE05 V1\.7\.XLSM$")] VATSchedule05 = 22061,
            [Description(@"^{0}_{1}_VAT_SCHEDULE06 V1 8\.XLSM$")] VATSchedule06 = 22141,
            [Description(@"^{0}_{1}_VAT_SCHEDULE07 V1 8\.XLSM$")] VATSchedule07 = 22142,
            [Description(@"^{0}_{1}_VAT_SCHEDULE01_AMENDMENT V1 7\.XLSM$")] VATSchedule01Amendment = 22035,
            [Description(@"^{0}_{1}_VAT_SCHEDULE02_AMENDMENT V1 7\.XLSM$")] VATSchedule02Amendment = 22036,
            [Description(@"^{0}_{1}_VAT_SCHEDULE03_AMENDMENT V1 7\.XLSM$")] VATSchedule03Amendment = 22037,
            [Description(@"^{0}_{1}_VAT_SCHEDULE04_AMENDMENT V1 7\.XLSM$")] VATSchedule04Amendment = 22038,
            [Description(@"^{0}_{1}_VAT_SCHEDULE05_AMENDMENT V1\.7\.XLSM$")] VATSchedule05Amendment = 22062,
            [Description(@"^{0}_{1}_VAT_SCHEDULE06_AMENDMENT V1 8\.XLSM$")] VATSchedule06Amendment = 22143,
            [Description(@"^{0}_{1}_VAT_SCHEDULE07_AMENDMENT V1 8\.XLSM$")] VATSchedule07Amendment = 22144,
            [Description(@"^{0}_PIT_WHTSCHEDULE_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] PITWHTCredit = 22077,
            [Description(@"^{0}_PIT_WHTSCHEDULE_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] PITWHTCreditAmendment = 22026,
            [Description(@"^{0}_IIT_WHTSCHEDULE_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] IITWHTCredit = 22083,
            [Description(@"^{0}_IIT_WHTSCHEDULE_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] IITWHTCreditAmendment = 22027,
            [Description(@"^{0}_CIT_WHTSCHEDULE_{1}_\d{{8}}_ORIGINAL_V1\.CSV$")] CITWHTCredit = 22135,
            [Description(@"^{0}_CIT_WHTSCHEDULE_{1}_\d{{8}}_AMENDMENT_V1\.CSV$")] CITWHTCreditAmendment = 22028
        }
    }

    /// <summary>
    /// The schedule codes that pick a validator.
    /// </summary>
    public static class FileTypes
    {
        public static class VATScheduleFileTypes
        {
            public const int ScheduleOnePayment = 22031;
            public const int ScheduleOneAmendment = 22035;
            public const int ScheduleTwoPayment = 22032;
            public const int ScheduleTwoAmendment = 22036;
            public const int ScheduleThreePayment = 22033;
            public const int ScheduleThreeAmendment = 22037;
            public const int ScheduleFourPayment = 22034;
            public const int ScheduleFourAmendment = 22038;
            public const int ScheduleFivePayment = 22061;
            public const int ScheduleFiveAmendment = 22062;
            public const int ScheduleSixPayment = 22141;
            public const int ScheduleSixAmendment = 22143;
            public const int ScheduleSevenPayment = 22142;
            public const int ScheduleSevenAmendment = 22144;
        }

        public static class WHTScheduleFileTypes
        {
            public const int ScheduleOnePayment = 22011;
            public const int ScheduleTwoPayment = 22012;
            public const int ScheduleThreePayment = 22013;
            public const int ScheduleFourPayment = 22014;
            public const int ScheduleOneAmendment = 22015;
            public const int ScheduleTwoAmendment = 22016;
            public const int ScheduleThreeAmendment = 22017;
            public const int ScheduleFourAmendment = 22018;
        }

        public static class PAYEScheduleFileTypes
        {
            public const int ScheduleOnePayment = 22001;
            public const int ScheduleTwoPayment = 22002;
            public const int ScheduleOneAmendment = 22003;
            public const int ScheduleTwoAmendment = 22004;
            public const int ScheduleThreePayment = 22007;
            public const int ScheduleThreeAmendment = 22008;
        }

        public static class SVATScheduleFileTypes
        {
            public const int ScheduleOne = 20401;
            public const int ScheduleTwo = 20301;
            public const int ScheduleThree = 20501;
            public const int ScheduleFour = 20101;
            public const int ScheduleFive = 20201;
        }

        public static class WHTNewScheduleFileTypes
        {
            public const int ScheduleOnePayment = 22094;
            public const int ScheduleTwoAPayment = 22095;
            public const int ScheduleTwoBPayment = 22096;
            public const int ScheduleThreePayment = 22097;
            public const int ScheduleOneAmendement = 22098;
            public const int ScheduleTwoAAmendment = 22099;
            public const int ScheduleTwoBAmendment = 22100;
            public const int ScheduleThreeAmendment = 22101;
        }

        public static class WithHoldingTaxCreditFileTypes
        {
            public const int ScheduleOnePayment = 22077;
            public const int ScheduleOneAmendment = 22026;
            public const int ScheduleTwoPayment = 22083;
            public const int ScheduleTwoAmendment = 22027;
            public const int ScheduleFourPayment = 22135;
            public const int ScheduleFourAmendment = 22028;
        }

        public static class WHT2ScheduleFileTypes
        {
            public const int ScheduleOnePayment = 22166;
            public const int ScheduleTwoAPayment = 22167;
            public const int ScheduleTwoBPayment = 22168;
            public const int ScheduleOneAmendment = 22169;
            public const int ScheduleTwoAAmendment = 22170;
            public const int ScheduleTwoBAmendment = 22171;
            public const int ScheduleFourPayment = 22173;
            public const int ScheduleFourAmendment = 22174;
        }
    }

    public static class PAYEConstants
    {
        public const int SheetNumberLength = 10;
        public const int EmployeeNameLength = 100;
        public const int DesignationLength = 100;
        public const int EmployeeNICLength = 12;
        public const int EmployeePPLength = 20;
        public const int TinLength = 9;
        public const int CashPaymentLength = 15;
        public const int NonCashBenefitsLength = 15;
        public const int TotalPaymentsLength = 15;
        public const int AllCashPaymentsLength = 15;
        public const int AllNonCashBenefitsLength = 15;
        public const int RetainedTaxRemmittedLength = 15;
        public const int DirectionSerialNumberLength = 20;

        public static class DataType
        {
            public const string StringType = "System.String";
            public const string DecimalType = "System.Decimal";
        }

        public static class Schedule01ColumnName
        {
            public const string SheetNumberColName = "Serial No. of Pay Sheet";
            public const string EmployeeNameColName = "Name of Employee";
            public const string DesignationColName = "Designation";
            public const string EmployeeNICColName = "NIC No.";
            public const string EmployeePPColName = "Passport No.";
            public const string TINColName = "TIN";
            public const string IncomeTaxFileNumberColName = "Income Tax File No.";
            public const string EmploymentFromDateColName = "Employment From Date";
            public const string EmploymentEndDateColName = "Employment To Date";
            public const string CashPaymentColName = "Cash Payment";
            public const string NonCashBenefitsColName = "Non-cash Benefits";
            public const string TotalRemunerationColName = "Total Remuneration";
            public const string TotalTaxExemptIncomeColName = "Total Tax Exempt Income";
            public const string TotalTaxExemptIncomeExcludedIncomeColName = "Total Tax Exempt / Excluded Income";
            public const string TaxDeductedUnder114ColName = "Tax Deducted under Section 114";
            public const string TaxDeductedUnder117ColName = "Tax Deducted under Section 117";
            public const string TaxDeductedUnderPrimaryEmpColName = "Tax Deducted under Primary Employment";
            public const string TaxDeductedUnderSecondaryEmpColName = "Tax Deducted under Secondary Employment";
            public const string TotalTaxDeductedColName = "Total Tax Deducted";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule02ColumnName
        {
            public const string SheetNumberColName = "Serial No. of Pay Sheet";
            public const string EmployeeNameColName = "Name of Employee";
            public const string EmployeeNICColName = "NIC No.";
            public const string EmployeePPColName = "Passport No.";
            public const string EmployeeTin = "TIN";
            public const string EmploymentFromDateColName = "Employment From Date";
            public const string EmploymentEndDateColName = "Employment To Date";
            public const string TotalPaymentsColName = "Total Once and for all Payment";
            public const string AllCashPaymentsColName = "Once and for all Cash Payment";
            public const string AllNonCashBenefitsColName = "Once and for all Non-cash Benefits";
            public const string DirectionSerialNumberColName = "Direction No.";
            public const string DirectionDateColName = "Date of Direction";
            public const string TaxDeductedColName = "Tax Deducted";
            public const string TaxRetainedColName = "Tax Retained";
            public const string RetainedTaxRemmittedColName = "Retained Tax Remitted";
            public const string RemittanceDateColName = "Date of Remittance";
            public const string PaymentDateColName = "Date of Payment";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule03ColumnName
        {
            public const string SheetNumberColName = "Serial No. of Pay Sheet";
            public const string EmployeeNameColName = "Name of Employee";
            public const string EmployeeAddressColName = "Address of Employee";
            public const string DesignationColName = "Designation";
            public const string EmployeeNICColName = "NIC No.";
            public const string EmployeePPColName = "Passport No.";
            public const string TINColName = "TIN";
            public const string PrimaryEmpSecondaryEmpColName = "Primary / Secondary Employment";
            public const string EmploymentFromDateColName = "Employment From Date";
            public const string EmploymentEndDateColName = "Employment To Date";
            public const string CashPaymentColName = "Cash Payment";
            public const string NonCashBenefitsColName = "Non-cash Benefits";
            public const string TotalRemunerationColName = "Total Remuneration";
            public const string TaxExemptIncomeExcludedIncomeColName = "Total Tax Exempt / Excluded Income";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }
    }

    public static class WHTConstants
    {
        public static class Schedule01ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofGovSecurities = "Type of Gov. Securities";
            public const string NameofFinancialInstitutions = "Name of Financial Institution";
            public const string WHTAmount = "WHT Amount (Rs.)";
            public const string DeductedDate = "Deducted Date (YYYY-MM-DD)";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule02ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofDepositSecurity = "Type of Deposit/Security";
            public const string Name = "Name";
            public const string Address = "Address";
            public const string TIN = "TIN";
            public const string BranchCode = "Branch Code";
            public const string AccountNoDebtSecurityNo = "Account No./ Debt Security No.";
            public const string AmountofDepositValue = "Amount of Deposit/ Value (Rs.)";
            public const string DateofCommencementofDepositDebtSecurity = "Date of Commencement of Deposit/ Debt Security (YYYY-MM-DD)";
            public const string DateofMaturity = "Date of Maturity (YYYY-MM-DD)";
            public const string InterestRate = "Interest Rate (%)";
            public const string Interestpaidpayable = "Interest paid/ payable (Rs.)";
            public const string RateofWHT = "Rate of WHT (%)";
            public const string WHT = "WHT (Rs.)";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule03ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeDescriptionSection = "Type/ Description/ Section";
            public const string Name = "Name";
            public const string Address = "Address";
            public const string NICNoTINNoPasNo = "NIC No./ TIN/ Passport No.";
            public const string DateofpaymentEventAuction = "Date of payment/ event/ auction (YYYY-MM-DD)";
            public const string Value = "Value (Rs.)";
            public const string RateofWHT = "Rate of WHT (%)";
            public const string WHT = "WHT (Rs.)";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule04ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofDepositDebtSecurity = "Type of Deposit/ Debt Security";
            public const string Name = "Name";
            public const string Address = "Address";
            public const string AccountNoDebtSecurityNo = "Account No./ Debt Security No.";
            public const string Interestpaidpayable = "Interest paid/ payable (Rs.)";
            public const string Reason = "Reason";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule04Reason
        {
            public const string Section7A = "Section 7A";
            public const string Section9 = "Section 9";
            public const string Section13 = "Section 13";
            public const string Section139 = "Section 139";
        }

        public static class NewSchedule01ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string InvestmentType = "Investment Type";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeAddress = "Withholdee Address";
            public const string WithholdeeTIN = "Withholdee TIN";
            public const string AccountNoCertificateNo = "Account No./ Certificate No.";
            public const string ValueofInvestment = "Value of Investment (Rs.)";
            public const string ValueofInterestDiscountPaid = "Value of Interest/ Discount Paid (Rs.)";
            public const string RateofWHT = "Rate of WHT (%)";
            public const string WHTDeducted = "WHT Deducted (Rs.)";
            public const string WHTCertificateNo = "WHT Certificate No.";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule02AColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofPayment = "Type of Payment";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeAddress = "Withholdee Address";
            public const string WithholdeeTINNIC = "Withholdee TIN/ NIC";
            public const string NoofPaymentsWithinMonth = "No. of Payments within the Month";
            public const string TotalAmt = "Total Amount Paid (Rs.)";
            public const string RateofWHT = "Rate of WHT (%)";
            public const string WHTDeducted = "WHT Deducted (Rs.)";
            public const string WHTCertificateNo = "WHT Certificate No.";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class Schedule02BColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofPayment = "Type of Payment";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeCountry = "Withholdee Country";
            public const string WithholdeeTIN = "Withholdee TIN";
            public const string NoofPaymentsWithinMonth = "No. of Payments within the Month";
            public const string TotalAmtPaid = "Total Amount Paid (Rs.)";
            public const string RateofWHT = "Rate of WHT (%)";
            public const string WHTDeducted = "WHT Deducted (Rs.)";
            public const string WHTCertificateNoRemittanceClearanceNo = "WHT Certificate No. / Remittance Clearance No.";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class NewSchedule03ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofShareholder = "Type of Shareholder";
            public const string DateofDistribution = "Date of Distribution (YYYY-MM-DD)";
            public const string GrossDividendDistributed = "Gross Dividend Distributed (Rs.)";
            public const string ExemptDividend = "Exempt Dividend (Rs.)";
            public const string ExcludedAmt = "Excluded Amount (Rs.)";
            public const string LiableAmount = "Liable Amount (Rs.)";
            public const string RateofWHT = "Rate of WHT (%)";
            public const string WHTDeducted = "WHT Deducted (Rs.)";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class WHT2Schedule01ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeofTax = "Type of Tax";
            public const string Monthofpayment = "Month of Payment";
            public const string InvestmentType = "Investment Type";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeAddress = "Withholdee Address";
            public const string WithholdeeTINNIC = "Withholdee TIN/ NIC";
            public const string AccountNoCertificateNo = "Account No./ Certificate No.";
            public const string ValueofInvestment = "Value of Investment (Rs.)";
            public const string ValueofInterestDiscountPaid = "Value of Interest/ Discount Paid (Rs.)";
            public const string RateofWHT = "Rate of WHT/ AIT (%)";
            public const string AmountofWHTDeducted = "Amount of WHT/ AIT Deducted (Rs.)";
            public const string WHTCertificateNo = "WHT Certificate No.";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }

        public static class WHT2Schedule02AColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeOfTax = "Type of Tax";
            public const string MonthOfPayment = "Month of Payment";
            public const string TypeOfPayment = "Type of Payment";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeAddress = "Withholdee Address";
            public const string WithholdeeTINNIC = "Withholdee TIN/ NIC";
            public const string TotalAmtPaid = "Total Amount Paid (Rs.)";
            public const string RateOfWHT = "Rate of WHT/ AIT (%)";
            public const string AmountofWHTDeducted = "Amount of WHT/ AIT Deducted (Rs.)";
            public const string WHTCertificateNo = "WHT Certificate No.";
            public const string AmendmentIndicator = "Amendment Indicator";
        }

        public static class WHT2Schedule02BColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeOfTax = "Type of Tax";
            public const string MonthOfPayment = "Month of Payment";
            public const string TypeOfPayment = "Type of Payment";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeCountry = "Withholdee Country";
            public const string WithholdeeTINNIC = "Withholdee TIN/ NIC";
            public const string TotalAmtPaid = "Total Amount Paid (Rs.)";
            public const string RateOfWHT = "Rate of WHT/ AIT (%)";
            public const string AmountOfWHTDeducted = "Amount of WHT/ AIT Deducted (Rs.)";
            public const string WHTCertificateNo = "WHT Certificate No. / Remittance Clearance No.";
            public const string AmendmentIndicator = "Amendment Indicator";
        }

        public static class WHT2Schedule04ColumnName
        {
            public const string SerialNo = "Serial No";
            public const string InvestmentType = "Investment Type";
            public const string WithholdeeName = "Withholdee Name";
            public const string WithholdeeAddress = "Withholdee Address";
            public const string WithholdeeTINNIC = "Withholdee TIN/ NIC";
            public const string AccountNoCertificateNo = "Account No./ Certificate No.";
            public const string ValueofInvestment = "Value of Investment (Rs.)";
            public const string ValueofInterestDiscountPaid = "Value of Interest/ Discount Paid (Rs.)";
            public const string RateofWHTAIT = "Rate of WHT/ AIT (%)";
            public const string AmountofWHTAITNotDeducted = "Amount of WHT/ AIT Not Deducted (Rs.)";
            public const string ReasonNotDeductingWHT = "Reason for Not Deducting WHT/ AIT";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }
    }

    /// <summary>
    /// Columns of the CIT WHT credit schedule.
    /// </summary>
    public static class WHTCreditConstants
    {
        public static class ScheduleColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeOfPayment = "Type of Payment";
            public const string WithholdersTIN = "Withholder's TIN";
            public const string NameOfWithholder = "Name of Withholder";
            public const string YearOfAssessment = "Year of Assessment";
            public const string GrossAmountReceivedWithoutVAT = "Gross Amount Received without VAT (Rs.)";
            public const string RateOfWHT = "Rate of WHT (%)";
            public const string WHTDeductedA = "WHT Deducted (Rs.) (A)";
            public const string ClaimedDuringThePeriodB = "Claimed during the Period (Rs.) (B)";
            public const string CFValue = "C/F Value (Rs.) (A-B)";
            public const string WHTCertificateNo = "WHT Certificate No.";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }
    }

    /// <summary>
    /// Columns of the IIT and PIT WHT credit schedule.
    /// </summary>
    public static class WHTCreditConstants_IIT_PIT
    {
        public static class ScheduleColumnName
        {
            public const string SerialNo = "Serial No";
            public const string TypeOfPayment = "Type of Payment";
            public const string WithholdingAgentsTIN = "Withholding Agent's TIN";
            public const string YearOfAssessment = "Year of Assessment";
            public const string AmountReceivedRs = "Amount Received (Rs.)";
            public const string RateOfWHT = "Rate of WHT (%)";
            public const string WHTDeductedByWithholdingAgentRsA = "WHT Deducted by Withholding Agent (Rs.) (A)";
            public const string ClaimedDuringThePeriodB = "Claimed during the Period (Rs.) (B)";
            public const string CFValue = "C/F Value (Rs.) (A-B)";
            public const string WHTCertificateNo = "WHT Certificate No.";
            public const string AITWHTPaidbyWithholdingAgent = "AIT/ WHT Paid by Withholding Agent (Rs.)";
            public const string AITWHTCertificateNo = "AIT/ WHT Certificate No.";
            public const string AmendmentIndicatorColName = "Amendment Indicator";
        }
    }
}
