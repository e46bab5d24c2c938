/*
 * Describes a container step that loops over a text list. It names the content text and the result
 * variable, adds a delimiter clause when the delimiter is not a comma, and adds a sort clause when
 * Ascending or Descending is set.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(LoopTextListBinder), Id="list", Type=ActivityType.Container, ExpandRuntimeAttributes=false), LegacyActivity(Selector="type"), ActivityMetadata(HelpId=1003708, KeywordsResource="KeywordsLoopTextList", LabelResource="LabelLoopTextList", ResourceClass=typeof(R), TitleResource="TitleLoopTextList", CategoryResource="CategoryLoop")]
    public class LoopTextListActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            LoopTextListBinder binder = args.Binder as LoopTextListBinder;
            StringBuilder builder = args.Builder;
            builder.Append(string.Format(R.ActivitySDTextLoopListTextStringFormat, binder.ContentText, binder.ResultVariable));
            // Comma is left unmentioned, so it adds no clause. A custom delimiter is shown wrapped
            // in double quotes; for example, a custom | appears as "|". Any other delimiter is
            // shown by its enum label from GetLabel.
            if (binder.Delimiter != DelimiterType.Comma)
            {
                if (binder.Delimiter == DelimiterType.CustomDelimiter)
                {
                    builder.Append(" " + string.Format(R.ActivitySDTextLoopListTextDelimiterStringFormat, "\"" + binder.CustomDelimiter + "\""));
                }
                else
                {
                    builder.Append(" " + string.Format(R.ActivitySDTextLoopListTextDelimiterStringFormat, binder.Delimiter.GetLabel()));
                }
            }
            // Only Ascending and Descending add wording; any other sort order adds nothing.
            switch (binder.SortOrder)
            {
                case LoopSort.Ascending:
                    builder.Append(" " + R.ActivitySDTextLoopListTextAscending);
                    break;

                case LoopSort.Descending:
                    builder.Append(" " + R.ActivitySDTextLoopListTextDescending);
                    break;
            }
        }
    }
}
