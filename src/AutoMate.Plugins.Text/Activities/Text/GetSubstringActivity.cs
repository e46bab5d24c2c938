/*
 * Describes a substring step as the content text and start position, then an optional length
 * clause, then the result variable, each later clause joined by one space.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(GetSubstringBinder), BelongsTo=typeof(TextAction), Id="get_substring", ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=1005606, KeywordsResource="KeywordsTextGetSubstring", CategoryResource="CategoryNameText", LabelResource="ActivityLabelTextGetSubstring", ResourceClass=typeof(R), TitleResource="ActivityTitleTextGetSubstring"), LegacyActivity(ActionTag="AMTEXTGETSUBTEXT")]
    public class GetSubstringActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // The as cast yields null for any other binder type, which makes the first property
            // read throw.
            GetSubstringBinder binder = args.Binder as GetSubstringBinder;
            StringBuilder builder = args.Builder;
            builder.Append(string.Format(R.ActivitySDTextGetSubstringGetTextStringFormat, binder.ContentText, binder.StartPosition));
            // Length is held as a string, so a null or empty value omits the character-count
            // clause entirely.
            if (!string.IsNullOrEmpty(binder.Length))
            {
                builder.Append(" " + string.Format(R.ActivitySDTextGetSubstringCharactersStringFormat, binder.Length));
            }
            builder.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat, binder.ResultVariable));
        }
    }
}
