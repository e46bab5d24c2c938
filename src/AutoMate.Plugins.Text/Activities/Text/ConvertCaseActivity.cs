/*
 * Builds the one-line description of a Convert Case step, choosing a resource format by the
 * binder's case type and then appending the result-variable text.
 */
using System.Text;

using AutoMate.Core.Business;
using AutoMate.Core.Exceptions;
using AutoMate.Plugins.Text.Actions;
using AutoMate.Plugins.Text.Binders.Text;
using AutoMate.Resources.Plugins.Text;

namespace AutoMate.Plugins.Text.Activities.Text
{
	/// <summary>
	/// Converts a text string to lowercase, uppercase, or proper
	/// </summary>
	[ActivityMetadata(LabelResource = "ActivityLabelTextConvertCase",
		TitleResource = "ActivityTitleTextConvertCase",
		KeywordsResource = "KeywordsTextConvertCase",
		CategoryResource = "CategoryNameText",
		HelpId = 1005602,
        ResourceClass = typeof(R))]
    [LegacyActivity(ActionTag = "AMTEXTCONVERTCASE")]
    [Activity(Id = "convert_case",
        ExpandRuntimeAttributes = false, BelongsTo = typeof(TextAction),
        BinderType = typeof(ConvertCaseBinder))]
	public class ConvertCaseActivity : ActivityInfo
	{
		#region IMultiPropertyActivity Members

		public override void DescribeStep(DescribeStepArgs args)
		{
			// args.Binder must be a ConvertCaseBinder; otherwise the as cast yields null and the
			// first member access below throws.
			ConvertCaseBinder bindObj = args.Binder as ConvertCaseBinder;

			// The description is appended to the caller's builder, not returned.
			StringBuilder sb = args.Builder;

			// Select case
			switch (bindObj.Type)
			{
				case CaseType.Lower:
					sb.Append(string.Format(R.ActivitySDTextConvertCaseLowerStringFormat,
						 bindObj.ContentText));
					break;
				case CaseType.ProperUpper:
					sb.Append(string.Format(R.ActivitySDTextConvertCaseProperUpperStringFormat,
						bindObj.ContentText));
					break;
				// Upper shares its branch with default, so any value outside the three members is
				// described with the uppercase wording.
				case CaseType.Upper:
				default:
					sb.Append(string.Format(R.ActivitySDTextConvertCaseUpperStringFormat,
						 bindObj.ContentText));
					break;
			}

			// Output Variable
			sb.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat,
				bindObj.ResultVariable));
		}

		#endregion
	}
}
