/*
 * Turns the settings of a text condition into a readable sentence appended to the shared builder.
 * DescribeStep reads the content text, search text, match mode and two flags from the binder. It
 * picks one of eight resource format strings by mode and by whether the search is a regular
 * expression. Every branch fills its format with the same three arguments, so the case-sensitivity
 * wording is built first and passed as the third.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(ContainsTextBinder), Id="contains_text", Type=ActivityType.Condition, ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=1003103, KeywordsResource="KeywordsConditionalContainsText", LabelResource="LabelConditionalContainsText", ResourceClass=typeof(R), TitleResource="TitleConditionalContainsText", CategoryResource="CategoryNameText")]
    public class ContainsTextActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // args.Binder must be a ContainsTextBinder: the as cast gives null for any other type,
            // and the first property read below would then throw NullReferenceException.
            ContainsTextBinder binder = args.Binder as ContainsTextBinder;
            StringBuilder builder = args.Builder;
            // Stays empty when the match ignores case, so argument 2 adds nothing; otherwise it
            // carries its own leading space, so the format string need not supply one.
            string caseSensitiveText = string.Empty;
            if (binder.IsCaseSensitive)
            {
                caseSensitiveText = " " + R.ActivitySDTextContainsTextCaseSensitive;
            }
            // Start and End get their own wording; any other TextSearch value falls to the default
            // branch, which uses the contains wording.
            switch (binder.Action)
            {
                case TextSearch.NotContains:
                    // This branch tests the negated flag, so its plain-text format comes first;
                    // apart from that, each branch chooses between its regex and plain formats in
                    // the same way.
                    if (!binder.IsRegularExpression)
                    {
                        builder.Append(string.Format(R.ActivitySDTextContainsTextNotStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    else
                    {
                        builder.Append(string.Format(R.ActivitySDTextContainsTextNotRegexStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    break;

                case TextSearch.Start:
                    if (binder.IsRegularExpression)
                    {
                        builder.Append(string.Format(R.ActivitySDTextStartTextRegexStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    else
                    {
                        builder.Append(string.Format(R.ActivitySDTextStartTextStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    break;

                case TextSearch.End:
                    if (binder.IsRegularExpression)
                    {
                        builder.Append(string.Format(R.ActivitySDTextEndTextRegexStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    else
                    {
                        builder.Append(string.Format(R.ActivitySDTextEndTextStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    break;

                default:
                    if (!binder.IsRegularExpression)
                    {
                        builder.Append(string.Format(R.ActivitySDTextContainsTextStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    else
                    {
                        builder.Append(string.Format(R.ActivitySDTextContainsTextRegexStringFormat, binder.ContentText, binder.SearchText, caseSensitiveText));
                    }
                    break;
            }
        }
    }
}
