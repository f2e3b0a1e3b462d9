// Stand-in for the maker's schedule validation library, which is not available: the column-rule
// engine that every schedule validator of the program derives from.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using VELREZA.Framework.BusinessEntity.Common.FileValidator;

namespace VELREZA.Assessment.BusinessComponent
{
    /// <summary>
    /// One bad row: the value of its serial column and what is wrong with it.
    /// </summary>
    public class FileValidationError
    {
        public string SerialNo { get; set; }
        public List<string> ErrorMessageList { get; set; }
    }

    /// <summary>
    /// Checks a schedule table against its column rules: the header row first, then every row.
    /// Columns are found by name; a column without a rule is left to the schedule's own checks.
    /// </summary>
    public abstract class ScheduleValidateBase
    {
        protected List<ValidationRuleDto> ScheduleBasicRule;
        protected DataTable _dataTableSource;
        protected DataTable _dataTableCopy;
        protected string _serialNoColumnName;
        protected bool _isAmendment;
        protected string _amendmentIndicatorColumnName;

        private int numberOfErrorsToStop = int.MaxValue;
        private string headErrorMessage;

        public List<FileValidationError> ErrorDetailList { get; } = new List<FileValidationError>();

        protected abstract void DoSpecialValidate();

        protected abstract void SaveSchedule();

        protected ValidationRuleDto SetBasicRulueForEachColumn(string columnName, string typeName, int? maxLength, bool isMandatory)
        {
            return new ValidationRuleDto { ColumnName = columnName, TypeName = typeName, MaxLength = maxLength, IsMandatory = isMandatory };
        }

        /// <summary>
        /// A cell that must hold a date: dataType is "DateTime", and the cell is read with the
        /// format given to DoBasicValidation.
        /// </summary>
        protected ValidationRuleDto SetBasicRulueForEachColumn(string columnName, string typeName, object dataType, bool isMandatory)
        {
            return new ValidationRuleDto { ColumnName = columnName, TypeName = typeName, DataType = (string)dataType, IsMandatory = isMandatory };
        }

        public void SetIsAmendment(bool isAmendment)
        {
            _isAmendment = isAmendment;
        }

        public void SetNumberOfErrorsToStop(int numberOfErrors)
        {
            numberOfErrorsToStop = numberOfErrors;
        }

        /// <summary>
        /// Why the last DoBasicValidation failed: the header fault, or "Validation failed" when
        /// rows broke their rules. Null after a pass.
        /// </summary>
        public string GetHeadErrorMessage()
        {
            return headErrorMessage;
        }

        /// <summary>
        /// False when the header row lacks a rule column, or any row breaks a rule. Rows stop
        /// being read once the set number of bad rows is reached.
        /// </summary>
        public bool DoBasicValidation(string dateFormat)
        {
            headErrorMessage = null;
            ErrorDetailList.Clear();

            DataColumnCollection columns = _dataTableSource.Columns;
            if (columns.Count < ScheduleBasicRule.Count)
            {
                headErrorMessage = string.Format("Invalid column count. Expected {0} columns but found {1}.", ScheduleBasicRule.Count, columns.Count);
                return false;
            }
            foreach (ValidationRuleDto rule in ScheduleBasicRule)
            {
                if (!columns.Contains(rule.ColumnName))
                {
                    headErrorMessage = string.Format("Column '{0}' is missing.", rule.ColumnName);
                    return false;
                }
            }

            foreach (DataRow row in _dataTableSource.Rows)
            {
                List<string> errors = new List<string>();
                foreach (ValidationRuleDto rule in ScheduleBasicRule)
                {
                    string error = CheckCell(rule, row[rule.ColumnName], dateFormat);
                    if (error != null)
                    {
                        errors.Add(error);
                    }
                }

                if (errors.Count > 0)
                {
                    ErrorDetailList.Add(new FileValidationError { SerialNo = row[_serialNoColumnName].ToString(), ErrorMessageList = errors });
                    if (ErrorDetailList.Count >= numberOfErrorsToStop)
                    {
                        break;
                    }
                }
                else
                {
                    _dataTableCopy.ImportRow(row);
                }
            }

            if (ErrorDetailList.Count > 0)
            {
                headErrorMessage = "Validation failed";
                return false;
            }

            DoSpecialValidate();
            SaveSchedule();
            return true;
        }

        private static string CheckCell(ValidationRuleDto rule, object cell, string dateFormat)
        {
            string value = cell == DBNull.Value ? string.Empty : cell.ToString().Trim();
            if (value.Length == 0)
            {
                return rule.IsMandatory ? rule.ColumnName + " is mandatory." : null;
            }

            if (rule.DataType == "DateTime")
            {
                DateTime date;
                if (!DateTime.TryParseExact(value, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return rule.ColumnName + " should be a date in " + dateFormat + " format.";
                }
                return null;
            }

            bool isValidType = true;
            switch (rule.TypeName)
            {
                case "System.Int32":
                    int intValue;
                    isValidType = int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue);
                    break;
                case "System.Int64":
                    long longValue;
                    isValidType = long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out longValue);
                    break;
                case "System.Decimal":
                    decimal decimalValue;
                    isValidType = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue);
                    break;
            }
            if (!isValidType)
            {
                return rule.ColumnName + " should be a number.";
            }

            if (rule.MaxLength.HasValue && value.Length > rule.MaxLength.Value)
            {
                return rule.ColumnName + " should not be longer than " + rule.MaxLength.Value + " characters.";
            }
            return null;
        }
    }
}
