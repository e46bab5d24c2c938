/*
 * Builds the step description for a Base64 text conversion. The action picks the decode or encode
 * wording, both filled with the content text and the Base64Encoding value, and a result-variable
 * clause is appended last.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(EncodingBase64Binder), BelongsTo=typeof(TextAction), Id="Encryption_Base64", EvaluateDefaultAttribute=false, DefaultAttribute="TEXT"), ActivityMetadata(HelpId=1005601, KeywordsResource="KeywordsTextEncryptionBase64", CategoryResource="CategoryEncodeDecode", LabelResource="ActivityLabelTextEncodingBase64", ResourceClass=typeof(R), TitleResource="ActivityTitleTextEncodingBase64")]
    public class EncodingBase64Activity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            EncodingBase64Binder binder = args.Binder as EncodingBase64Binder;
            StringBuilder builder = args.Builder;
            // Only Decode is matched explicitly; every other EncodingAction value is described as
            // an encode.
            switch (binder.Action)
            {
                case EncodingAction.Decode:
                    builder.Append(string.Format(R.ActivitySDTextEncoding64DecodeStringFormat, binder.ContentText, binder.Base64Encoding));
                    break;

                default:
                    builder.Append(string.Format(R.ActivitySDTextEncoding64EncodeStringFormat, binder.ContentText, binder.Base64Encoding));
                    break;
            }
            // Appended after either branch with a separating space, so the result clause follows
            // whichever sentence was written.
            builder.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat, binder.ResultVariable));
        }
    }
}
