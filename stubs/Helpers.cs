// Stand-in for the maker's registration, VAT and assessment libraries, which are not available:
// the identity number checks and the rounding that the schedule checks call.
using System;
using System.Text.RegularExpressions;

namespace VELREZA.Registration.BusinessEntity.Common
{
    public static class TPRHelper
    {
        /// <summary>
        /// A TIN is 9 digits.
        /// </summary>
        public static bool ValidateTIN(string tin)
        {
            return tin != null && Regex.IsMatch(tin.Trim(), "^[0-9]{9}$");
        }

        /// <summary>
        /// A NIC is 9 digits and V or X, or 12 digits.
        /// </summary>
        public static bool ValidateNIC(string nic)
        {
            return nic != null && Regex.IsMatch(nic.Trim(), "^([0-9]{9}[VvXx]|[0-9]{12})$");
        }
    }

    public static class Enums
    {
        public enum APPName : short
        {
            TaxType = 70
        }
    }
}

namespace VELREZA.Assessment.BusinessComponent.VAT
{
    public static class VATHelper
    {
        public static bool ValidateTIN(string tin)
        {
            return VELREZA.Registration.BusinessEntity.Common.TPRHelper.ValidateTIN(tin);
        }
    }
}

namespace VELREZA.Assessment.BusinessEntity.Models
{
    public static class CommonUtility
    {
        public static decimal RoundDecimal(decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
