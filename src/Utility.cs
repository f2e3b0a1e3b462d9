/*
 * Supplies the lists of selectable schedule types for PAYE/APIT, VAT, WHT, SVAT and WHT credit
 * uploads, and wraps the file reading and validation calls of FileValidatorUtil and
 * FileValidationBase. Each list pairs an int id with a display label and starts with the Unspecify
 * placeholder. That int is the same kind of value the validation wrappers and GetDefaultFileName
 * take as fileType. GetFile turns a file on disk into a DataTable, which the Do*Validation
 * wrappers then take as input. Every wrapper turns the bool-plus-out-error result of
 * FileValidationBase into one return value: null on success, the ErrorMessageDetail on failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using VELREZA.Framework.BusinessComponent.Common.FileValidator;
using VELREZA.Common.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    /// <summary>
    /// Holds no fields, so its static members share no state and can be called in any order.
    /// </summary>
    public class Utility
    {
        
        /// <summary>
        /// Builds a new seven-entry PAYE/APIT list on every call, so a caller can change the
        /// returned list without affecting later calls. The placeholder comes first, then the three
        /// originals, then their three amendments.
        /// </summary>
        public static List<FileType> GetBatchjobItems()
        {
            return new List<FileType>
            {
                new FileType(FileType.Unspecify, "--Please select a value--"),
                new FileType(FileType.PAYE01_CSV, "PAYE/APIT Schedule01"),
                new FileType(FileType.PAYE02_CSV, "PAYE/APIT Schedule02"),
                new FileType(FileType.APIT03_CSV, "APIT Schedule03"),
                new FileType(FileType.PAYEAMD01_CSV, "PAYE/APIT Schedule01 Amendment"),
                new FileType(FileType.PAYEAMD02_CSV, "PAYE/APIT Schedule02 Amendment"),
                new FileType(FileType.APIT03AMD_CSV, "APIT Schedule03 Amendment")
            };
        }
        /// <summary>
        /// Builds the VAT list, and its contents depend on the current date. Before the export
        /// schedule effective date it has 11 entries: the placeholder, five originals and five
        /// amendments. From that date on it has 15 entries, because Schedule06/07 and their
        /// amendments are added.
        /// </summary>
        public static List<FileType> GetBatchjobItemsVAT()
        {
            // The constant must match "M/d/yyyy" exactly under the invariant culture, or
            // ParseExact throws a FormatException and no list is returned. The parsed value has no
            // time part, so it stands for midnight at the start of that day.
            var exportEffectiveDate = DateTime.ParseExact(
                Constants.VatCommon.vatExportScheduleEffectiveDate,
                "M/d/yyyy",
                CultureInfo.InvariantCulture);

            // Uses local machine time. Because the effective date is midnight, the new schedules
            // already appear at any moment on the effective day itself.
            var currentDate = DateTime.Now;

            var fileTypes = new List<FileType>
    {
        new FileType(FileType.Unspecify, "--Please select a value--"),

        // Common schedules
        new FileType(FileType.VAT01_EXCEL, "VAT Schedule01"),
        new FileType(FileType.VAT02_EXCEL, "VAT Schedule02"),
        new FileType(FileType.VAT03_EXCEL, "VAT Schedule03"),
        new FileType(FileType.VAT04_EXCEL, "VAT Schedule04"),
        new FileType(FileType.VAT05_EXCEL, "VAT Schedule05"),
    };

            // Conditionally add VAT06/07 from the export schedule effective date
            if (currentDate >= exportEffectiveDate)
            {
                // Added right after Schedule05 so that the originals stay grouped ahead of the
                // amendments in the list order.
                fileTypes.Add(new FileType(FileType.VAT06_SCHEDULE, "VAT Schedule06"));
                fileTypes.Add(new FileType(FileType.VAT07_SCHEDULE, "VAT Schedule07"));
            }

            // Amendment versions
            fileTypes.Add(new FileType(FileType.VAT01AMD_EXCEL, "VAT Schedule01 Amendment"));
            // The amendments are appended after every original, so their position in the list does
            // not depend on whether Schedule06/07 were added.
            fileTypes.Add(new FileType(FileType.VAT02AMD_EXCEL, "VAT Schedule02 Amendment"));
            fileTypes.Add(new FileType(FileType.VAT03AMD_EXCEL, "VAT Schedule03 Amendment"));
            fileTypes.Add(new FileType(FileType.VAT04AMD_EXCEL, "VAT Schedule04 Amendment"));
            fileTypes.Add(new FileType(FileType.VAT05AMD_EXCEL, "VAT Schedule05 Amendment"));

            // Conditionally add VAT06/07 amendments from the export schedule effective date
            if (currentDate >= exportEffectiveDate)
            {
                // Evaluated under the same condition as the originals, so Schedule06/07 and their
                // amendments always appear or disappear together.
                fileTypes.Add(new FileType(FileType.VAT06AMD_SCHEDULE, "VAT Schedule06 Amendment"));
                fileTypes.Add(new FileType(FileType.VAT07AMD_SCHEDULE, "VAT Schedule07 Amendment"));
            }

            // Returns a new list on each call, so the date check is evaluated again each time
            // rather than fixed once.
            return fileTypes;
        }


        /// <summary>
        /// Builds the WHT list with 25 entries and no date or period filtering. It holds the
        /// placeholder, the four original schedules and their amendments, the eight entries of the
        /// 1819 format, the six of the 2021 format, and the Appendix 04 Schedule 04 pair. Every
        /// format stays selectable at once.
        /// </summary>
        public static List<FileType> GetBatchjobItemsWHT()
        {
            return new List<FileType>
            {
                new FileType(FileType.Unspecify, "--Please select a value--"),
                new FileType(FileType.WHT01_CSV, "WHT Schedule01"),
                new FileType(FileType.WHT02_CSV, "WHT Schedule02"),
                new FileType(FileType.WHT03_CSV, "WHT Schedule03"),
                new FileType(FileType.WHT04_CSV, "WHT Schedule04"),
                new FileType(FileType.WHT01AMD_CSV, "WHT Schedule01 Amendment"),
                new FileType(FileType.WHT02AMD_CSV, "WHT Schedule02 Amendment"),
                new FileType(FileType.WHT03AMD_CSV, "WHT Schedule03 Amendment"),
                new FileType(FileType.WHT04AMD_CSV, "WHT Schedule04 Amendment"),
                // WHT format change wef 1819
                new FileType(FileType.WHT01_1819_CSV, "WHT Schedule01 wef 1819"),
                new FileType(FileType.WHT02A_1819_CSV, "WHT Schedule02A wef 1819"),
                new FileType(FileType.WHT02B_1819_CSV, "WHT Schedule02B wef 1819"),
                new FileType(FileType.WHT03_1819_CSV, "WHT Schedule03 wef 1819"),
                new FileType(FileType.WHT01_1819_AMD_CSV, "WHT Schedule01 Amendment wef 1819"),
                new FileType(FileType.WHT02A_1819_AMD_CSV, "WHT Schedule02A Amendment wef 1819"),
                new FileType(FileType.WHT02B_1819_AMD_CSV, "WHT Schedule02B Amendment wef 1819"),
                new FileType(FileType.WHT03_1819_AMD_CSV, "WHT Schedule03 Amendment wef 1819"),

                //WHT schedule replace wef for tax year 21/22 (1 Jan 2021)
               new FileType(FileType.WHT01_XXXX_CSV, "WHT Schedule01 wef 2021"),
               new FileType(FileType.WHT02A_XXXX_CSV, "WHT Schedule02A wef 2021"),
               new FileType(FileType.WHT02B_XXXX_CSV, "WHT Schedule02B wef 2021"),
               new FileType(FileType.WHT01_XXXX_AMD_CSV, "WHT Schedule01 Amendment wef 2021"),
               new FileType(FileType.WHT02A_XXXX_AMD_CSV, "WHT Schedule02A Amendment wef 2021"),
               new FileType(FileType.WHT02B_XXXX_AMD_CSV, "WHT Schedule02B Amendment wef 2021"),

                //WHT format 2526 - Appendix 04 Schedule 04
               new FileType(FileType.APPENDIX04_SCHEDULE_04, "WHT Schedule04 wef 2526"),
               new FileType(FileType.APPENDIX04_SCHEDULE_04_AMD, "WHT Schedule04 Amendment wef 2526"),
            };
        }

        /// <summary>
        /// SVAT ids are DmsConstants.DocSubTypeCode values rather than FileType constants, so the
        /// selected id is that doc sub-type code.
        /// </summary>
        public static List<FileType> GetBatchjobItemsSVAT()
        {
            // Six entries. Apart from the placeholder, each id comes from
            // DmsConstants.DocSubTypeCode, so these ids belong to a different set of constants
            // from the ones the other lists use.
            return new List<FileType>
            {
                new FileType(FileType.Unspecify, "--Please select a value--"),
                new FileType(DmsConstants.DocSubTypeCode.SVAT_05A, "SVAT05A"),
                new FileType(DmsConstants.DocSubTypeCode.SVAT_05B, "SVAT05B"),
                new FileType(DmsConstants.DocSubTypeCode.SVAT_05, "SVAT05"),
                new FileType(DmsConstants.DocSubTypeCode.SVAT_06, "SVAT06"),
                new FileType(DmsConstants.DocSubTypeCode.SVAT_07, "SVAT07")
            };
        }

        /// <summary>
        /// Picks the credit schedule pair by comparing taxType with the TaxTypeCode values. For
        /// example, passing (int)TaxTypeCode.IIT yields the placeholder plus the IIT original and
        /// amended entries. A value that is not PIT, IIT or CIT yields a list holding only the
        /// placeholder.
        /// </summary>
        public static List<FileType> GetBatchjobItemsWHTCredit(int taxType)
        {
            var fileTypes = new List<FileType>();
            // The placeholder is added before any branch, so the result is never empty.
            fileTypes.Add(new FileType(FileType.Unspecify, "--Please select a value--"));
            if (taxType == (int)TaxTypeCode.PIT)
            {
                fileTypes.Add(new FileType(FileType.PIT_OriginalCreditSchedule_CSV, "PIT - WHT Credit wef 1819 – Original"));
                fileTypes.Add(new FileType(FileType.PIT_AmendedCreditSchedule_CSV, "PIT - WHT Credit wef 1819 - Ammended"));
            }
            else if (taxType == (int)TaxTypeCode.IIT)
            {
                fileTypes.Add(new FileType(FileType.IIT_OriginalCreditSchedule_CSV, "IIT - WHT Credit wef 1819 – Original"));
                fileTypes.Add(new FileType(FileType.IIT_AmendedCreditSchedule_CSV, "IIT - WHT Credit wef 1819 - Ammended"));
            }
            else if (taxType == (int)TaxTypeCode.CIT)
            {
                fileTypes.Add(new FileType(FileType.CIT_OriginalCreditSchedule_CSV, "CIT - WHT Credit wef 1819 – Original"));
                fileTypes.Add(new FileType(FileType.CIT_AmendedCreditSchedule_CSV, "CIT - WHT Credit wef 1819 - Ammended"));
            }

            return fileTypes;
        }

        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public static System.Data.DataTable GetFile(string path)
        {
            // This table is never filled or returned. The result comes only from
            // FileValidatorUtil.ReadFile.
            System.Data.DataTable dataTable = new System.Data.DataTable();
            // FileMode.Open requires the file to exist already. A missing file throws
            // FileNotFoundException here, before the try block is entered.
            FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            try
            {
                // Passes only the file name, without its directory, plus the open stream and the
                // shared delimiter set. ReadFile must finish reading the stream before it returns,
                // because the stream is closed straight afterwards.
                return FileValidatorUtil.ReadFile(Path.GetFileName(path), stream, Assessment.BusinessEntity.Constants.CommonConstants.Delimiters);
            }
            finally
            {
                // Runs whether ReadFile returns or throws, so the file handle is released in both
                // cases.
                stream.Close();
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="fileType">Type of the file.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoValidation(int fileType, System.Data.DataTable data,int periodcode)
        {
            ErrorMessageDetail e;
            // FileValidationBase.DoBasicValidation sets e through the out parameter. Only a false
            // result makes e the return value.
            if (!FileValidationBase.DoBasicValidation(fileType, data,periodcode, out e))
            {
                return e;
            }
            // Null means the file passed. Callers can therefore test the result for null instead
            // of handling a separate success flag.
            return null;
        }

        /// <summary>
        /// Does the special validation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="taxperiodcode">The taxperiodcode.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoSpecialValidation(System.Data.DataTable data, string taxperiodcode, int fileType)
        {
            ErrorMessageDetail e;
            // Same null-or-error pattern as DoValidation. This overload passes the tax period code
            // as a string, and here the table comes first in the argument order.
            if (!FileValidationBase.DoSpecialValidation(data, taxperiodcode, fileType, out e))
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Does the special validation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="taxperiodcode">The taxperiodcode.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoSpecialValidationWHTCredit(System.Data.DataTable data, string taxperiodcode, int fileType)
        {
            ErrorMessageDetail e;
            bool isValid;

            // Chooses the validator by year. For example, "2122" becomes 2122, which is at least
            // 2021, so the 2021 rules apply, while "1920" uses the older rules. A null or empty
            // code skips the conversion and takes the older path. A non-numeric code makes
            // Convert.ToInt32 throw a FormatException.
            if (!string.IsNullOrEmpty(taxperiodcode) && Convert.ToInt32(taxperiodcode) >= 2021)
            {
                // Both branches write e and isValid, so the check after the branches sees a
                // definite result.
                isValid = FileValidationBase.DoSpecialValidationWHTCredit_2021(data, taxperiodcode, fileType, out e);
            }
            else
            {
                isValid = FileValidationBase.DoSpecialValidationWHTCredit(data, taxperiodcode, fileType, out e);
            }


            // On success e is ignored and null is returned, just as in the other wrappers.
            if (!isValid)
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Does the special validation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="taxperiodcode">The taxperiodcode.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoSpecialValidationPAYE(System.Data.DataTable data, string taxperiodcode, int fileType,string employerTIN)
        {
            ErrorMessageDetail e;
            // Forwards employerTIN as well, so FileValidationBase.DoSpecialValidationPAYE can
            // check the file against the employer filing it.
            if (!FileValidationBase.DoSpecialValidationPAYE(data, taxperiodcode, fileType, employerTIN, out e))
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Does the special validation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="taxperiodcode">The taxperiodcode.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoSpecialValidationVAT05(System.Data.DataTable data, string taxperiodcode, int fileType)
        {
            ErrorMessageDetail e;
            // Uses its own FileValidationBase entry point for Schedule05. The general
            // DoSpecialValidation overload does not route this schedule here.
            if (!FileValidationBase.DoSpecialValidationVAT05(data, taxperiodcode, fileType, out e))
            {
                return e;
            }
            return null;
        }
        /// <summary>
        /// Does the special validation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoSpecialValidationSvat(System.Data.DataTable data,int fileType)
        {
            ErrorMessageDetail e;
            // Takes no tax period code, unlike the other special validations. Only the table and
            // fileType reach FileValidationBase.DoSpecialValidationSvat.
            if (!FileValidationBase.DoSpecialValidationSvat( data, fileType, out e))
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Verifies the name of the file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail VerifyFileName(string fileName, int fileType)
        {
            ErrorMessageDetail e;
            // Checks the name of the uploaded file against the chosen fileType. The caller
            // supplies the name, so no file has to be opened.
            if (!FileValidationBase.VerifyFileName(fileName, fileType, out e))
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Verifies the SVAT name of the file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileType">Type of the file.</param>
        /// <returns></returns>
        public static ErrorMessageDetail VerifyFileNameSVAT(string fileName, int fileType)
        {
            ErrorMessageDetail e;
            // The SVAT name check has its own entry point, matching the separate id set that
            // GetBatchjobItemsSVAT uses.
            if (!FileValidationBase.VerifyFileNameSVAT(fileName, fileType, out e))
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Does the special validation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static ErrorMessageDetail DoSpecialValidation(System.Data.DataTable data)
        {
            ErrorMessageDetail e;
            // This overload takes only the table, with no period code or fileType, so
            // FileValidationBase must decide from the data alone.
            if (!FileValidationBase.DoSpecialValidation(data, out e))
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// Maps a fileType to the template name of its schedule file. Only the PAYE schedule 01 and
        /// 02 cases and their amendments read periodCode. Every other case ignores it.
        /// </summary>
        public static string GetDefaultFileName(int fileType, string periodCode = null)
        {
            // Stays empty when no case matches, for example for FileType.Unspecify. Callers
            // therefore get an empty string rather than an exception for unknown types.
            string fileName = string.Empty;
            switch (fileType)
            {
                case FileType.VAT01_EXCEL:
                    // The VAT Schedule01 to 04 names contain "v1 7" with a space, while the
                    // Schedule05 names use "v1.7". The names are returned exactly as written.
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE01 v1 7.xlsm";
                    break;
                case FileType.VAT01AMD_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE01_AMENDMENT v1 7.xlsm";
                    break;
                case FileType.VAT02_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE02 v1 7.xlsm";
                    break;
                case FileType.VAT02AMD_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE02_AMENDMENT v1 7.xlsm";
                    break;
                case FileType.VAT03_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE03 v1 7.xlsm";
                    break;
                case FileType.VAT03AMD_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE03_AMENDMENT v1 7.xlsm";
                    break;
                case FileType.VAT04_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE04 v1 7.xlsm";
                    break;
                case FileType.VAT04AMD_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE04_AMENDMENT v1 7.xlsm";
                    break;
                case FileType.VAT05_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE05 v1.7.xlsm";
                    break;
                case FileType.VAT05AMD_EXCEL:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE05_AMENDMENT v1.7.xlsm";
                    break;
                    
                // Schedule06/07 and their amendments carry the "v1 8" template names.
                case FileType.VAT06_SCHEDULE:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE06 v1 8.xlsm";
                    break;
                case FileType.VAT06AMD_SCHEDULE:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE06_AMENDMENT v1 8.xlsm";
                    break;
                case FileType.VAT07_SCHEDULE:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE07 v1 8.xlsm";
                    break;
                case FileType.VAT07AMD_SCHEDULE:
                    fileName = "TIN_PERIODCODE_VAT_SCHEDULE07_AMENDMENT v1 8.xlsm";
                    break;
                #region WHT non-credit
                case FileType.WHT01_CSV:
                    fileName = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT02_CSV:
                    fileName = "TIN_WHT_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT03_CSV:
                    fileName = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT04_CSV:
                    fileName = "TIN_WHT_SCHEDULE04_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT01AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.WHT02AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.WHT03AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.WHT04AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE04_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                #endregion

                #region PAYE non-credit
                case FileType.PAYE01_CSV:
                    // Chooses the name by period code. A code below 1819, such as "1718", gives
                    // the PAYE V1 name. A code from 1819 to 2020, such as "1920", gives the PAYE
                    // V2 name. A code of 2021 or more, such as "2122", gives the APIT V1 name. A
                    // null periodCode converts to 0 and takes the first branch. A non-numeric code
                    // throws FormatException, and a value above 32767 throws OverflowException.
                    if (Convert.ToInt16(periodCode) < 1819)
                    {
                        fileName = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    }
                    else if (Convert.ToInt16(periodCode) >= 1819 && Convert.ToInt16(periodCode) < 2021)
                    {
                        fileName = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
                    }
                    else
                    {
                        fileName = "TIN_APIT_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    }
                    break;
                case FileType.PAYEAMD01_CSV:
                    // Same three period ranges as PAYE01, producing the amendment form of each
                    // name.
                    if (Convert.ToInt16(periodCode) < 1819)
                    {
                        fileName = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    }
                    else if (Convert.ToInt16(periodCode) >= 1819 && Convert.ToInt16(periodCode) < 2021)
                    {
                        fileName = "TIN_PAYE_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
                    }
                    else
                    {
                        fileName = "TIN_APIT_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    }
                    break;
                case FileType.PAYE02_CSV:
                    // Same period ranges and outcomes as PAYE01, but for schedule 02.
                    if (Convert.ToInt16(periodCode) < 1819)
                    {
                        fileName = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    }
                    else if (Convert.ToInt16(periodCode) >= 1819 && Convert.ToInt16(periodCode) < 2021)
                    {
                        fileName = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
                    }
                    else
                    {
                        fileName = "TIN_APIT_SCHEDULE02_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    }
                    break;
                case FileType.APIT03_CSV:
                   // APIT Schedule03 has a single name for every period code, so periodCode is not
                   // read here.
                   fileName = "TIN_APIT_SCHEDULE03_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.PAYEAMD02_CSV:
                    // Same period ranges as PAYE02, producing the amendment names.
                    if (Convert.ToInt16(periodCode) < 1819)
                    {
                        fileName = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    }
                    else if (Convert.ToInt16(periodCode) >= 1819 && Convert.ToInt16(periodCode) < 2021)
                    {
                        fileName = "TIN_PAYE_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
                    }
                    else
                    {
                        fileName = "TIN_APIT_SCHEDULE02_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    }
                    break;
                case FileType.APIT03AMD_CSV:
                    fileName = "TIN_APIT_SCHEDULE03_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                #endregion
                #region SVAT
                case FileType.SVAT_05A_CSV:
                    // These cases switch on FileType.SVAT_* constants, not on the DmsConstants
                    // codes used by GetBatchjobItemsSVAT. A DmsConstants code gets a name here
                    // only if it equals one of these constants.
                    fileName = "RISSVATNO_SVAT05A_YYYYMM_YYYYMMDD.csv";
                    break;
                case FileType.SVAT_05_CSV:
                    fileName = "RISSVATNO_SVAT05_YYYYMM_YYYYMMDD.csv";
                    break;
                case FileType.SVAT_05B_CSV:
                    fileName = "RISSVATNO_SVAT05B_YYYYMM_YYYYMMDD.csv";
                    break;
                case FileType.SVAT_06_CSV:
                    fileName = "RIPSVATNO_SVAT06_YYYYMM_YYYYMMDD.csv";
                    break;
                case FileType.SVAT_07_CSV:
                    fileName = "RISSVATNO_SVAT07_YYYYMM_YYYYMMDD.csv";
                    break;
                #endregion
                #region WHT Credit Schedule
                case FileType.PIT_OriginalCreditSchedule_CSV:
                    // The credit schedules use fixed names whatever the period, one original and
                    // one amendment per tax type.
                    fileName = "TIN_PIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.PIT_AmendedCreditSchedule_CSV:
                    fileName = "TIN_PIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.IIT_OriginalCreditSchedule_CSV:
                    fileName = "TIN_IIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.IIT_AmendedCreditSchedule_CSV:
                    fileName = "TIN_IIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.CIT_OriginalCreditSchedule_CSV:
                    fileName = "TIN_CIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.CIT_AmendedCreditSchedule_CSV:
                    fileName = "TIN_CIT_WHTSCHEDULE_PERIOCODE_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                #endregion
                // WHT format change wef 1819
                #region WHT_1819 Schedule
                case FileType.WHT01_1819_CSV:
                    // Files in the 1819 format keep the same name layout as the older WHT names
                    // but end in V2. Schedules 02A and 02B replace the single schedule 02.
                    fileName = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
                    break;
                case FileType.WHT02A_1819_CSV:
                    fileName = "TIN_WHT_SCHEDULE02A_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
                    break;
                case FileType.WHT02B_1819_CSV:
                    fileName = "TIN_WHT_SCHEDULE02B_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
                    break;
                case FileType.WHT03_1819_CSV:
                    fileName = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_ORIGINAL_V2.csv";
                    break;
                case FileType.WHT01_1819_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE01_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
                    break;
                case FileType.WHT02A_1819_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE02A_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
                    break;
                case FileType.WHT02B_1819_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE02B_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
                    break;
                case FileType.WHT03_1819_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE03_PERIOCODE_YYYYMMDD_AMENDMENT_V2.csv";
                    break;
                #endregion

                // WHT format change wef 21/22(1 JAN -2021)

                #region WHT_2021 Schedule
                case FileType.WHT01_XXXX_CSV:
                    // For the 2021 format, XXXX stays in the returned name where the older names
                    // show PERIOCODE.
                    fileName = "TIN_WHT_SCHEDULE01_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT02A_XXXX_CSV:
                    fileName = "TIN_WHT_SCHEDULE02A_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT02B_XXXX_CSV:
                    fileName = "TIN_WHT_SCHEDULE02B_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.WHT01_XXXX_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE01_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.WHT02A_XXXX_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE02A_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                case FileType.WHT02B_XXXX_AMD_CSV:
                    fileName = "TIN_WHT_SCHEDULE02B_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
                    break;

                case FileType.APPENDIX04_SCHEDULE_04:
                    // Appendix 04 Schedule 04 shares the SCHEDULE04 wording with WHT04_CSV, but it
                    // uses the XXXX layout and is a separate fileType.
                    fileName = "TIN_WHT_SCHEDULE04_XXXX_YYYYMMDD_ORIGINAL_V1.csv";
                    break;
                case FileType.APPENDIX04_SCHEDULE_04_AMD:
                    fileName = "TIN_WHT_SCHEDULE04_XXXX_YYYYMMDD_AMENDMENT_V1.csv";
                    break;
                    #endregion
            }
            // Every case assigns the name and breaks, so this is the single exit point, whether or
            // not a case matched.
            return fileName;
        }
    }
}
