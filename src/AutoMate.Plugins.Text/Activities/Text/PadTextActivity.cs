/*
 * Builds a Pad Text step's description in two parts. The first is a location phrase chosen by
 * LocationMode (beginning, end or both) that carries the text and pad string. The second is a
 * length phrase chosen by PadType, followed by the result variable.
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
	/// Inserts padding text into a string
	/// </summary>
	[ActivityMetadata(LabelResource = "ActivityLabelTextPadText",
		TitleResource = "ActivityTitleTextPadText",
		KeywordsResource = "KeywordsTextPadText",
		CategoryResource = "CategoryNameText",
		HelpId = 1005609,
        ResourceClass = typeof(R))]
    [LegacyActivity(ActionTag = "AMTEXTPAD")]
    [Activity(Id = "pad_text",
        ExpandRuntimeAttributes = false, BelongsTo = typeof(TextAction),
        BinderType = typeof(PadTextBinder))]
	public class PadTextActivity : ActivityInfo
	{
		#region IMultiPropertyActivity Members

		public override void DescribeStep(DescribeStepArgs args)
		{
			// args.Binder must be a PadTextBinder; otherwise the as cast yields null and reading
			// LocationMode throws.
			PadTextBinder bindObj = args.Binder as PadTextBinder;

			StringBuilder sb = args.Builder;

			// Padding Mode
			switch (bindObj.LocationMode)
			{
				case PadLocationMode.End:
					sb.Append(string.Format(R.ActivitySDTextPadTextEndStringFormat, 
						bindObj.ContentText, bindObj.PadString));
					break;
				case PadLocationMode.Both:
					sb.Append(string.Format(R.ActivitySDTextPadTextBothStringFormat, 
						bindObj.ContentText, bindObj.PadString));
					break;
				// Placing default above case Beginning still joins them in one section, so any
				// unlisted LocationMode reads as padding at the beginning.
				default:
				case PadLocationMode.Beginning:
					sb.Append(string.Format(R.ActivitySDTextPadTextBeginStringFormat, 
						bindObj.ContentText, bindObj.PadString));
					break;
			}

			// Padding Text Length
			switch (bindObj.PadType)
			{
				// Both PadType branches format the same PadAmount value; only the resource wording
				// differs, with the Times format for SpecifiedNumber and the Total format for
				// SpecificLength or any other value.
				case PadType.SpecifiedNumber:
					sb.Append(" " + string.Format(R.ActivitySDTextPadLengthTimesStringFormat, 
						bindObj.PadAmount));
					break;
				default:
				case PadType.SpecificLength:
					sb.Append(" " + string.Format(R.ActivitySDTextPadLengthTotalStringFormat, 
						bindObj.PadAmount));
					break;
			}

			// Output Variable
			sb.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat, 
				bindObj.ResultVariable));
		}

		#endregion
	}
}
