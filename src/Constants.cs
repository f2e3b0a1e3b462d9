/*
 * Holds the fixed reference data used to check tax schedule files. It covers the allowed
 * code-table values for WHT fields, the expected header text for SVAT and VAT schedules, and the
 * expected column count for each schedule and its amended form. It also holds VAT rates with date
 * strings, schedule type codes and template file names. Nothing here runs logic: every member is a
 * static field or constant read by name, so there is no call order to follow. The only shared
 * state is the lists, which every reader sees as the same objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    /// <summary>
    /// The nested static classes serve only as named groups and cannot be instantiated, so callers
    /// reach values as Constants.Group.Member. Fields declared static readonly are read at run
    /// time, while const fields are copied into each calling assembly when it is compiled.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Every string in this group is lowercase, unlike the uppercase WHT2 and WHT credit tables
        /// further down. List&lt;string&gt;.Contains compares strings with case sensitivity, so
        /// input such as "Treasury Bond" matches an entry here only after it has been lowercased.
        /// </summary>
        public static class WHT_Schedule_CodeTable_Values
        {
            /// <summary>
            /// readonly fixes only the reference. Any code that adds to or removes from one of
            /// these lists changes it for every reader in the process.
            /// </summary>
            public static readonly List<string> GOV_SCRTY_TYP = new List<string>() { "treasury bond", "others", "rupee account", "standing deposit", "treasury bill" };
            public static readonly List<string> DEPO_SCRTY_TYP = new List<string>() { "commercial papers", "debentures", "fixed deposit", "other deposits", "other securities", "promissory notes", "savings" };
            /// <summary>
            /// Entries are plain text labels, and order carries no meaning for Contains. Callers
            /// that use IndexOf would see different results if entries were inserted or reordered.
            /// </summary>
            public static readonly List<string> SECT_TYP = new List<string>() { "sec 157 betting & gambling", "sec 157 lottery prize", "sec 157 other", "sec 157 rewards", "sec 157 share of fine", "sec 161a auction", "sec 160 annuity", "sec 160 management fee", "sec 160 other", "sec 160 royalty", "sec 36 interest", "sec 37 interest", "sec 38 interest", "sec 39 royalty", "sec 95 interest", "sec 95 other", "sec 95 royalty" };
            public static readonly List<string> DEB_SCRTY_TYP = new List<string>() { "debt securities", "deposits", "other", "rewards/ fines/ lottery etc." };
            /// <summary>
            /// This is a separate lowercase list from
            /// WHT2_Schedule_CodeTable_Values.Investment_Type, which has different entries and is
            /// uppercase. A value accepted by one list is not necessarily accepted by the other.
            /// </summary>
            public static readonly List<string> Investment_Type = new List<string>() { "fixed deposit", "savings", "debentures", "commercial papers/promissory notes", "foreign currency accounts", "treasury bonds/bills/securities", "investment in funds", "business loan", "repo", "others" };
            public static readonly List<string> Type_of_Payment = new List<string>() { "charge", "natural resource payment", "rent", "royalty", "premium", "winnings from lottery/reware/betting or gambling", "partnership income", "gem auction", "teaching or lecturing", "examining or invigilating or supervising commission", "endorsement fee", "service of supply of any article", "independent service providing", "contraction service", "security service", "janitorial service", "consultation work", "organising of event service", "catering service", "designing and dress making service", "tour guidance service", "entertainment service", "agency functions", "management service", "vocational service", "service fee or insurance premium payment to nonresident person", "land or sea or air transport or telecommunication service payment to nonresident", "the payment on any service rendered on the basis of automated service", "others" };
            /// <summary>
            /// These entries are uppercase and kept in ordinal alphabetical order, for example
            /// "CONSTRUCTION" before "CONSULTATION" and "SERVICE FEE" before "SERVICE OF SUPPLY OF
            /// ANY ARTICLE". A lookup against this list needs uppercased input.
            /// </summary>
            public static readonly List<string> Type_of_Payment_WHTCredit = new List<string>() { "ADVANCE PAYMENT", "AGENCY FUNCTIONS", "CATERING SERVICE", "CHARGE", "COMMISSION", "CONSTRUCTION", "CONSULTATION WORK", "CONTRACTION SERVICE", "DESIGNING AND DRESS MAKING SERVICE", "ENDORSEMENT FEE", "ENTERTAINMENT SERVICE", "EXAMINING OR INVIGILATING OR SUPERVISING COMMISSION", "GEM AUCTION", "INDEPENDENT SERVICE PROVIDING", "INTEREST", "JANITORIAL SERVICE", "LAND, SEA OR AIR TRANSPORT OR TELECOMMUNICATION SERVICE PAYMENT TO NON RESIDENT",  "MANAGEMENT SERVICE", "NATURAL RESOURCE PAYMENT", "ORGANISING OF EVENT SERVICE", "OTHERS", "PARTNERSHIP INCOME", "PREMIUM", "RENT", "ROYALTY", "SECURITY SERVICE", "SERVICE FEE OR INSURANCE PREMIUM PAYMENT TO NON RESIDENT PERSON", "SERVICE OF SUPPLY OF ANY ARTICLE", "TEACHING OR LECTURING", "THE PAYMENT ON ANY SERVICE RENDERED ON THE BASIS OF AUTOMATED SERVICE", "TOUR GUIDANCE SERVICE", "VOCATIONAL SERVICE", "WINNINGS FROM LOTTERY/REWARD/BETTING OR GAMBLING" };
            /// <summary>
            /// The rates are held as int, so only whole numbers can match. A rate read as 5 is
            /// found here, while 5.5 has no entry and cannot be stored in this list at all.
            /// </summary>
            public static readonly List<int> Rate_Of_WHT = new List<int>() { 2, 5, 8, 10, 14 };
            public static readonly List<string> Type_of_Shareholder = new List<string>() { "company", "individual", "others" };
        }
        /// <summary>
        /// Header texts for the SVAT 05A layout. Several of them, such as "Serial No." and
        /// "Suspended VAT Amount", are shared with the other SVAT groups, while the debit note
        /// columns appear only here.
        /// </summary>
        public static class SVAT_05AColumnName
        {
            /// <summary>
            /// The value is the "Serial No." header, whatever the field name suggests. The same
            /// text appears under SheetNumberColName in every SVAT group.
            /// </summary>
            public static readonly string SheetNumberColName = "Serial No.";
            public static readonly string RIP_TIN_NoColName = "RIP TIN No.";
            public static readonly string RIP_SVAT_NoColName = "RIP SVAT No.";
            public static readonly string Invoice_DateColName = "Invoice Date";
            public static readonly string Invoice_NoColName = "Invoice No.";
            public static readonly string Normal_NFEColName = "Normal/NFE";
            public static readonly string RelevantCreditVoucherNoColName = "Relevant Credit Voucher No.";
            public static readonly string DateofDebitNoteColName = "Date of Debit Note";
            public static readonly string DebitNoteNoColName = "Debit Note No.";
            public static readonly string CreditVoucherNoColName = "Credit Voucher No.";
            public static readonly string ValueofSVATDebitNoteColName = "Value of SVAT Debit Note";
            public static readonly string SuspendedVATAmountColName = "Suspended VAT Amount";
        }

        /// <summary>
        /// This is the smallest SVAT group, with nine header texts. It has one invoice number
        /// column named "Suspended Tax Invoice No.", where 05A and 05B use "Invoice No.".
        /// </summary>
        public static class SVAT_05ColumnName
        {
            public static readonly string SheetNumberColName = "Serial No.";
            public static readonly string RIP_TIN_NoColName = "RIP TIN No.";
            public static readonly string RIP_SVAT_NoColName = "RIP SVAT No.";
            public static readonly string CreditVoucherNoColName = "Credit Voucher No.";
            public static readonly string NormalNFEColName = "Normal/NFE";
            public static readonly string InvoiceDateColName = "Invoice Date";
            public static readonly string SuspendedTaxInvoiceNoColName = "Suspended Tax Invoice No.";
            public static readonly string ValueofSupplyColName = "Value of Supply";
            public static readonly string SuspendedVATAmountColName = "Suspended VAT Amount";
        }

        /// <summary>
        /// This mirrors the 05A group, with credit note columns where 05A has debit note columns.
        /// "Date of Credit Note" is the header text even though the field name is spelled
        /// differently.
        /// </summary>
        public static class SVAT_05bColumnName
        {
            public static readonly string SheetNumberColName = "Serial No.";
            public static readonly string RIP_TIN_NoColName = "RIP TIN No.";
            public static readonly string RIP_SVAT_NoColName = "RIP SVAT No.";
            public static readonly string InvoiceDateColName = "Invoice Date";
            public static readonly string Invoice_NoColName = "Invoice No.";
            public static readonly string NormalNFEColName = "Normal/NFE";
            public static readonly string RelevantCreditVoucherNoColName = "Relevant Credit Voucher No.";
            public static readonly string DateofCredittNoteColName = "Date of Credit Note";
            public static readonly string CreditNoteNoColName = "Credit Note No.";
            public static readonly string CreditVoucherNoColName = "Credit Voucher No.";
            public static readonly string ValueofSVATCreditNoteColName = "Value of SVAT Credit Note";
            public static readonly string SuspendedVATAmountColName = "Suspended VAT Amount";
        }

        /// <summary>
        /// This group uses "RIS" numbers and writes "Normal_NFE" with an underscore, while the 05,
        /// 05A and 05B groups use "RIP" numbers and "Normal/NFE" with a slash. An exact header
        /// comparison has to use the text of the matching group.
        /// </summary>
        public static class SVAT_06ColumnName
        {
            public static readonly string SheetNumberColName = "Serial No.";
            public static readonly string RIS_TIN_NoColName = "RIS TIN No.";
            public static readonly string RIS_SVAT_NoColName = "RIS SVAT No.";
            public static readonly string CreditVoucherNoColName = "Credit Voucher No.";
            public static readonly string NoInvoiceColName = "No. of Invoices";
            public static readonly string NormalNFEColName = "Normal_NFE";
            public static readonly string TotalPurchasesColName = "Total Purchases";
            public static readonly string CreditNoteValueColName = "Credit Note Value";
            public static readonly string DebitNoteValueColName = "Debit Note Value";
            /// <summary>
            /// "Net Purchases" sits beside "Total Purchases", "Credit Note Value" and "Debit Note
            /// Value" as a separate header. This group only names the columns and does not relate
            /// their values.
            /// </summary>
            public static readonly string NetPurchasesColName = "Net Purchases";
            public static readonly string SVATforNetPurchasesColName = "SVAT for Net Purchases";
        }

        /// <summary>
        /// This group matches SVAT_06 in layout but uses "RIP" numbers and supply-side headers such
        /// as "Value as per Invoices" and "Net Value". The NFE header uses the underscore form here
        /// as well.
        /// </summary>
        public static class SVAT_07ColumnName
        {
            public static readonly string SheetNumberColName = "Serial No.";
            public static readonly string RIP_TIN_NoColName = "RIP TIN No.";
            public static readonly string RIP_SVAT_NoColName = "RIP SVAT No.";
            public static readonly string CreditVoucherNoColName = "Credit Voucher No.";
            public static readonly string NoInvoiceColName = "No. of Invoices";
            public static readonly string NormalNFEColName = "Normal_NFE";
            public static readonly string ValueasperInvoicesColName = "Value as per Invoices";
            public static readonly string CreditNoteValueColName = "Value of Credit Notes";
            public static readonly string DebitNoteValueColName = "Value of Debit Notes";
            public static readonly string NetValueColName = "Net Value";
            public static readonly string SVATforNetSuppliesColName = "SVAT for Net Supplies";
        }

        /// <summary>
        /// Each string equals the full name of a .NET type, for example typeof(decimal).FullName is
        /// "System.Decimal". Type.GetType on one of these strings therefore returns that type, and
        /// the strings compare directly with Type.ToString() output.
        /// </summary>
        public static class DataType
        {
            public static readonly string StringType = "System.String";
            public static readonly string Int32Type = "System.Int32";
            public static readonly string DateType = "System.DateTime";
            public static readonly string DecimalType = "System.Decimal";

            /// <summary>
            /// "System.Int64" is the full name of long, for values too large for the Int32 entry
            /// above.
            /// </summary>
            public static readonly string LongType = "System.Int64";
        }

        /// <summary>
        /// In every pair, the amended count is exactly one more than its original, for example
        /// vatschedule01 8 and vatAmendedschedule01 9. VATSchedule05ColumnName shows where the
        /// extra column comes from: its twelve headers, including "Amendment Indicator", match
        /// vatAmendedschedule05 = 12, and the eleven without it match vatschedule05 = 11.
        /// </summary>
        public static class ColumnCount
        {
            public static readonly int vatschedule01 = 8;
            public static readonly int vatAmendedschedule01 = 9;
            public static readonly int vatschedule02 = 9;
            public static readonly int vatAmendedschedule02 = 10;
            public static readonly int vatschedule03 = 9;
            public static readonly int vatAmendedschedule03 = 10;
            public static readonly int vatschedule04 = 10;
            public static readonly int vatAmendedschedule04 = 11;
            public static readonly int vatschedule05 = 11;
            public static readonly int vatAmendedschedule05 = 12;
            public static readonly int vatschedule06 = 9;
            public static readonly int vatAmendedschedule06 = 10;
            public static readonly int vatschedule07 = 10;
            public static readonly int vatAmendedschedule07 = 11;
            public static readonly int whtschedule01 = 5;
            public static readonly int whtAmendedschedule01 = 6;
            public static readonly int whtschedule02 = 14;
            public static readonly int whtAmendedschedule02 = 15;
            public static readonly int whtschedule03 = 9;
            public static readonly int whtAmendedschedule03 = 10;
            public static readonly int whtschedule04 = 7;
            public static readonly int whtAmendedschedule04 = 8;
            /// <summary>
            /// The newwht counts are separate entries from the whtschedule ones above and hold
            /// different numbers, for example newwhtschedule01 11 against whtschedule01 5. A caller
            /// must pick the entry for the layout it is checking.
            /// </summary>
            public static readonly int newwhtschedule01 = 11;
            public static readonly int newwhtAmendedschedule01 = 12;
            public static readonly int newwhtschedule02A = 10;
            public static readonly int newwhtAmendedschedule02A = 11;
            public static readonly int newwhtschedule02B = 10;
            public static readonly int newwhtAmendedschedule02B = 11;
            public static readonly int newwhtschedule03 = 9;
            public static readonly int newwhtAmendedschedule03 = 10;
            public static readonly int WHT2Schedule01 = 13;
            public static readonly int WHT2AmendedSchedule01 = 14;
            public static readonly int WHT2Schedule02A = 11;
            public static readonly int WHT2AmendedSchedule02A = 12;
            public static readonly int WHT2Schedule02B = 11;
            public static readonly int WHT2AmendedSchedule02B = 12;
            public static readonly int WHT2Schedule04 = 11;
            public static readonly int WHT2AmendedSchedule04 = 12;
            /// <summary>
            /// The IIT/PIT credit counts are one less than the plain WHTCredit pair: 10 and 11
            /// against 11 and 12.
            /// </summary>
            public static readonly int WHTCredit = 11;
            public static readonly int WHTCreditAmendment = 12;
            public static readonly int WHTCredit_IIT_PIT = 10;
            public static readonly int WHTCreditAmendment_IIT_PIT = 11;
            public static readonly int PAYEschedule01 = 16;
            /// <summary>
            /// The Wef1819 variants are one column shorter than the base PAYE schedule 01 counts:
            /// 15 against 16, and 16 against 17 for the amended form.
            /// </summary>
            public static readonly int PAYEschedule01Wef1819 = 15;
            public static readonly int PAYEAmendedschedule01 = 17;
            public static readonly int PAYEAmendedschedule01Wef1819 = 16;

            public static readonly int PAYEschedule02 = 14;
            public static readonly int PAYEAmendedschedule02 = 15;

            /// <summary>
            /// The Wef2526 variants go the other way and are one column longer than PAYEschedule02:
            /// 15 against 14, and 16 against 15 for the amended form.
            /// </summary>
            public static readonly int PAYEschedule02Wef2526 = 15;
            public static readonly int PAYEAmendedschedule02Wef2526 = 16;

            public static readonly int APITschedule03 = 14;
            public static readonly int APITAmendedschedule03 = 15;
        }

        /// <summary>
        /// Headers for VAT schedule 05, with the amendment indicator first. The order of the fields
        /// here is declaration order only, and nothing in this class states column positions.
        /// </summary>
        public static class VATSchedule05ColumnName
        {
            public static readonly string AmendmentIndicatorColumn = "Amendment Indicator";
            public static readonly string SerialNoColumn = "Serial No.";
            public static readonly string InvoiceDateColumn = "Invoice Date";
            public static readonly string TaxInvoiceNoColumn = "Invoice No.";
            public static readonly string NICNoSupplier = "NIC No. of the Supplier";
            public static readonly string BRCNoPSVNoOftheSupplier = "BRC No. / PSV No. of the Supplier";
            public static readonly string IncomeTaxfileNoIfany = "Income Tax file No. If any";
            public static readonly string NameoftheSupplier = "Name of the Supplier";
            public static readonly string CostofPurchasesmadeduringthetaxableperiodVATliable = "Cost of Purchases made during the taxable period - VAT liable(A) (Rs.)";
            public static readonly string CostofPurchasesmadeduringthetaxableperiodVATnonliable = "Cost of Purchases made during the taxable period - VAT non-liable (B) (Rs.)";
            /// <summary>
            /// The formula is part of the literal header text and is never evaluated. A header
            /// comparison must reproduce it character for character, including the spaces and the
            /// "x".
            /// </summary>
            public static readonly string DeemedInputCredit = "Deemed Input Credit = A x (Tax Rate / 1 + Tax Rate)";
            public static readonly string DisallowedDeemedInputCreditAmount = "Disallowed Deemed Input Credit Amount";
        }

        /// <summary>
        /// The date strings are in month/day/year form, since "12/29/2019" has no month 29. Parsing
        /// under a day-first culture would read "05/01/2016" as 5 January and would throw on
        /// "12/29/2019". They should be parsed with the "MM/dd/yyyy" format or the invariant
        /// culture.
        /// </summary>
        public static class VatRate
        {
            public static readonly string vatDate1 = "05/01/2016";
            public static readonly string vatDate2 = "07/12/2016";
            public static readonly string vatDate3 = "11/01/2016";
            public static readonly string vatDate4 = "11/01/2018";
            public static readonly string vatDate5 = "06/01/2019";
            public static readonly string vatDate6 = "12/29/2019";
            public static readonly string vatDate7 = "12/01/2019";
            /// <summary>
            /// The _e strings sit next to the start dates of the same number but have their own
            /// values. This class does not say how callers pair them.
            /// </summary>
            public static readonly string vatDate7_e = "06/28/2022";
            public static readonly string vatDate8 = "06/01/2022";
            public static readonly string vatDate8_e = "09/28/2022";
            public static readonly string vatDate9 = "09/01/2022";
            public static readonly string vatDate9_e = "01/28/2024";
            public static readonly string vatDate10 = "01/01/2024";

            /// <summary>
            /// There are eight rates and thirteen date strings, and nothing in this class links a
            /// rate to a date. vatrate2 and vatrate7 hold the same value, 0.15, so a rate looked up
            /// by value alone cannot be told apart between the two fields.
            /// </summary>
            public static readonly decimal vatrate1 = 0.11M;
            public static readonly decimal vatrate2 = 0.15M;
            public static readonly decimal vatrate3 = 0.05M;
            public static readonly decimal vatrate4 = 0.07M;
            public static readonly decimal vatrate5 = 0.08M;
            public static readonly decimal vatrate6 = 0.12M;
            public static readonly decimal vatrate7 = 0.15M;
            public static readonly decimal vatrate8 = 0.18M;
        }


        public static class VatCommon
        {
            /// <summary>
            /// This date uses the same month/day/year form as the VatRate strings, so "04/01/2021"
            /// is April 1 under invariant parsing.
            /// </summary>
            public static readonly string vatExportScheduleEffectiveDate = "04/01/2021";
        }
        /// <summary>
        /// The lists in this group are uppercase, so a Contains check needs uppercased input. Their
        /// entries differ from the lowercase WHT_Schedule_CodeTable_Values lists of the same names.
        /// </summary>
        public static class WHT2_Schedule_CodeTable_Values
        {
            public static readonly List<string> Investment_Type = new List<string>() { "BUSINESS LOAN", "CERTIFICATE OF DEPOSITS", "COMMERCIAL PAPERS/PROMISSORY NOTES", "DEBENTURES", "FIXED DEPOSIT", "FOREIGN CURRENCY ACCOUNTS", "INVESTMENT IN FUNDS", "NRFC", "OTHERS", "SAVINGS" };
            /// <summary>
            /// Months are in calendar order. IndexOf("JANUARY") returns 0, so a month number
            /// derived from position is the index plus one, for example "MARCH" gives 2 + 1 = 3.
            /// </summary>
            public static readonly List<string> Monthofpayment = new List<string>() { "JANUARY", "FEBRUARY", "MARCH", "APRIL", "MAY", "JUNE", "JULY", "AUGUST", "SEPTEMBER", "OCTOBER", "NOVEMBER", "DECEMBER" };
            /// <summary>
            /// Only these two tax codes appear, and any other value, including lowercase "wht",
            /// fails a Contains check.
            /// </summary>
            public static readonly List<string> TypeofTax = new List<string>() { "WHT", "AIT" };
            public static readonly List<string> Type_of_Payment = new List<string>() { "CHARGE", "COMMISSION", "CONSULTATION", "DIVIDEND", "GEM AUCTION", "LAND OR SEA OR AIR TRANSPORT OR TELECOMMUNICATION SERVICE PAYMENT TO NONRESIDENT", "MANAGEMENT SERVICE", "NATURAL RESOURCE PAYMENT", "OTHERS", "INSURANCE PREMIUM", "RENT", "ROYALTY", "SERVICE FEE", "TEACHING OR LECTURING", "TECHNIAL FEE", "THE PAYMENT ON ANY SERVICE RENDERED ON THE BASIS OF AUTOMATED SERVICE OTHERS", "WINNINGS FROM LOTTERY/REWARD/BETTING OR GAMBLING" };
        }
        /// <summary>
        /// This group is kept separate from WHT2_Schedule_CodeTable_Values because its investment
        /// list differs.
        /// </summary>
        public static class WHT2_Schedule04_CodeTable_Values
        {
            /// <summary>
            /// This holds the same ten entries as the WHT2 Investment_Type list plus "TREASURY
            /// BONDS/BILLS/SECURITIES", giving eleven. Edits to one list do not carry over to the
            /// other.
            /// </summary>
            public static readonly List<string> Investment_Type = new List<string>() { "BUSINESS LOAN", "CERTIFICATE OF DEPOSITS", "COMMERCIAL PAPERS/PROMISSORY NOTES", "DEBENTURES", "FIXED DEPOSIT", "FOREIGN CURRENCY ACCOUNTS", "INVESTMENT IN FUNDS", "NRFC", "OTHERS", "SAVINGS","TREASURY BONDS/BILLS/SECURITIES" };
            /// <summary>
            /// Unlike the other WHT2 lists, these reasons are in mixed case, so uppercasing input
            /// before a Contains check would make every one of them fail to match.
            /// </summary>
            public static readonly List<string> Reason_of_DeductingWHT = new List<string>() { "Declaration provided", "Exempted", "Investment not matured", "Direction received from IRD", "Other reasons" };
        }

        /// <summary>
        /// These are const short values, and each one, the largest being 20501, fits below the
        /// short limit of 32767. Because they are const, changing one requires recompiling every
        /// assembly that reads it.
        /// </summary>
        public static class ASMTScheduleTypeSvat
        {
            public const short SVAT_06 = 20101; // Sch-1
            public const short SVAT_07 = 20201; // Sch-2
            public const short SVAT_05 = 20301; // Sch-3
            public const short SVAT_05A = 20401; // Sch-4
            public const short SVAT_05B = 20501; // Sch-5
        }

        /// <summary>
        /// As const int values, these are copied into callers at compile time, so a change takes
        /// effect only after dependent code is rebuilt.
        /// </summary>
        public static class FileType
        {
            public const int PAYESchedule02 = 22002;
            public const int PAYEAmendedSchedule02 = 22004;
        }
        /// <summary>
        /// These are template names, not paths. Uppercase tokens such as TIN, PERIOCODE,
        /// PERIODCODE, XXXX and YYYYMMDD appear literally inside the strings. The ORIGINAL or
        /// AMENDMENT segment and the V1 or V2 suffix separate the variants of the same schedule.
        /// </summary>
        public static class TemplateFileName
        {
            public const string PAYESchedule01 = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string APITSchedule01 = "TIN_APIT_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string PAYESchedule02 = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string APITSchedule02 = "TIN_APIT_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string PAYESchedule03 = "TIN_APIT_SCHEDULE03_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string PAYEScheduleAmendment01 = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string APITScheduleAmendment01 = "TIN_APIT_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string APITScheduleAmendment02 = "TIN_APIT_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string PAYEScheduleAmendment02 = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string PAYEScheduleAmendment03 = "TIN_APIT_SCHEDULE03_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            /// <summary>
            /// The VAT templates are .xlsm workbooks while the other templates are .csv. Their
            /// version text is written with a space, as in "v1 7", except for schedule 05, which
            /// uses "v1.7".
            /// </summary>
            public const string VATSchedule01 = "TIN_PERIODCODE_VAT_SCHEDULE01 v1 7.xlsm";
            public const string VATSchedule02 = "TIN_PERIODCODE_VAT_SCHEDULE02 v1 7.xlsm";
            public const string VATSchedule03 = "TIN_PERIODCODE_VAT_SCHEDULE03 v1 7.xlsm";
            public const string VATSchedule04 = "TIN_PERIODCODE_VAT_SCHEDULE04 v1 7.xlsm";
            public const string VATSchedule05 = "TIN_PERIODCODE_VAT_SCHEDULE05 v1.7.xlsm";
            public const string VATSchedule06 = "TIN_PERIODCODE_VAT_SCHEDULE06 v1 8.xlsm";
            public const string VATSchedule07 = "TIN_PERIODCODE_VAT_SCHEDULE07 v1 8.xlsm";
            public const string VATScheduleAmendment01 = "TIN_PERIODCODE_VAT_SCHEDULE01_AMENDMENT v1 7.xlsm";
            public const string VATScheduleAmendment02 = "TIN_PERIODCODE_VAT_SCHEDULE02_AMENDMENT v1 7.xlsm";
            public const string VATScheduleAmendment03 = "TIN_PERIODCODE_VAT_SCHEDULE03_AMENDMENT v1 7.xlsm";
            public const string VATScheduleAmendment04 = "TIN_PERIODCODE_VAT_SCHEDULE04_AMENDMENT v1 7.xlsm";
            public const string VATScheduleAmendment05 = "TIN_PERIODCODE_VAT_SCHEDULE05_AMENDMENT v1.7.xlsm";
            public const string VATScheduleAmendment06 = "TIN_PERIODCODE_VAT_SCHEDULE06_AMENDMENT v1 8.xlsm";
            public const string VATScheduleAmendment07 = "TIN_PERIODCODE_VAT_SCHEDULE07_AMENDMENT v1 8.xlsm";
            public const string WHTSchedule01 = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHTSchedule02 = "TIN_WHT_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHTSchedule03 = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHTSchedule04 = "TIN_WHT_SCHEDULE04_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHTScheduleAmendment01 = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string WHTScheduleAmendment02 = "TIN_WHT_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string WHTScheduleAmendment03 = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string WHTScheduleAmendment04 = "TIN_WHT_SCHEDULE04_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            /// <summary>
            /// The SVAT validation names begin with RISSVATNO, except the SVAT06 name, which begins
            /// with RIPSVATNO. This is the reverse of the RIS and RIP number headers in the SVAT
            /// column groups.
            /// </summary>
            public const string ValidateSVAT05AFile = "RISSVATNO_SVAT05A_YYYYMM_YYYYMMDD.csv";
            public const string ValidateSVAT05File = "RISSVATNO_SVAT05_YYYYMM_YYYYMMDD.csv";
            public const string ValidateSVAT05BFile = "RISSVATNO_SVAT05B_YYYYMM_YYYYMMDD.csv";
            public const string ValidateSVAT06File = "RIPSVATNO_SVAT06_YYYYMM_YYYYMMDD.csv";
            public const string ValidateSVAT07File = "RISSVATNO_SVAT07_YYYYMM_YYYYMMDD.csv";
            /// <summary>
            /// The newWHT and newPAYE names repeat the V1 layout with a V2 suffix. The WHT schedule
            /// 02 name is split into 02A and 02B forms.
            /// </summary>
            public const string newWHTSchedule01 = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
            public const string newWHTSchedule02A = "TIN_WHT_SCHEDULE02A_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
            public const string newWHTSchedule02B = "TIN_WHT_SCHEDULE02B_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
            public const string newWHTSchedule03 = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
            public const string newWHTScheduleAmendment01 = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
            public const string newWHTScheduleAmendment02A = "TIN_WHT_SCHEDULE02A_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
            public const string newWHTScheduleAmendment02B = "TIN_WHT_SCHEDULE02B_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
            public const string newWHTScheduleAmendment03 = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
            public const string newPAYESchedule01 = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
            public const string newPAYESchedule02 = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
            public const string newPAYEScheduleAmendment01 = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
            public const string newPAYEScheduleAmendment02 = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
            /// <summary>
            /// The three WHT credit pairs, CIT, PIT and IIT, differ only in their tax prefix. They
            /// share the WHTSCHEDULE token and the ORIGINAL or AMENDMENT ending.
            /// </summary>
            public const string CIT_WHTCredit = "TIN_CIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string CIT_WHTCredit_Amendment = "TIN_CIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string PIT_WHTCredit = "TIN_PIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string PIT_WHTCredit_Amendment = "TIN_PIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            public const string IIT_WHTCredit = "TIN_IIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
            public const string IIT_WHTCredit_Amendment = "TIN_IIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
            /// <summary>
            /// The WHT2 names use the XXXX token where the other WHT names use PERIOCODE. Otherwise
            /// they follow the same TIN, schedule, date and ORIGINAL or AMENDMENT pattern with a V1
            /// suffix.
            /// </summary>
            public const string WHT2Schedule01 = "TIN_WHT_SCHEDULE01_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHT2Schedule02A = "TIN_WHT_SCHEDULE02A_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHT2Schedule02B = "TIN_WHT_SCHEDULE02B_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHT2ScheduleAmendment01 = "TIN_WHT_SCHEDULE01_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
            public const string WHT2ScheduleAmendment02A = "TIN_WHT_SCHEDULE02A_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
            public const string WHT2ScheduleAmendment02B = "TIN_WHT_SCHEDULE02B_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
            public const string WHT2Schedule04 = "TIN_WHT_SCHEDULE04_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
            public const string WHT2ScheduleAmendment04 = "TIN_WHT_SCHEDULE04_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
        }
    }
}
