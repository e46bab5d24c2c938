/*
 * Describes a replace step as one base sentence followed by optional clauses, each with a leading
 * space. The clauses come in this order: regex, case sensitivity, start instance, maximum
 * replacements and the count variable. The base sentence switches to a replace-with-nothing
 * wording when there is no replacement text.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(ReplaceBinder), BelongsTo=typeof(TextAction), Id="replace", ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=359, KeywordsResource="KeywordsTextReplace", CategoryResource="CategoryNameText", LabelResource="ActivityLabelTextReplace", ResourceClass=typeof(R), TitleResource="ActivityTitleTextReplace"), LegacyActivity(ActionTag="AMREPLACE")]
    public class ReplaceActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            ReplaceBinder binder = args.Binder as ReplaceBinder;
            StringBuilder builder = args.Builder;
            // Null and empty replacement text both select the three-argument wording. Otherwise
            // the replacement text goes in as argument 2 and the result variable moves to argument
            // 3.
            if (string.IsNullOrEmpty(binder.ReplaceText))
            {
                builder.Append(string.Format(R.ActivitySDTextReplaceWithNothingStringFormat, binder.FindText, binder.ContentText, binder.ResultVariable));
            }
            else
            {
                builder.Append(string.Format(R.ActivitySDTextReplaceText, binder.FindText, binder.ContentText, binder.ReplaceText, binder.ResultVariable));
            }
            if (binder.IsRegularExpression)
            {
                builder.Append(" " + R.ActivitySDTextCommonUseRegex);
            }
            if (binder.IsCaseSensitive)
            {
                builder.Append(" " + R.ActivitySDTextCommonUseCase);
            }
            // This compares against Parameters.Default_ReplaceStartInstance, a different constant
            // from the one the find step uses; an unchanged start instance adds no clause.
            if (binder.StartInstance != Parameters.Default_ReplaceStartInstance)
            {
                builder.Append(" " + string.Format(R.ActivitySDTextReplaceIndexStringFormat, binder.StartInstance));
            }
            // MaxReplacements is a string, so a null or empty value adds no clause.
            if (!string.IsNullOrEmpty(binder.MaxReplacements))
            {
                builder.Append(" " + string.Format(R.ActivitySDTextReplaceMaxStringFormat, binder.MaxReplacements));
            }
            if (!string.IsNullOrEmpty(binder.CountVariable))
            {
                builder.Append(" " + string.Format(R.ActivitySDTextReplaceCountStringFormat, binder.CountVariable));
            }
        }
    }
}
