/*
 * Describes an HTML encode or decode step with a single sentence naming the content text and the
 * result variable. Unlike the Base64 description, the result variable is part of the chosen format
 * instead of a separate appended clause.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(HTMLEncodeDecodeBinder), BelongsTo=typeof(TextAction), Id="html_encode_decode", EvaluateDefaultAttribute=false, DefaultAttribute="TEXT"), ActivityMetadata(HelpId=1005607, KeywordsResource="KeywordsTextHTMLEncodingDecoding", CategoryResource="CategoryEncodeDecode", LabelResource="ActivityLabelHTMLEncodingDecoding", ResourceClass=typeof(R), TitleResource="ActivityTitleHTMLEncodingDecoding"), LegacyActivity(ActionTag="amwebtext")]
    public class HTMLEncodingDecodingActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            HTMLEncodeDecodeBinder binder = args.Binder as HTMLEncodeDecodeBinder;
            StringBuilder builder = args.Builder;
            // Decode is the only value matched; any other EncodingAction is described with the
            // encoding wording.
            switch (binder.Action)
            {
                case EncodingAction.Decode:
                    builder.Append(string.Format(R.ActivitySDTextDecodingHTMLStringFormat, binder.ContentText, binder.ResultVariable));
                    break;

                default:
                    builder.Append(string.Format(R.ActivitySDTextEncodingHTMLStringFormat, binder.ContentText, binder.ResultVariable));
                    break;
            }
        }
    }
}
