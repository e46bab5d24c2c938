namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Text;

    [Activity(BinderType=typeof(LoopTextListBinder), Id="list", Type=ActivityType.Container, ExpandRuntimeAttributes=false), LegacyActivity(Selector="type"), ActivityMetadata(HelpId=0xf50bc, KeywordsResource="KeywordsLoopTextList", LabelResource="LabelLoopTextList", ResourceClass=typeof(R), TitleResource="TitleLoopTextList", CategoryResource="CategoryLoop")]
    public class LoopTextListActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            LoopTextListBinder binder = args.Binder as LoopTextListBinder;
            StringBuilder builder = args.Builder;
            builder.Append(string.Format(R.ActivitySDTextLoopListTextStringFormat, binder.ContentText, binder.ResultVariable));
            if (binder.Delimiter != default(AutoMate.Plugins.Text.Actions.DelimiterType))
            {
                if (binder.Delimiter == AutoMate.Plugins.Text.Actions.DelimiterType.CustomDelimiter)
                {
                    builder.Append(" " + string.Format(R.ActivitySDTextLoopListTextDelimiterStringFormat, "\"" + binder.CustomDelimiter + "\""));
                }
                else
                {
                    builder.Append(" " + string.Format(R.ActivitySDTextLoopListTextDelimiterStringFormat, binder.Delimiter.GetLabel()));
                }
            }
            switch (binder.SortOrder)
            {
                case AutoMate.Plugins.Text.Actions.LoopSort.Ascending:
                    builder.Append(" " + R.ActivitySDTextLoopListTextAscending);
                    break;

                case AutoMate.Plugins.Text.Actions.LoopSort.Descending:
                    builder.Append(" " + R.ActivitySDTextLoopListTextDescending);
                    break;
            }
        }
    }
}
