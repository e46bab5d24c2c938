/*
 * Describes a trim step in three pieces written in order: what is removed (chosen by the parameter
 * type), where it is removed from (chosen by the location mode), and the result-variable clause.
 * The code adds no space between the first two pieces, only before the result clause.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(TrimBinder), BelongsTo=typeof(TextAction), Id="trim", ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=1005612, KeywordsResource="KeywordsTextTrim", CategoryResource="CategoryNameText", LabelResource="ActivityLabelTextTrim", ResourceClass=typeof(R), TitleResource="ActivityTitleTextTrim"), LegacyActivity(ActionTag="AMTEXTREMOVE")]
    public class TrimActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            TrimBinder binder = args.Binder as TrimBinder;
            StringBuilder builder = args.Builder;
            switch (binder.ParameterType)
            {
                // Whitespace shares its branch with default, so any parameter type not listed is
                // described as trimming whitespace.
                case TrimParametersType.Whitespace:
                default:
                    builder.Append(R.ActivitySDTextTrimTextWhitespace);
                    break;

                case TrimParametersType.Spaces:
                    builder.Append(R.ActivitySDTextTrimTextSpace);
                    break;

                case TrimParametersType.Tabs:
                    builder.Append(R.ActivitySDTextTrimTextTab);
                    break;

                case TrimParametersType.CarriageReturns:
                    builder.Append(R.ActivitySDTextTrimTextCarriageReturn);
                    break;

                case TrimParametersType.UserDefined:
                    builder.Append(string.Format(R.ActivitySDTextTrimTextUserDefined, binder.UserString));
                    // When Ordered is false, an any-order note follows the user-defined string.
                    if (!binder.Ordered)
                    {
                        builder.Append(" " + R.ActivitySDTextTrimTextUserDefinedAnyOrder);
                    }
                    break;
            }
            // Beginning and End have their own wording; any other location mode is described as
            // trimming both ends.
            switch (binder.LocationMode)
            {
                case TrimLocationMode.Beginning:
                    builder.Append(string.Format(R.ActivitySDTextTrimTextBegin, binder.ContentText));
                    break;

                case TrimLocationMode.End:
                    builder.Append(string.Format(R.ActivitySDTextTrimTextEnd, binder.ContentText));
                    break;

                default:
                    builder.Append(string.Format(R.ActivitySDTextTrimTextBeginEnd, binder.ContentText));
                    break;
            }
            builder.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat, binder.ResultVariable));
        }
    }
}
