/*
 * Describes a reverse-text step with one sentence from a single format string, taking the content
 * text as argument 0 and the result variable as argument 1; there are no options or branches.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(ReverseBinder), BelongsTo=typeof(TextAction), Id="Reverse", ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=1005611, KeywordsResource="KeywordsTextReverse", CategoryResource="CategoryNameText", LabelResource="ActivityLabelTextReverse", ResourceClass=typeof(R), TitleResource="ActivityTitleTextReverse")]
    public class ReverseActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // If args.Binder is not a ReverseBinder, binder is null and the next property read
            // throws.
            ReverseBinder binder = args.Binder as ReverseBinder;
            StringBuilder builder = args.Builder;
            builder.Append(string.Format(R.ActivitySDTextReverseStringFormat, binder.ContentText, binder.ResultVariable));
        }
    }
}
