/*
 * Describes an insert-text step. The location mode selects the beginning, end or position wording,
 * and a result-variable clause is appended after it with one space.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(InsertBinder), BelongsTo=typeof(TextAction), Id="insert", ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=1005608, KeywordsResource="KeywordsTextInsert", CategoryResource="CategoryNameText", LabelResource="ActivityLabelTextInsert", ResourceClass=typeof(R), TitleResource="ActivityTitleTextInsert"), LegacyActivity(ActionTag="AMTEXTINSERT")]
    public class InsertActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            InsertBinder binder = args.Binder as InsertBinder;
            StringBuilder builder = args.Builder;
            switch (binder.LocationMode)
            {
                // Beginning shares its branch with default, so any location mode other than End
                // and Specific is described as inserting at the start.
                case InsertLocationMode.Beginning:
                default:
                    builder.Append(string.Format(R.ActivitySDTextInsertTextBeginStringFormat, binder.InsertText, binder.ContentText));
                    break;

                case InsertLocationMode.End:
                    builder.Append(string.Format(R.ActivitySDTextInsertTextEndStringFormat, binder.InsertText, binder.ContentText));
                    break;

                case InsertLocationMode.Specific:
                    // Only the specific-position wording takes a third argument, passing the
                    // Position value as argument 2.
                    builder.Append(string.Format(R.ActivitySDTextInsertTextPositionStringFormat, binder.InsertText, binder.ContentText, binder.Position));
                    break;
            }
            builder.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat, binder.ResultVariable));
        }
    }
}
