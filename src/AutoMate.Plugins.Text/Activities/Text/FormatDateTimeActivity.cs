/*
 * Describes a date/time formatting step in three parts: a source sentence chosen by where the date
 * and time come from, a clause naming the result variable, and one clause for each adjustment
 * field that differs from Parameters.Default_DateTimeAdjust. The source switch decides how the
 * description opens. The adjustments always follow the result clause, in year, month, day, hour,
 * minute, second order.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(FormatDateTimeBinder), BelongsTo=typeof(TextAction), Id="format_datetime"), LegacyActivity(ActionTag="AMTEXTFORMATDATETIME"), ActivityMetadata(HelpId=1005604, KeywordsResource="KeywordsTextFormatDateTime", CategoryResource="CategoryFormat", LabelResource="ActivityLabelTextFormatDateTime", ResourceClass=typeof(R), TitleResource="ActivityTitleTextFormatDateTime")]
    public class FormatDateTimeActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            FormatDateTimeBinder binder = args.Binder as FormatDateTimeBinder;
            StringBuilder builder = args.Builder;
            // Specified and Prompt have their own wording; any other DateTimeUsage value gets the
            // current-time wording, filled only with the output format.
            switch (binder.DateTimeSource)
            {
                case DateTimeUsage.Specified:
                    // This is the only branch with three arguments: the specified value,
                    // SpecifiedFormat and DateTimeFormat are passed as arguments 0, 1 and 2.
                    builder.Append(string.Format(R.ActivitySDTextFormatDateTimeSpecifiedStringFormat, binder.SpecifiedDateTime, binder.SpecifiedFormat, binder.DateTimeFormat));
                    break;

                case DateTimeUsage.Prompt:
                    builder.Append(string.Format(R.ActivitySDTextFormatDateTimePromptStringFormat, binder.DateTimeFormat));
                    // Only Date and Time add a note, and any other prompt context adds nothing
                    // before the title clause. A date-only prompt is noted with the no-time
                    // wording, and a time-only prompt with the no-date wording.
                    switch (binder.PromptContext)
                    {
                        case DateTimePrompt.Date:
                            builder.Append(" " + R.ActivitySDTextFormatDateTimePromptNoTime);
                            break;

                        case DateTimePrompt.Time:
                            builder.Append(" " + R.ActivitySDTextFormatDateTimePromptNoDate);
                            break;
                    }
                    builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimePromptTitleStringFormat, binder.PromptMessage));
                    break;

                default:
                    builder.Append(string.Format(R.ActivitySDTextFormatDateTimeCurrentStringFormat, binder.DateTimeFormat));
                    break;
            }
            builder.Append(" " + string.Format(R.ActivitySDTextFormatVariableFormat, binder.ResultVariable));
            // Each adjustment is compared to the same default constant. For example, if only
            // AdjustMonth is changed, just the month clause is appended after the result clause.
            if (binder.AdjustYear != Parameters.Default_DateTimeAdjust)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimeYearStringFormat, binder.AdjustYear));
            }
            if (binder.AdjustMonth != Parameters.Default_DateTimeAdjust)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimeMonthStringFormat, binder.AdjustMonth));
            }
            if (binder.AdjustDay != Parameters.Default_DateTimeAdjust)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimeDateStringFormat, binder.AdjustDay));
            }
            if (binder.AdjustHour != Parameters.Default_DateTimeAdjust)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimeHourStringFormat, binder.AdjustHour));
            }
            if (binder.AdjustMinute != Parameters.Default_DateTimeAdjust)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimeMinuteStringFormat, binder.AdjustMinute));
            }
            if (binder.AdjustSecond != Parameters.Default_DateTimeAdjust)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFormatDateTimeSecondStringFormat, binder.AdjustSecond));
            }
        }
    }
}
