/*
 * Picks a schedule-specific validator for an uploaded DataTable based on the numeric file type,
 * runs its basic checks, and then, for most schedules, a separate date check. The results are
 * packed into an ErrorMessageDetail with a header and a list of per-serial messages. Every branch
 * follows the same order: build the validator, set its amendment flag and its error cap from the
 * shared NumberOfErrorsToStop member, and only then call DoBasicValidation. The date check runs
 * only when the basic checks pass. Two further entry points look for repeated serial numbers, and
 * the PAYE one also compares employee TINs with the employer TIN before handing its running
 * results to another DoSpecialValidation overload.
 */
using VELREZA.Assessment.BusinessComponent;
using VELREZA.Assessment.BusinessEntity.Constants;
using VELREZA.Assessment.BusinessEntity.Models;
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileValidationBase
    {
        /// <summary>
        /// Returns true with a null errorMessage for file types that match no case. Returns false
        /// when the date check fails. In every other case it returns whatever the chosen
        /// validator's DoBasicValidation returned, with errorMessage set to a detail object holding
        /// the validator's header and messages. periodcode is read only by the PAYE schedule one
        /// and two cases and the withholding tax credit IIT_PIT cases.
        /// </summary>
        public static bool DoBasicValidation(int fileType, DataTable data, int periodcode, out ErrorMessageDetail errorMessage)
        {
            // Only the default branch leaves this null; every path past the switch assigns a
            // detail object before returning.
            errorMessage = null;
            ScheduleValidateBase validateBase;
            // In branches that run a date check, this instance is replaced by the detail that
            // check writes to its out parameter, whether the check passes or fails. The
            // validator's messages are then added to that replacement.
            ErrorMessageDetail errorMessageDetail = new ErrorMessageDetail();
            // Stays true when a case has no date step or when basic validation failed and the date
            // step was skipped. So the date-failure branch after the switch is reached only when
            // the basic checks passed and the date check then failed.
            bool dateFormatValidationResult = true;
            bool basicValidationRes = true;
            // In each case the amendment flag and the error cap are set before DoBasicValidation,
            // so the validator already has them when it runs. Payment cases pass false and
            // amendment cases pass true.
            switch (fileType)
            {
                #region VAT Schedule
                // All VAT cases run CheckDateFormat afterwards. The format handed to basic
                // validation differs by schedule: DateFormat for schedules one to four,
                // DateTimeFormat for five, and VATScheduleDateFormat for six and seven.
                case FileTypes.VATScheduleFileTypes.ScheduleOnePayment:
                    validateBase = new VATSchedule01Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        // The out argument overwrites errorMessageDetail here even when the check
                        // succeeds, so later additions go into the detail object the checker
                        // produced.
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleOneAmendment:
                    validateBase = new VATSchedule01AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;

                case FileTypes.VATScheduleFileTypes.ScheduleTwoPayment:
                    validateBase = new VATSchedule02Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleTwoAmendment:
                    validateBase = new VATSchedule02AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;

                case FileTypes.VATScheduleFileTypes.ScheduleThreePayment:
                    validateBase = new VATSchedule03Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleThreeAmendment:
                    validateBase = new VATSchedule03AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleFourPayment:
                          validateBase = new VATSchedule04Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleFourAmendment:
                    validateBase = new VATSchedule04AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                // Schedule five payment and amendment switch the basic-validation format to
                // DateTimeFormat.
                case FileTypes.VATScheduleFileTypes.ScheduleFivePayment:
                    validateBase = new VATSchedule05Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateTimeFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleFiveAmendment:
                    validateBase = new VATSchedule05AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateTimeFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                // Schedules six and seven use VATScheduleDateFormat for basic validation but still
                // call the same CheckDateFormat helper afterwards.
                case FileTypes.VATScheduleFileTypes.ScheduleSixPayment:
                    validateBase = new VATSchedule06Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.VATScheduleDateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleSixAmendment:
                    validateBase = new VATSchedule06AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.VATScheduleDateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleSevenPayment:
                    validateBase = new VATSchedule07Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.VATScheduleDateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.VATScheduleFileTypes.ScheduleSevenAmendment:
                    validateBase = new VATSchedule07AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.VATScheduleDateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                #endregion VAT Schedule

                #region WHT Schedule
                // WHT cases follow basic validation with CheckDateTimeFormat, which routes to
                // CheckDateFormatWHT instead of the VAT/PAYE date routine.
                case FileTypes.WHTScheduleFileTypes.ScheduleOnePayment:
                    validateBase = new WHTSchedule01Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WHTScheduleFileTypes.ScheduleTwoPayment:
                    validateBase = new WHTSchedule02Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WHTScheduleFileTypes.ScheduleThreePayment:
                    validateBase = new WHTSchedule03Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    // Schedule three, payment and amendment alike, validates with DateTimeFormat;
                    // the other WHT schedules use DateFormat.
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateTimeFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                // Schedule four has no date step, so its outcome rests on basic validation alone
                // and dateFormatValidationResult stays true.
                case FileTypes.WHTScheduleFileTypes.ScheduleFourPayment:
                    validateBase = new WHTSchedule04Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;

                case FileTypes.WHTScheduleFileTypes.ScheduleOneAmendment:
                    validateBase = new WHTSchedule01AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WHTScheduleFileTypes.ScheduleTwoAmendment:
                    validateBase = new WHTSchedule02AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WHTScheduleFileTypes.ScheduleThreeAmendment:
                    validateBase = new WHTSchedule03AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateTimeFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                // Like the payment variant, schedule four amendment skips the date step.
                case FileTypes.WHTScheduleFileTypes.ScheduleFourAmendment:
                    validateBase = new WHTSchedule04AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                #endregion WHT Schedule

                #region PAYE Schedule
                // periodcode chooses the validator. For example, 1718 gives
                // PAYESchedule01Validation, while 1819 or any larger value such as 2526 gives
                // PAYESchedule01ValidationWef1819. Schedule two below splits on the same
                // threshold.
                case FileTypes.PAYEScheduleFileTypes.ScheduleOnePayment:
                    if (periodcode < 1819)
                    {
                        validateBase = new PAYESchedule01Validation(data);
                    }
                    else
                    {
                        validateBase = new PAYESchedule01ValidationWef1819(data);
                    }
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.PAYEScheduleFileTypes.ScheduleOneAmendment:
                    if (periodcode < 1819)
                    {
                        validateBase = new PAYESchedule01AmendmentValidation(data);
                    }
                    else
                    {
                        validateBase = new PAYESchedule01AmendmentValidationWef1819(data);
                    }
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.PAYEScheduleFileTypes.ScheduleTwoPayment:
                    if (periodcode < 1819)
                    {
                        validateBase = new PAYESchedule02Validation(data);
                    }
                    else
                    {
                        validateBase = new PAYESchedule02ValidationWef1819(data);
                    }
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.PAYEScheduleFileTypes.ScheduleTwoAmendment:
                    if (periodcode < 1819)
                    {
                        validateBase = new PAYESchedule02AmendmentValidation(data);
                    }
                    else
                    {
                       validateBase = new PAYESchedule02AmendmentValidationWef1819(data);
                    }
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;

                // PAYE schedule three is handled by the APITSchedule03 classes and does not vary
                // with periodcode.
                case FileTypes.PAYEScheduleFileTypes.ScheduleThreePayment:
                    validateBase = new APITSchedule03Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.PAYEScheduleFileTypes.ScheduleThreeAmendment:
                    validateBase = new APITSchedule03AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                #endregion PAYE Schedule

                #region SVAT Schedule
                // SVAT schedules one and two never call SetIsAmendment, so they keep whatever flag
                // the validator holds by default. None of the SVAT cases run a date step.
                case FileTypes.SVATScheduleFileTypes.ScheduleOne:
                    validateBase = new SVAT_05AValidate(data);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.SVATScheduleFileTypes.ScheduleTwo:
                    validateBase = new SVAT_05Validate(data);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.SVATScheduleFileTypes.ScheduleThree:
                    validateBase = new SVAT_05BValidate(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.SVATScheduleFileTypes.ScheduleFour:
                    validateBase = new SVAT_06Validate(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.SVATScheduleFileTypes.ScheduleFive:
                    validateBase = new SVAT_07Validate(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                #endregion SVAT Schedule

                #region WHT New Schedule
                // In the WHT New group only schedule three, payment and amendment, runs the date
                // step. The other schedules return on basic validation alone.
                case FileTypes.WHTNewScheduleFileTypes.ScheduleOnePayment:
                    validateBase = new WHTNewSchedule01Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleOneAmendement:
                    validateBase = new WHTNewSchedule01AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleTwoAPayment:
                    validateBase = new WHTSchedule02AValidation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleTwoAAmendment:
                    validateBase = new WHTNewSchedule02AAmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleTwoBPayment:
                    validateBase = new WHTSchedule02BValidation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleTwoBAmendment:
                    validateBase = new WHTNewSchedule02BAmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleThreePayment:
                    validateBase = new WHTNewSchedule03Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateTimeFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WHTNewScheduleFileTypes.ScheduleThreeAmendment:
                    validateBase = new WHTNewSchedule03AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateTimeFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                #endregion

                #region WithHoldingTaxCredit Schedule IIT_PIT
                // The same IIT_PIT validator class serves schedules one and two. periodcode goes
                // into its constructor, so any period-dependent rules live inside that class
                // rather than in this switch.
                case FileTypes.WithHoldingTaxCreditFileTypes.ScheduleOnePayment:
                    validateBase = new WithHoldingTaxCreditValidation_IIT_PIT(data, periodcode);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WithHoldingTaxCreditFileTypes.ScheduleOneAmendment:
                    validateBase = new WithHoldingTaxCreditAmendmentValidation_IIT_PIT(data, periodcode);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;

                case FileTypes.WithHoldingTaxCreditFileTypes.ScheduleTwoPayment:
                    validateBase = new WithHoldingTaxCreditValidation_IIT_PIT(data, periodcode);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WithHoldingTaxCreditFileTypes.ScheduleTwoAmendment:
                    validateBase = new WithHoldingTaxCreditAmendmentValidation_IIT_PIT(data, periodcode);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                #endregion WithHoldingTaxCredit Schedule IIT_PIT

                #region WithHoldingTaxCredit Schedule SD_VAT
                // The SD_VAT variants for schedule four are built without periodcode but still run
                // the WHT-style date step.
                case FileTypes.WithHoldingTaxCreditFileTypes.ScheduleFourPayment:
                    validateBase = new WithHoldingTaxCreditValidation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break;
                case FileTypes.WithHoldingTaxCreditFileTypes.ScheduleFourAmendment:
                    validateBase = new WithHoldingTaxCreditAmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    if (basicValidationRes)
                    {
                        dateFormatValidationResult = CheckDateTimeFormat(data, fileType, out errorMessageDetail);
                    }
                    break; 
                #endregion WithHoldingTaxCredit Schedule SD_VAT

                #region WHT2 Schedule
                // No WHT2 schedule runs a date step; each case ends after basic validation.
                case FileTypes.WHT2ScheduleFileTypes.ScheduleOnePayment:
                    validateBase = new WHT2Schedule01Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleOneAmendment:
                    validateBase = new WHT2Schedule01AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleTwoAPayment:
                    validateBase = new WHT2Schedule02AValidation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleTwoAAmendment:
                    validateBase = new WHT2Schedule02AAmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleTwoBPayment:
                    validateBase = new WHT2Schedule02BValidation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleTwoBAmendment:
                    validateBase = new WHT2Schedule02BAmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleFourPayment:
                    validateBase = new WHT2Schedule04Validation(data);
                    validateBase.SetIsAmendment(false);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                case FileTypes.WHT2ScheduleFileTypes.ScheduleFourAmendment:
                    validateBase = new WHT2Schedule04AmendmentValidation(data);
                    validateBase.SetIsAmendment(true);
                    validateBase.SetNumberOfErrorsToStop(NumberOfErrorsToStop);
                    basicValidationRes = validateBase.DoBasicValidation(CommonConstants.Format.DateFormat);
                    break;
                    #endregion
                // An unrecognised file type counts as passed with errorMessage left null. Callers
                // that read errorMessage without checking for null would fail on this path.
                default:
                    return true;
            }

            // On a date failure the method returns false at once. The validator's own header and
            // per-row errors are not copied, so the caller sees only the date checker's detail
            // under this header.
            if (!dateFormatValidationResult)
            {
                errorMessageDetail.errorHeader = "Date format is incorrect.";
                
                errorMessage = errorMessageDetail;
                return dateFormatValidationResult;
            }

            StringBuilder errorMessages = new StringBuilder();
           
            // A non-empty header from the validator becomes the detail's errorHeader. The cap
            // check further down can still replace it.
            string validateHeaderError = validateBase.GetHeadErrorMessage();
            if (!string.IsNullOrEmpty(validateHeaderError))
            {
                errorMessageDetail.errorHeader = validateHeaderError;

                errorMessages.AppendLine("   ");
                errorMessages.AppendLine(string.Format("Validation failed due to: {0}", validateHeaderError));
                errorMessages.AppendLine("   ");
            }

            if (validateBase.ErrorDetailList.Count > 0)
            {
                errorMessages.Append("-----------------------------------------------------------------------------------------------------");
                errorMessages.Append(" Detail as below ");
                errorMessages.AppendLine("-----------------------------------------------------------------------------------------------------");
            }

            // Flattens the validator's errors into one ErrorMessage per message text. For example,
            // a FileValidationError with SerialNo "7" and two messages adds two entries, both
            // carrying serial number 7.
            foreach (FileValidationError errCom in validateBase.ErrorDetailList)
            {
                if (errCom.ErrorMessageList.Count > 0)
                {
                    foreach (string err in errCom.ErrorMessageList)
                    {
                        errorMessageDetail.errMessage.Add( new ErrorMessage()
                        {
                            serialNumber = errCom.SerialNo,
                            errorMessage = err
                        });
                    }
                }
            }

            // This compares the number of FileValidationError entries, not the total of individual
            // messages, with the cap. Because it runs after the header assignment above, the cap
            // notice wins over the validator's header when both apply.
            if (validateBase.ErrorDetailList.Count >= NumberOfErrorsToStop)
            {
                errorMessages.AppendLine("\r\nToo many errors to show. Maximum is " + NumberOfErrorsToStop.ToString());
                errorMessageDetail.errorHeader = "\r\nToo many errors to show. Maximum is " + NumberOfErrorsToStop.ToString();
            }

            // From here on errorMessage is always non-null. The returned flag comes only from
            // basic validation, so a caller should also inspect the detail's message list.
            errorMessage = errorMessageDetail;
            return basicValidationRes;
        }


        /// <summary>
        /// A thin pass-through to CheckDateTimeValidation, used by the VAT and PAYE cases. Its out
        /// detail becomes the base detail for the rest of DoBasicValidation.
        /// </summary>
        private static bool CheckDateFormat(DataTable data, int fileType, out ErrorMessageDetail  errorMessage)
        {
           return CheckDateTimeValidation(data, fileType, out errorMessage);
        }

        /// <summary>
        /// A pass-through to CheckDateFormatWHT, used by the WHT, WHT New schedule three and
        /// withholding tax credit cases. The helper names here do not line up with the routines
        /// they call, so check the target before reusing either.
        /// </summary>
        private static bool CheckDateTimeFormat(DataTable data, int fileType, out ErrorMessageDetail errorMessage)
        {
            return CheckDateFormatWHT(data, fileType, out errorMessage);
        }

        /// <summary>
        /// Scans the "Serial No" column for repeated values and reports each repeated value once.
        /// Returns false when any duplicate is found, or early once the cap is reached, and always
        /// sets errorMessage. The table must contain a column named "Serial No", or the DataRow
        /// indexer throws.
        /// </summary>
        public static bool DoSpecialValidation(DataTable dt, out ErrorMessageDetail errorMessage)
        {
            // Holds the first-seen cell value of each serial as a key; the stored value is unused.
            // Keys compare by the cell objects' own equality, whereas the Exists check below
            // compares ToString text.
            Hashtable checkTable = new Hashtable();
            ErrorMessageDetail errorMessageDetail = new ErrorMessageDetail();
            // numErrors is raised once per distinct duplicate, so with NumberOfErrorsToStop at
            // 100 the method stops at the 100th distinct duplicate.
            int numErrors = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Trace for serials A, B, A, A: rows one and two are recorded, row three adds one
                // error for A, and row four is found both in the table and in the message list, so
                // it adds nothing.
                if (checkTable.Contains(row["Serial No"]) && !errorMessageDetail.errMessage.Exists(x => x.serialNumber == row["Serial No"].ToString()))
                {
                    errorMessageDetail.errMessage.Add( new ErrorMessage()
                    {
                        serialNumber=row["Serial No"].ToString(),
                        errorMessage = "Serial No provided is duplicate"
                    });
                    numErrors++;
                    // Returning here leaves the remaining rows unscanned, so the list holds at
                    // most the cap's number of duplicates.
                    if (numErrors >= NumberOfErrorsToStop)
                    {
                        errorMessageDetail.errorHeader = "\r\nToo many errors to show. Maximum is 100";

                        errorMessage = errorMessageDetail;
                        return false;
                    }

                }
                else if (!checkTable.Contains(row["Serial No"]))
                {
                    // Only first occurrences reach this point. The Contains guard keeps
                    // Hashtable.Add from throwing ArgumentException on a key already present.
                    checkTable.Add(row["Serial No"], string.Empty);
                }

            }
            // Any recorded duplicate makes the whole table fail, even though no cap was hit.
            if (errorMessageDetail.errMessage.Count > 0)
            {
                errorMessage = errorMessageDetail;
                return false;
            }

            errorMessage = errorMessageDetail;
            return true;
        }

        /// <summary>
        /// Makes one pass over the rows that does two things: it flags repeated pay sheet serial
        /// numbers and, for PAYE schedules one to three in later periods, employees whose TIN
        /// equals employerTIN. It then passes the running counter and detail to the five-argument
        /// DoSpecialValidation overload. The result is false whenever the final detail holds any
        /// message.
        /// </summary>
        public static bool DoSpecialValidationPAYE(DataTable dt, string taxperiodcode, int fileType, string employerTIN, out ErrorMessageDetail errorMessage)
        {
            Hashtable checkTable = new Hashtable();
            ErrorMessageDetail errorMessageDetail = new ErrorMessageDetail();
            // Starts at 1 and rises once per distinct duplicated serial, so two duplicated serials
            // hand the overload a value of 3. The cap test below reads the message count instead
            // of this counter.
            int numErrors = 1;
            foreach (DataRow row in dt.Rows)
            {
                // The Exists test matches both the serial and the exact duplicate text. That way
                // an earlier TIN message for the same serial does not suppress the duplicate
                // report, but the two copies of this message string must stay identical.
                if (checkTable.Contains(row[PAYEConstants.Schedule02ColumnName.SheetNumberColName]) && !errorMessageDetail.errMessage.Exists(x => x.serialNumber == row[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString() && x.errorMessage == "Serial No. of Pay Sheet has been duplicated in the Schedule. Please correct it."))
                {
                    errorMessageDetail.errMessage.Add( new ErrorMessage()
                    {
                        serialNumber = row[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(),
                        errorMessage = "Serial No. of Pay Sheet has been duplicated in the Schedule. Please correct it."
                    });
                    numErrors++;
                    // The count includes TIN messages added on earlier rows, so a mix of both
                    // kinds can reach the cap. Returning here skips the remaining rows and the
                    // overload call.
                    if (errorMessageDetail.errMessage.Count >= NumberOfErrorsToStop)
                    {
                        errorMessageDetail.errorHeader = "\r\nToo many errors to show. Maximum is 100";
                        errorMessage = errorMessageDetail;
                        return false;
                    }

                }
                else if (!checkTable.Contains(row[PAYEConstants.Schedule02ColumnName.SheetNumberColName]))
                {
                    checkTable.Add(row[PAYEConstants.Schedule02ColumnName.SheetNumberColName], string.Empty);
                }

                // Covers the payment and amendment types of PAYE schedules one, two and three.
                // Other file types skip the TIN comparison but still get the duplicate scan and
                // the overload call.
                if (FileTypes.PAYEScheduleFileTypes.ScheduleThreeAmendment == fileType || FileTypes.PAYEScheduleFileTypes.ScheduleThreePayment == fileType || FileTypes.PAYEScheduleFileTypes.ScheduleOnePayment == fileType || FileTypes.PAYEScheduleFileTypes.ScheduleOneAmendment == fileType || FileTypes.PAYEScheduleFileTypes.ScheduleTwoPayment == fileType || FileTypes.PAYEScheduleFileTypes.ScheduleTwoAmendment == fileType)
                {
                    // The period text is parsed on every row. A null string converts to 0 and
                    // skips the check, text that is not numeric throws FormatException, and values
                    // above 32767 throw OverflowException. For example, "2526" enables the check
                    // and "2425" does not.
                    if (Convert.ToInt16(taxperiodcode) >= 2526)
                    {
                        // A row matches if either the Schedule01 TIN column or the Schedule02
                        // EmployeeTin column equals employerTIN as text. Both columns must exist
                        // in the table or the indexer throws. Each matching row adds its own
                        // message, and this branch does not test the cap.
                        if (row[PAYEConstants.Schedule01ColumnName.TINColName].ToString() == employerTIN || row[PAYEConstants.Schedule02ColumnName.EmployeeTin].ToString() == employerTIN)
                        {
                            errorMessageDetail.errMessage.Add( new ErrorMessage()
                            {
                                serialNumber = row[PAYEConstants.Schedule02ColumnName.SheetNumberColName].ToString(),
                                errorMessage = "Employee TIN has not been same as Employer TIN in the Schedule. Please correct it"
                            });

                        }
                    }
                }


            }

            // The overload receives the counter and the detail gathered so far. The detail it
            // returns replaces the local one, and only that returned detail's message count
            // decides the outcome below.
            errorMessageDetail = DoSpecialValidation(fileType, dt, numErrors, errorMessageDetail, taxperiodcode);
          
            // A message from any stage, whether duplicate, TIN or the overload, makes the result
            // false; an empty list returns true with an empty detail.
            if (errorMessageDetail.errMessage.Count > 0)
            {
                errorMessage = errorMessageDetail;
                return false;
            }

            errorMessage = errorMessageDetail;
            return true;
        }
    }
}
