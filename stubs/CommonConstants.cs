// Stand-in for the maker's common constants library, which is not available.
namespace VELREZA.Common.BusinessEntity.Constants
{
    public static class DmsConstants
    {
        public static class DocSubTypeCode
        {
            public const int SVAT_06 = 20101;
            public const int SVAT_07 = 20201;
            public const int SVAT_05 = 20301;
            public const int SVAT_05A = 20401;
            public const int SVAT_05B = 20501;
        }
    }

    public enum TaxTypeCode
    {
        PIT = 1,
        IIT = 2,
        CIT = 3
    }
}
