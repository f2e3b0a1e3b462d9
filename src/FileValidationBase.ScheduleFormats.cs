/*
 * Builds the list of schedule file formats the verifier accepts, and for each format gives the
 * column headers whose values are checked as dates. GetScheduleValidationInfo returns
 * ScheduleFileValidationModel entries. Each entry pairs a schedule code with an optional base
 * code, and with either a format constant or a file-name pattern. DateCheckColumns takes a numeric
 * file format and returns the headers that format treats as dates, or an empty list when it has
 * none. Neither method keeps state between calls, and each call builds a new list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessEntity.Models;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Each entry is first created in a local variable, grouped by tax type, and the variables
        /// are then appended in a separate block. A new entry must be both declared and added, or
        /// it is never returned. Every constructor call passes 220 first and a short code second.
        /// The third argument is a nullable short: null for base schedules, and the base schedule's
        /// code for most amendments. The last argument is the format constant, or a pattern string
        /// for the SVAT entries. Every declared variable is added exactly once.
        /// </summary>
        private static List<ScheduleFileValidationModel> GetScheduleValidationInfo()
        {
            // A new list is built on each call, so a caller may change the result without
            // affecting later calls.
            List<ScheduleFileValidationModel> _scheduleList = new List<ScheduleFileValidationModel>();

            #region WHT Schedule

            // In these base WHT entries the code and the last argument are the same format
            // constant. The third argument is null, as it is for every non-amendment entry in this
            // method.
            ScheduleFileValidationModel whtSchedule1 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule01, null, CommonConstants.ValidatedFileFormat.WHTSchedule01);
            ScheduleFileValidationModel whtSchedule2 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule02, null, CommonConstants.ValidatedFileFormat.WHTSchedule02);
            ScheduleFileValidationModel whtSchedule3 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule03, null, CommonConstants.ValidatedFileFormat.WHTSchedule03);
            ScheduleFileValidationModel whtSchedule4 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule04, null, CommonConstants.ValidatedFileFormat.WHTSchedule04);

            // Amendment
            ScheduleFileValidationModel whtSchedule01Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule01Amendment, (short)CommonConstants.ValidatedFileFormat.WHTSchedule01, CommonConstants.ValidatedFileFormat.WHTSchedule01Amendment);
            // Each amendment uses its own Amendment constant as both code and format, and its base
            // schedule's constant as the third argument. For example, WHTSchedule02Amendment
            // points back to WHTSchedule02.
            ScheduleFileValidationModel whtSchedule02Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule02Amendment, (short)CommonConstants.ValidatedFileFormat.WHTSchedule02, CommonConstants.ValidatedFileFormat.WHTSchedule02Amendment);
            ScheduleFileValidationModel whtSchedule03Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule03Amendment, (short)CommonConstants.ValidatedFileFormat.WHTSchedule03, CommonConstants.ValidatedFileFormat.WHTSchedule03Amendment);
            ScheduleFileValidationModel whtSchedule04Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHTSchedule04Amendment, (short)CommonConstants.ValidatedFileFormat.WHTSchedule04, CommonConstants.ValidatedFileFormat.WHTSchedule04Amendment);
            #endregion

            #region WHT Schedule Wef 01/01/2021
            // NEW

            ScheduleFileValidationModel newWhtSchedule01 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule01, null, CommonConstants.ValidatedFileFormat.NewWHTSchedule01);
            // The variable newWhtSchedule02 holds the 02A format. 02A and 02B are separate entries
            // with separate codes and no link between them.
            ScheduleFileValidationModel newWhtSchedule02 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule02A, null, CommonConstants.ValidatedFileFormat.NewWHTSchedule02A);
            ScheduleFileValidationModel newWhtSchedule02B = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule02B, null, CommonConstants.ValidatedFileFormat.NewWHTSchedule02B);
            ScheduleFileValidationModel newWhtSchedule03 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule03, null, CommonConstants.ValidatedFileFormat.NewWHTSchedule03);

            // Amendment
            ScheduleFileValidationModel newWhtSchedule01Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule01Amendment, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule01, CommonConstants.ValidatedFileFormat.NewWHTSchedule01Amendment);
            // The 02A and 02B amendments each point at their own base, NewWHTSchedule02A and
            // NewWHTSchedule02B, not at a shared schedule 02.
            ScheduleFileValidationModel newWhtSchedule02AAmendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule02AAmendment, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule02A, CommonConstants.ValidatedFileFormat.NewWHTSchedule02AAmendment);
            ScheduleFileValidationModel newWhtSchedule02BAmendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule02BAmendment, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule02B, CommonConstants.ValidatedFileFormat.NewWHTSchedule02BAmendment);
            ScheduleFileValidationModel newWhtSchedule03Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule03Amendment, (short)CommonConstants.ValidatedFileFormat.NewWHTSchedule03, CommonConstants.ValidatedFileFormat.NewWHTSchedule03Amendment);
            #endregion

            #region WHTC Schedule added 11/01/2021

            // The WHT2 group declares schedules 01, 02A and 02B here and schedule 04 further down.
            // All of them follow the same base-and-amendment pattern as the other WHT groups.
            ScheduleFileValidationModel wht2Schedule1 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule01, null, CommonConstants.ValidatedFileFormat.WHT2Schedule01);
            ScheduleFileValidationModel wht2Schedule02A = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule02A, null, CommonConstants.ValidatedFileFormat.WHT2Schedule02A);
            ScheduleFileValidationModel wht2Schedule02B = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule02B, null, CommonConstants.ValidatedFileFormat.WHT2Schedule02B);
            // Amendment
            ScheduleFileValidationModel wht2Schedule01Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule01Amendment, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule01, CommonConstants.ValidatedFileFormat.WHT2Schedule01Amendment);
            ScheduleFileValidationModel wht2Schedule02AAmendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule02AAmendment, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule02A, CommonConstants.ValidatedFileFormat.WHT2Schedule02AAmendment);
            ScheduleFileValidationModel wht2Schedule02BAmendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule02BAmendment, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule02B, CommonConstants.ValidatedFileFormat.WHT2Schedule02BAmendment);

            // wef 15/01/2024
            ScheduleFileValidationModel wht2Schedule04 = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule04, null, CommonConstants.ValidatedFileFormat.WHT2Schedule04);
            // The schedule 04 amendment links back to WHT2Schedule04, and both are appended at the
            // very end of the list.
            ScheduleFileValidationModel wht2Schedule04Amendment = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule04Amendment, (short)CommonConstants.ValidatedFileFormat.WHT2Schedule04, CommonConstants.ValidatedFileFormat.WHT2Schedule04Amendment);


            #endregion

            #region PAYE schedule

            // In the PAYE group, each base schedule uses its own constant for both the code and
            // the format.
            ScheduleFileValidationModel schedule01PayeFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule01, null, CommonConstants.ValidatedFileFormat.PAYESchedule01);
            // The APIT entries for schedules 01 and 02 pass PAYESchedule01 or PAYESchedule02 as
            // their code and differ from the PAYE entries only in the last argument. The code
            // alone therefore cannot tell a PAYE 01 file from an APIT 01 file.
            ScheduleFileValidationModel schedule01APITFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule01, null, CommonConstants.ValidatedFileFormat.APITSchedule01);
            ScheduleFileValidationModel schedule02PayeFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule02, null, CommonConstants.ValidatedFileFormat.PAYESchedule02);
            ScheduleFileValidationModel schedule02APITFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule02, null, CommonConstants.ValidatedFileFormat.APITSchedule02);
            // APIT schedule 03 has no PAYE counterpart and uses APITSchedule03 for both the code
            // and the format.
            ScheduleFileValidationModel schedule03APITFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.APITSchedule03, null, CommonConstants.ValidatedFileFormat.APITSchedule03);

            // Amendment
            ScheduleFileValidationModel schedule01PayeAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule01Amendment, (short)CommonConstants.ValidatedFileFormat.PAYESchedule01, CommonConstants.ValidatedFileFormat.PAYESchedule01Amendment);
            // The APIT amendments for 01 and 02 likewise reuse the PAYE amendment code and the
            // PAYE base code. A PAYE amendment and the APIT amendment of the same schedule thus
            // carry identical second and third arguments.
            ScheduleFileValidationModel schedule01APITAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule01Amendment, (short)CommonConstants.ValidatedFileFormat.PAYESchedule01, CommonConstants.ValidatedFileFormat.APITSchedule01Amendment);
            ScheduleFileValidationModel schedule02PayeAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule02Amendment, (short)CommonConstants.ValidatedFileFormat.PAYESchedule02, CommonConstants.ValidatedFileFormat.PAYESchedule02Amendment);
            ScheduleFileValidationModel schedule02APITAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PAYESchedule02Amendment, (short)CommonConstants.ValidatedFileFormat.PAYESchedule02, CommonConstants.ValidatedFileFormat.APITSchedule02Amendment);
            // Only the schedule 03 amendment is fully APIT: its code is APITSchedule03Amendment
            // and its base is APITSchedule03.
            ScheduleFileValidationModel schedule03APITAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.APITSchedule03Amendment, (short)CommonConstants.ValidatedFileFormat.APITSchedule03, CommonConstants.ValidatedFileFormat.APITSchedule03Amendment);

            #endregion

            #region VAT schedule

            // VAT base schedules 01 to 07 each have a matching amendment below. Schedules 05, 06
            // and 07 also get SVAT pattern entries.
            ScheduleFileValidationModel schedule01VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule01, null, CommonConstants.ValidatedFileFormat.VATSchedule01);
            ScheduleFileValidationModel schedule02VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule02, null, CommonConstants.ValidatedFileFormat.VATSchedule02);
            ScheduleFileValidationModel schedule03VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule03, null, CommonConstants.ValidatedFileFormat.VATSchedule03);
            ScheduleFileValidationModel schedule04VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule04, null, CommonConstants.ValidatedFileFormat.VATSchedule04);
            ScheduleFileValidationModel schedule05VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule05, null, CommonConstants.ValidatedFileFormat.VATSchedule05);
            ScheduleFileValidationModel schedule06VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule06, null, CommonConstants.ValidatedFileFormat.VATSchedule06);
            ScheduleFileValidationModel schedule07VATFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule07, null, CommonConstants.ValidatedFileFormat.VATSchedule07);

            // The SVAT entries pass a file-name pattern instead of a format constant. Two digit
            // runs joined by underscores come before the suffix, so a name such as
            // 101_2_SVAT05.CSV fits the pattern.
            ScheduleFileValidationModel schedule05VATFileSvat05 = new ScheduleFileValidationModel(220, Constants.ASMTScheduleTypeSvat.SVAT_05, null, "(\\d+)_(\\d+)_SVAT05.CSV");
            // The SVAT entries take their codes from Constants.ASMTScheduleTypeSvat, a different
            // set of constants from the VAT formats. Schedule 05 has three variants, 05, 05A and
            // 05B, and each has its own pattern.
            ScheduleFileValidationModel schedule05AVATFileSvat05A = new ScheduleFileValidationModel(220, Constants.ASMTScheduleTypeSvat.SVAT_05A, null, "(\\d+)_(\\d+)_SVAT05A.CSV");
            ScheduleFileValidationModel schedule05BVATFileSvat05B = new ScheduleFileValidationModel(220, Constants.ASMTScheduleTypeSvat.SVAT_05B, null, "(\\d+)_(\\d+)_SVAT05B.CSV");
            ScheduleFileValidationModel schedule06VATFileSvat06 = new ScheduleFileValidationModel(220, Constants.ASMTScheduleTypeSvat.SVAT_06, null, "(\\d+)_(\\d+)_SVAT06.CSV");
            ScheduleFileValidationModel schedule07VATFileSvat07 = new ScheduleFileValidationModel(220, Constants.ASMTScheduleTypeSvat.SVAT_07, null, "(\\d+)_(\\d+)_SVAT07.CSV");

            // Each VAT amendment uses its own Amendment constant as code and format, with the
            // matching base VAT schedule as the third argument. There are no SVAT amendment
            // entries.
            ScheduleFileValidationModel schedule01VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule01Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule01, CommonConstants.ValidatedFileFormat.VATSchedule01Amendment);
            ScheduleFileValidationModel schedule02VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule02Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule02, CommonConstants.ValidatedFileFormat.VATSchedule02Amendment);
            ScheduleFileValidationModel schedule03VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule03Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule03, CommonConstants.ValidatedFileFormat.VATSchedule03Amendment);
            ScheduleFileValidationModel schedule04VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule04Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule04, CommonConstants.ValidatedFileFormat.VATSchedule04Amendment);
            ScheduleFileValidationModel schedule05VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule05Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule05, CommonConstants.ValidatedFileFormat.VATSchedule05Amendment);
            ScheduleFileValidationModel schedule06VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule06Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule06, CommonConstants.ValidatedFileFormat.VATSchedule06Amendment);
            ScheduleFileValidationModel schedule07VATAmendmentFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.VATSchedule07Amendment, (short)CommonConstants.ValidatedFileFormat.VATSchedule07, CommonConstants.ValidatedFileFormat.VATSchedule07Amendment);

            #endregion

            #region WHT credit schedule

            // WHT credit schedules come in three variants, IIT, PIT and CIT, each with its own
            // format constant.
            ScheduleFileValidationModel schedule01WHTCFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.IITWHTCredit, null, CommonConstants.ValidatedFileFormat.IITWHTCredit);
            ScheduleFileValidationModel schedule01pWHTCFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PITWHTCredit, null, CommonConstants.ValidatedFileFormat.PITWHTCredit);
            ScheduleFileValidationModel schedule01cWHTCFile = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.CITWHTCredit, null, CommonConstants.ValidatedFileFormat.CITWHTCredit);

            // Unlike the other amendment groups, these WHT credit amendments pass null as the
            // third argument. They therefore carry no link to the IIT, PIT or CIT base entries
            // above.
            ScheduleFileValidationModel schedule01WHTCFileAmed = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.IITWHTCreditAmendment, null, CommonConstants.ValidatedFileFormat.IITWHTCreditAmendment);
            ScheduleFileValidationModel schedule01pWHTCFileAmed = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.PITWHTCreditAmendment, null, CommonConstants.ValidatedFileFormat.PITWHTCreditAmendment);
            ScheduleFileValidationModel schedule01cWHTCFileAmed = new ScheduleFileValidationModel(220, (short)CommonConstants.ValidatedFileFormat.CITWHTCreditAmendment, null, CommonConstants.ValidatedFileFormat.CITWHTCreditAmendment);

            #endregion

            // Entries are appended in a different order from the declarations: WHT, PAYE, VAT,
            // SVAT, new WHT, WHT credit, then WHT2. The list keeps this order, which matters to
            // any caller that takes the first matching entry.
            _scheduleList.Add(whtSchedule1);
            _scheduleList.Add(whtSchedule2);
            _scheduleList.Add(whtSchedule3);
            _scheduleList.Add(whtSchedule4);
            _scheduleList.Add(whtSchedule01Amendment);
            _scheduleList.Add(whtSchedule02Amendment);
            _scheduleList.Add(whtSchedule03Amendment);
            _scheduleList.Add(whtSchedule04Amendment);


            // Each PAYE entry is added directly before its APIT twin. For schedules 01 and 02, a
            // search by code in list order therefore meets the PAYE entry first.
            _scheduleList.Add(schedule01PayeFile);
            _scheduleList.Add(schedule01APITFile);
            _scheduleList.Add(schedule02PayeFile);
            _scheduleList.Add(schedule02APITFile);
            _scheduleList.Add(schedule03APITFile);
            _scheduleList.Add(schedule01PayeAmendmentFile);
            _scheduleList.Add(schedule01APITAmendmentFile);
            _scheduleList.Add(schedule02PayeAmendmentFile);
            _scheduleList.Add(schedule02APITAmendmentFile);
            _scheduleList.Add(schedule03APITAmendmentFile);


            // All seven VAT bases are added first, then all seven amendments, rather than each
            // base followed by its amendment.
            _scheduleList.Add(schedule01VATFile);
            _scheduleList.Add(schedule02VATFile);
            _scheduleList.Add(schedule03VATFile);
            _scheduleList.Add(schedule04VATFile);
            _scheduleList.Add(schedule05VATFile);
            _scheduleList.Add(schedule06VATFile);
            _scheduleList.Add(schedule07VATFile);
            _scheduleList.Add(schedule01VATAmendmentFile);
            _scheduleList.Add(schedule02VATAmendmentFile);
            _scheduleList.Add(schedule03VATAmendmentFile);
            _scheduleList.Add(schedule04VATAmendmentFile);
            _scheduleList.Add(schedule05VATAmendmentFile);
            _scheduleList.Add(schedule06VATAmendmentFile);
            _scheduleList.Add(schedule07VATAmendmentFile);

            // The SVAT pattern entries come after every VAT format entry.
            _scheduleList.Add(schedule05VATFileSvat05);
            _scheduleList.Add(schedule05AVATFileSvat05A);
            _scheduleList.Add(schedule05BVATFileSvat05B);
            _scheduleList.Add(schedule06VATFileSvat06);
            _scheduleList.Add(schedule07VATFileSvat07);

            // The new WHT entries are added here, after the VAT and SVAT groups, although they are
            // declared right after the original WHT group.
            _scheduleList.Add(newWhtSchedule01);
            _scheduleList.Add(newWhtSchedule02);
            _scheduleList.Add(newWhtSchedule02B);
            _scheduleList.Add(newWhtSchedule03);
            _scheduleList.Add(newWhtSchedule01Amendment);
            _scheduleList.Add(newWhtSchedule02AAmendment);
            _scheduleList.Add(newWhtSchedule02BAmendment);
            _scheduleList.Add(newWhtSchedule03Amendment);


            // WHT credit entries are added in the order CIT, PIT, IIT, each base followed by its
            // amendment, which is the reverse of their declaration order.
            _scheduleList.Add(schedule01cWHTCFile);
            _scheduleList.Add(schedule01cWHTCFileAmed);
            _scheduleList.Add(schedule01pWHTCFile);
            _scheduleList.Add(schedule01pWHTCFileAmed);
            _scheduleList.Add(schedule01WHTCFile);
            _scheduleList.Add(schedule01WHTCFileAmed);
            // The WHT2 entries close the list, with schedule 04 and its amendment last.
            _scheduleList.Add(wht2Schedule1);
            _scheduleList.Add(wht2Schedule02A);
            _scheduleList.Add(wht2Schedule02B);
            _scheduleList.Add(wht2Schedule01Amendment);
            _scheduleList.Add(wht2Schedule02AAmendment);
            _scheduleList.Add(wht2Schedule02BAmendment);
            _scheduleList.Add(wht2Schedule04);
            _scheduleList.Add(wht2Schedule04Amendment);

            // Returns 59 entries: 8 WHT, 10 PAYE and APIT, 14 VAT, 5 SVAT, 8 new WHT, 6 WHT credit
            // and 8 WHT2.
            return _scheduleList;
        }

        /// <summary>
        /// Maps a file format number to the column headers whose values are checked as dates.
        /// fileType is compared against the int values of ValidatedFileFormat members, and each
        /// base schedule here gets exactly the same columns as its amendment. Any fileType that
        /// matches no case label yields an empty list rather than an error. No case is written for
        /// NewWHTSchedule01, 02A or 02B, WHTSchedule04, or the WHT2, WHT credit and SVAT formats.
        /// </summary>
        private static List<string> DateCheckColumns(int fileType)
        {
            // A new list is built on each call, and columns come back in the order they are added
            // within a case.
            List<string> _columnArr = new List<string>();
            // C# rejects duplicate case labels at compile time, so each listed format must have a
            // distinct int value. A format cannot appear twice with different columns.
            switch (fileType)
            {
                // PAYE schedule 01 checks the employment start and end columns, named through
                // PAYEConstants.Schedule01ColumnName rather than as literals.
                case (int)CommonConstants.ValidatedFileFormat.PAYESchedule01:
                    _columnArr.Add(PAYEConstants.Schedule01ColumnName.EmploymentFromDateColName);
                    _columnArr.Add(PAYEConstants.Schedule01ColumnName.EmploymentEndDateColName);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.PAYESchedule01Amendment:
                    _columnArr.Add(PAYEConstants.Schedule01ColumnName.EmploymentFromDateColName);
                    _columnArr.Add(PAYEConstants.Schedule01ColumnName.EmploymentEndDateColName);
                    break;
                // Schedule 02 also checks the direction date, and it lists the end date before the
                // start date, unlike schedule 01.
                case (int)CommonConstants.ValidatedFileFormat.PAYESchedule02:
                    _columnArr.Add(PAYEConstants.Schedule02ColumnName.DirectionDateColName);
                    _columnArr.Add(PAYEConstants.Schedule02ColumnName.EmploymentEndDateColName);
                    _columnArr.Add(PAYEConstants.Schedule02ColumnName.EmploymentFromDateColName);
                    break;
                // APIT schedule 03 uses the Schedule03 column names from PAYEConstants. The APIT
                // 01 and 02 entries in the list above carry PAYE codes, so a caller passing those
                // codes gets the PAYE columns.
                case (int)CommonConstants.ValidatedFileFormat.APITSchedule03:
                    _columnArr.Add(PAYEConstants.Schedule03ColumnName.EmploymentFromDateColName);
                    _columnArr.Add(PAYEConstants.Schedule03ColumnName.EmploymentEndDateColName);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.APITSchedule03Amendment:
                    _columnArr.Add(PAYEConstants.Schedule03ColumnName.EmploymentFromDateColName);
                    _columnArr.Add(PAYEConstants.Schedule03ColumnName.EmploymentEndDateColName);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.PAYESchedule02Amendment:
                    _columnArr.Add(PAYEConstants.Schedule02ColumnName.DirectionDateColName);
                    _columnArr.Add(PAYEConstants.Schedule02ColumnName.EmploymentEndDateColName);
                    _columnArr.Add(PAYEConstants.Schedule02ColumnName.EmploymentFromDateColName);
                    break;
                // The VAT cases write most headers as string literals rather than constants, and
                // the letter case varies between schedules. VAT07 uses "Invoice date" with a
                // lower-case d, while 01, 02 and 04 use "Invoice Date".
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule01:
                    _columnArr.Add("Invoice Date");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule01Amendment:
                    _columnArr.Add("Invoice Date");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule02:
                    _columnArr.Add("Invoice Date");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule02Amendment:
                    _columnArr.Add("Invoice Date");
                    break;
                // Schedule 03 checks the two Cusdec date columns.
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule03:
                    _columnArr.Add("Cusdec Date");
                    _columnArr.Add("Cusdec Reg Date");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule03Amendment:
                    _columnArr.Add("Cusdec Date");
                    _columnArr.Add("Cusdec Reg Date");
                    break;
                // Schedule 04 checks the credit or debit note date first, then the invoice date.
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule04:
                    _columnArr.Add("Date of Tax Credit / Tax Debit Note");
                    _columnArr.Add("Invoice Date");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule04Amendment:
                    _columnArr.Add("Date of Tax Credit / Tax Debit Note");
                    _columnArr.Add("Invoice Date");
                    break;
                // Schedule 05 is the only VAT case that takes its column name from a constant,
                // Constants.VATSchedule05ColumnName.InvoiceDateColumn.
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule05:
                    _columnArr.Add(Constants.VATSchedule05ColumnName.InvoiceDateColumn);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule05Amendment:
                    _columnArr.Add(Constants.VATSchedule05ColumnName.InvoiceDateColumn);
                    break;
                // Schedules 06 and 07 both check "Payment Date (Received/Receivable)". It is
                // paired with the exportation date for 06 and with the invoice date for 07.
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule06:
                    _columnArr.Add("Date of exportation");
                    _columnArr.Add("Payment Date (Received/Receivable)");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule06Amendment:
                    _columnArr.Add("Date of exportation");
                    _columnArr.Add("Payment Date (Received/Receivable)");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule07:
                    _columnArr.Add("Invoice date");
                    _columnArr.Add("Payment Date (Received/Receivable)");
                    break;
                case (int)CommonConstants.ValidatedFileFormat.VATSchedule07Amendment:
                    _columnArr.Add("Invoice date");
                    _columnArr.Add("Payment Date (Received/Receivable)");
                    break;

                // The WHT cases cover only the original schedules 01 to 03 and the new schedule
                // 03. Each uses a column constant from WHTConstants.
                case (int)CommonConstants.ValidatedFileFormat.WHTSchedule01:
                    _columnArr.Add(WHTConstants.Schedule01ColumnName.DeductedDate);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.WHTSchedule01Amendment:
                    _columnArr.Add(WHTConstants.Schedule01ColumnName.DeductedDate);
                    break;
                // Schedule 02 checks two dates: maturity and commencement.
                case (int)CommonConstants.ValidatedFileFormat.WHTSchedule02:
                    _columnArr.Add(WHTConstants.Schedule02ColumnName.DateofMaturity);
                    _columnArr.Add(WHTConstants.Schedule02ColumnName.DateofCommencementofDepositDebtSecurity);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.WHTSchedule02Amendment:
                    _columnArr.Add(WHTConstants.Schedule02ColumnName.DateofMaturity);
                    _columnArr.Add(WHTConstants.Schedule02ColumnName.DateofCommencementofDepositDebtSecurity);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.WHTSchedule03:
                    _columnArr.Add(WHTConstants.Schedule03ColumnName.DateofpaymentEventAuction);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.WHTSchedule03Amendment:
                    _columnArr.Add(WHTConstants.Schedule03ColumnName.DateofpaymentEventAuction);
                    break;
                // New schedule 03 uses its own constant from WHTConstants.NewSchedule03ColumnName,
                // not the one used for the original schedule 03.
                case (int)CommonConstants.ValidatedFileFormat.NewWHTSchedule03:
                    _columnArr.Add(WHTConstants.NewSchedule03ColumnName.DateofDistribution);
                    break;
                case (int)CommonConstants.ValidatedFileFormat.NewWHTSchedule03Amendment:
                    _columnArr.Add(WHTConstants.NewSchedule03ColumnName.DateofDistribution);
                    break;
            }

            // Returns the filled list, or an empty list when no case matched. The result is never
            // null.
            return _columnArr;
        }
    }
}
