/*
 * Describes a URL encode or decode step with one sentence naming the content text and the result
 * variable. The decode wording is used only for EncodingAction.Decode, and the encoding wording
 * for every other value.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(URLEncodeDecodeBinder), BelongsTo=typeof(TextAction), Id="url_encode_decode", EvaluateDefaultAttribute=false, DefaultAttribute="TEXT"), ActivityMetadata(HelpId=1005613, KeywordsResource="KeywordsTextURLEncodingDecoding", CategoryResource="CategoryEncodeDecode", LabelResource="ActivityLabelURLEncodingDecoding", ResourceClass=typeof(R), TitleResource="ActivityTitleURLEncodingDecoding"), LegacyActivity(ActionTag="amwebtext")]
    public class URLEncodingDecodingActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // args.Binder must be a URLEncodeDecodeBinder, since the as cast gives null otherwise
            // and the Action read would throw.
            URLEncodeDecodeBinder binder = args.Binder as URLEncodeDecodeBinder;
            StringBuilder builder = args.Builder;
            if (binder.Action == EncodingAction.Decode)
            {
                builder.Append(string.Format(R.ActivitySDTextDecodingURLStringFormat, binder.ContentText, binder.ResultVariable));
            }
            else
            {
                builder.Append(string.Format(R.ActivitySDTextEncodingURLStringFormat, binder.ContentText, binder.ResultVariable));
            }
        }
    }
}
