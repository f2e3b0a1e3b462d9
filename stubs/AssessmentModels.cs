// Stand-in for the maker's assessment models, which are not available.
using System.ComponentModel;
using System.Reflection;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.BusinessEntity.Models
{
    /// <summary>
    /// One accepted schedule: its code and the pattern of its file name.
    /// </summary>
    public class ScheduleFileValidationModel
    {
        public ScheduleFileValidationModel(short documentTypeCode, short documentSubTypeCode, short? originalDocumentSubTypeCode, string scheduleNameFormat)
        {
            DocumentSubTypeCode = documentSubTypeCode;
            ScheduleNameFormat = scheduleNameFormat;
        }

        public ScheduleFileValidationModel(short documentTypeCode, short documentSubTypeCode, short? originalDocumentSubTypeCode, CommonConstants.ValidatedFileFormat fileFormat)
            : this(documentTypeCode, documentSubTypeCode, originalDocumentSubTypeCode,
                typeof(CommonConstants.ValidatedFileFormat).GetField(fileFormat.ToString()).GetCustomAttribute<DescriptionAttribute>().Description)
        {
        }

        public short DocumentSubTypeCode { get; private set; }
        public string ScheduleNameFormat { get; private set; }
    }

    public enum TaxTypeInf : short
    {
        VAT = 70
    }

    /// <summary>
    /// The schedule codes that pick the special checks.
    /// </summary>
    public enum FileMonthType
    {
        Sch1 = 22031,
        Sch1A = 22035,
        Sch2 = 22032,
        Sch2A = 22036,
        Sch3 = 22033,
        Sch3A = 22037,
        Sch4 = 22034,
        Sch4A = 22038,
        Sch5 = 22061,
        Sch5A = 22062,
        VatSchedule6A = 22141,
        VatSchedule6AMEND = 22143,
        VatSchedule7A = 22142,
        VatSchedule7AMEND = 22144,
        Sch1B = 22011,
        Sch1C = 22015,
        Sch1BA = 22012,
        Sch1CA = 22016,
        Sch1BB = 22013,
        Sch1CB = 22017,
        Sch1BBA = 22014,
        Sch1CBA = 22018,
        Sch1D = 22001,
        Sch1DA = 22003,
        Sch1E = 22002,
        Sch1EA = 22004,
        RentApit = 22007,
        RentApitAmend = 22008,
        SVATSchedule5A = 20301,
        SVATSchedule5BA = 20501,
        SVATSchedule5AA = 20401,
        SVATSchedule6A = 20101,
        SVATSchedule7A = 20201,
        Sch1NBA = 22094,
        Sch1NBAMEND = 22098,
        Sch1NCA = 22095,
        Sch1NCAMEND = 22099,
        Sch1NCB = 22096,
        Sch1NCBMEND = 22100,
        Sch1ND = 22097,
        Sch1NDMEND = 22101,
        Sch1BC = 22027,
        Individual_IIT_Credit_A = 22083,
        PIT_IIT_Credit_A = 22026,
        PIT_IIT_Credit_CSV = 22077,
        WHT_Credit = 22135,
        WHT_Credit_CSV = 22028,
        Sch1NBA_WHT2 = 22166,
        Sch1NBA_WHT2_AMEND = 22169,
        Sch1BC_WHT2 = 22167,
        Sch1BC_WHT2_AMEND = 22170,
        Sch1CC_WHT2 = 22168,
        Sch1CC_WHT2_AMEND = 22171,
        Sch1CC_WHT2_CORP = 22173,
        Sch1CC_WHT2_CORP_AMEND = 22174
    }
}
