/*
 * Sets up SVAT_05A column rules for ScheduleValidateBase, and defines the shared file-type codes
 * and error-report types. The validator's constructor builds its rule list, keeps the incoming
 * DataTable, makes an empty copy with the same columns and names the sheet-number column as the
 * serial column. The inherited base code then works from those fields. FileType pairs an integer
 * code with a name. ErrorMessageDetail groups ErrorMessage entries, each a serial number and a
 * text, under one header.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;
using System.Data;
using System.Collections.Generic;


namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class SVAT_05AValidate : ScheduleValidateBase
    {
        public SVAT_05AValidate(DataTable dataTable)
        {
            // The rule list comes from a method that reads only Constants and the inherited
            // SetBasicRulueForEachColumn, not the table passed in.
            this.ScheduleBasicRule = GetValidationRules02();

            this._dataTableSource = dataTable;

            // Clone copies the table's columns but none of its rows, so the copy starts empty; a
            // null dataTable throws here, after _dataTableSource has already been set.
            this._dataTableCopy = dataTable.Clone();

            this._serialNoColumnName = Constants.SVAT_05AColumnName.SheetNumberColName;
        }

        /// <summary>
        /// Builds 12 rules, one per checked column, each from a column name, a Constants data type,
        /// a numeric argument or null, and a flag that is true for every column of this schedule.
        /// </summary>
        private List<ValidationRuleDto> GetValidationRules02()
        {
            ValidationRuleDto ruleSerialNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.SheetNumberColName, Constants.DataType.StringType, 10, true);

            // This schedule checks its TIN column as Int32Type, while SVAT_05B checks its TIN
            // column as StringType; the two rule sets are separate, so changing one leaves the
            // other as it is.
            ValidationRuleDto ruleRIPTINNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.RIP_TIN_NoColName, Constants.DataType.Int32Type, 9, true);

            ValidationRuleDto ruleRIPSVATNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.RIP_SVAT_NoColName, Constants.DataType.StringType, 13, true);

            // Invoice date, date of debit note and the Normal/NFE column pass null instead of a
            // number.
            ValidationRuleDto ruleInvoiceDateDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.Invoice_DateColName, Constants.DataType.StringType, null, true);

            ValidationRuleDto ruleInvoice_NoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.Invoice_NoColName, Constants.DataType.StringType, 40, true);


            ValidationRuleDto ruleNormal_NFEDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.Normal_NFEColName, Constants.DataType.StringType, null, true);
            ValidationRuleDto ruleRelevantCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.RelevantCreditVoucherNoColName, Constants.DataType.StringType, 13, true);
            ValidationRuleDto ruleDateofDebitNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.DateofDebitNoteColName, Constants.DataType.StringType, null, true);
            ValidationRuleDto ruleDebitNoteNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.DebitNoteNoColName, Constants.DataType.StringType, 40, true);
            ValidationRuleDto ruleCreditVoucherNoDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.CreditVoucherNoColName, Constants.DataType.StringType, 13, true);
            ValidationRuleDto ruleValueofSVATDebitNoteDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.ValueofSVATDebitNoteColName, Constants.DataType.LongType, 13, true);
            ValidationRuleDto ruleSuspendedVATAmountDto = SetBasicRulueForEachColumn(Constants.SVAT_05AColumnName.SuspendedVATAmountColName, Constants.DataType.LongType, 13, true);


            // A rule declared above but left out of this list is never handed to the base class.
            return new List<ValidationRuleDto>()
            {

                ruleSerialNoDto ,
                ruleRIPTINNoDto,
                ruleRIPSVATNoDto,
                ruleInvoiceDateDto,
                ruleInvoice_NoDto,
                ruleNormal_NFEDto,

                ruleRelevantCreditVoucherNoDto ,
                ruleDateofDebitNoteDto ,
                ruleDebitNoteNoDto ,
                ruleCreditVoucherNoDto ,
                ruleValueofSVATDebitNoteDto,
                ruleSuspendedVATAmountDto
            };
        }

        /// <summary>
        /// Returns at once, so SVAT_05A adds no check beyond the column rules; SaveSchedule below
        /// is empty too.
        /// </summary>
        protected override void DoSpecialValidate()
        {
            return;
        }

        protected override void SaveSchedule()
        {
            return;
        }
    }
    

/// <summary>
/// Holds integer codes for the known upload file types, with separate codes for amended (AMD)
/// variants; an instance pairs one code with a name.
/// </summary>
public class FileType
    {
        public const int Unspecify = 0;
        public const int PAYE01_CSV = 22001;
        public const int PAYE02_CSV = 22002;
        public const int PAYEAMD01_CSV = 22003;
        public const int PAYEAMD02_CSV = 22004;
        public const int APIT03_CSV = 22007;
        public const int APIT03AMD_CSV = 22008;
        public const int VAT01_EXCEL = 22031;
        public const int VAT02_EXCEL = 22032;
        public const int VAT03_EXCEL = 22033;
        public const int VAT04_EXCEL = 22034;
        public const int VAT05_EXCEL = 22061;
        public const int VAT06_SCHEDULE = 22141;
        public const int VAT07_SCHEDULE = 22142;
        public const int VAT01AMD_EXCEL = 22035;
        public const int VAT02AMD_EXCEL = 22036;
        public const int VAT03AMD_EXCEL = 22037;
        public const int VAT04AMD_EXCEL = 22038;
        public const int VAT05AMD_EXCEL = 22062;
        public const int VAT06AMD_SCHEDULE = 22143;
        public const int VAT07AMD_SCHEDULE = 22144;
        public const int WHT01_CSV = 22011;
        public const int WHT02_CSV = 22012;
        public const int WHT03_CSV = 22013;
        public const int WHT04_CSV = 22014;
        public const int WHT01AMD_CSV = 22015;
        public const int WHT02AMD_CSV = 22016;
        public const int WHT03AMD_CSV = 22017;
        public const int WHT04AMD_CSV = 22018;
        public const int WHT01_1819_CSV = 22094;
        public const int WHT02A_1819_CSV = 22095;
        public const int WHT02B_1819_CSV = 22096;
        public const int WHT03_1819_CSV = 22097;
        public const int WHT01_1819_AMD_CSV = 22098;
        public const int WHT02A_1819_AMD_CSV = 22099;
        public const int WHT02B_1819_AMD_CSV = 22100;
        public const int WHT03_1819_AMD_CSV = 22101;
        public const int WHT01_XXXX_CSV = 22166;
        public const int WHT02A_XXXX_CSV = 22167;
        public const int WHT02B_XXXX_CSV = 22168;
        public const int WHT01_XXXX_AMD_CSV = 22169;
        public const int WHT02A_XXXX_AMD_CSV = 22170;
        public const int WHT02B_XXXX_AMD_CSV = 22171;
        public const int APPENDIX04_SCHEDULE_04 = 22173;
        public const int APPENDIX04_SCHEDULE_04_AMD = 22174;
        /// <summary>
        /// These SVAT codes come from Constants.ASMTScheduleTypeSvat; a const can only be set from
        /// another constant, so those members must be compile-time constants too.
        /// </summary>
        public const int SVAT_05A_CSV = Constants.ASMTScheduleTypeSvat.SVAT_05A;
        public const int SVAT_05_CSV = Constants.ASMTScheduleTypeSvat.SVAT_05;
        public const int SVAT_05B_CSV = Constants.ASMTScheduleTypeSvat.SVAT_05B;
        public const int SVAT_06_CSV = Constants.ASMTScheduleTypeSvat.SVAT_06;
        public const int SVAT_07_CSV = Constants.ASMTScheduleTypeSvat.SVAT_07;
        /// <summary>
        /// Codes do not follow the order of names: for example, the amended credit-schedule code
        /// 22026 is well below the original 22077, so one code cannot be inferred from another.
        /// </summary>
        public const int PIT_OriginalCreditSchedule_CSV = 22077;
        public const int PIT_AmendedCreditSchedule_CSV = 22026;
        public const int IIT_OriginalCreditSchedule_CSV = 22083;
        public const int IIT_AmendedCreditSchedule_CSV = 22027;
        public const int CIT_OriginalCreditSchedule_CSV = 22135;
        public const int CIT_AmendedCreditSchedule_CSV = 22028;

        /// <summary>
        /// Both values are stored as given, with no check that the code matches a constant above.
        /// </summary>
        public FileType(int fileTypeCode, string fileTypeName)
        {
            FileTypeCode = fileTypeCode;
            FileTypeName = fileTypeName;

        }
        public int FileTypeCode { get; set; }
        public string FileTypeName { get; set; }
    }

    /// <summary>
    /// One error line: a row's serial number as text, and its message.
    /// </summary>
    public class ErrorMessage
    {
        public string serialNumber { get; set; }
        public string errorMessage { get; set; }
    }

    public class ErrorMessageDetail
    {
        /// <summary>
        /// Starting with an empty list lets callers add entries without a null check, though the
        /// public setter can still replace the list with null.
        /// </summary>
        public ErrorMessageDetail()
        {
            errMessage = new List<ErrorMessage>();
        }
        public List<ErrorMessage> errMessage { get; set; }
        public string errorHeader { get; set; }
    }
}
