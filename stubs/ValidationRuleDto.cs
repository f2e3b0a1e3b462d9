// Stand-in for the maker's file validator entities, which are not available.
namespace VELREZA.Framework.BusinessEntity.Common.FileValidator
{
    /// <summary>
    /// The rule of one schedule column.
    /// </summary>
    public class ValidationRuleDto
    {
        public string ColumnName { get; set; }
        public string TypeName { get; set; }
        public int? MaxLength { get; set; }
        public bool IsMandatory { get; set; }
        public string DataType { get; set; }
    }
}
