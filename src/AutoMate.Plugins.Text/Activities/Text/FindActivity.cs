/*
 * Describes a find-text step by writing a base sentence with the search and content text. It then
 * appends optional clauses, each preceded by one space and added only when its setting is on,
 * differs from the default or is filled in. The clauses come in a fixed order: regex, case, start
 * instance, then the three output variables.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(FindBinder), BelongsTo=typeof(TextAction), Id="find", ExpandRuntimeAttributes=false), LegacyActivity(ActionTag="AMFINDTEXT"), ActivityMetadata(HelpId=1005603, KeywordsResource="KeywordsTextFind", CategoryResource="CategoryNameText", LabelResource="ActivityLabelTextFind", ResourceClass=typeof(R), TitleResource="ActivityTitleTextFind")]
    public class FindActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // This is a direct cast, so a binder of another type throws InvalidCastException here
            // instead of giving null.
            FindBinder binder = (FindBinder) args.Binder;
            StringBuilder builder = args.Builder;
            builder.Append(string.Format(R.ActivitySDTextFindStringFormat, binder.SearchText, binder.ContentText));
            if (binder.IsRegularExpression)
            {
                builder.Append(" " + R.ActivitySDTextCommonUseRegex);
            }
            if (binder.IsCaseSensitive)
            {
                builder.Append(" " + R.ActivitySDTextCommonUseCase);
            }
            // The start-instance clause is left out when it equals
            // Parameters.Default_FindStartInstance, so an unchanged step keeps a shorter
            // description.
            if (binder.StartInstance != Parameters.Default_FindStartInstance)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFindStartStringFormat, binder.StartInstance));
            }
            // Each output variable is optional; a null or empty name adds nothing.
            if (!string.IsNullOrEmpty(binder.FirstIndexVariable))
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFindIndexStringFormat, binder.FirstIndexVariable));
            }
            if (!string.IsNullOrEmpty(binder.FoundTextVariable))
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFindFoundStringFormat, binder.FoundTextVariable));
            }
            if (!string.IsNullOrEmpty(binder.CountVariable))
            {
                builder.Append(" " + string.Format(R.ActivitySDTextFindCountStringFormat, binder.CountVariable));
            }
        }
    }
}
