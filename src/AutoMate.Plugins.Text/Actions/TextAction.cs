using AutoMate.Core.Basic;
using AutoMate.Core.Business;
using AutoMate.Core.Business.Variables;
using AutoMate.Core.Exceptions;
using AutoMate.Utilities.UI.Attributes;
using AutoMate.Plugins.Text.Activities.Text;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using AutoMate.Resources.Plugins.Text;

namespace AutoMate.Plugins.Text.Actions
{
	/// <summary> 
	/// Works with text strings.
	/// </summary> 
    [ActionMetadata(TitleResource="ActionTitleText",
		DescriptionResource="ActionDescriptionText1",
		HelpId=1005600,
		KeywordsResource="KeywordsText",
		LicenseId="8B2A165E-9751-4858-BA06-3CE4A6C45219",
		Category = ActionCategory.Extended_Data_Manipulation,
		ResourceClass = typeof(R))]
    [Action(Tag = "amtext", DefaultActivity = typeof(FindActivity))]
    public class TextAction : ActionInfo
	{
		/// <summary> 
		/// Declares all exceptions associated with this action.
		/// </summary> 
		public override void DeclareExceptions(IList<AutoMateException> exceptions)
		{
			// Keep the base declarations first; the entries below only add the plugin's own
			// activity errors to that list.
			base.DeclareExceptions(exceptions);

			exceptions.Add(new ActionNotSupportedException());
			exceptions.Add(new VariableNotFoundException());
			exceptions.Add(new VariableUpdateException());

            //Plugin activity exceptions
            exceptions.Add(new ActivityException(TextError.PadAmoutInvalid,
                R.PadAmoutInvalid));
            exceptions.Add(new ActivityException(TextError.PositionInvalid,
                R.PositionInvalid));
            exceptions.Add(new ActivityException(TextError.LengthInvalid,
                R.LengthInvalid));
            exceptions.Add(new ActivityException(TextError.RegularExpressionInvalid,
                R.RegularExpressionInvalid));
            exceptions.Add(new ActivityException(TextError.RegularExpressionStringInvalid,
                R.RegularExpressionStringInvalid));
            exceptions.Add(new ActivityException(TextError.TextInvalid,
                R.TextInvalid));

            exceptions.Add(new ActivityException(TextError.TextSearchInvalid,
                R.TextSearchInvalid));
            exceptions.Add(new ActivityException(TextError.TextFindInvalid,
                R.TextFindInvalid));
            exceptions.Add(new ActivityException(TextError.IndextoStartInvalid,
                R.IndextoStartInvalid));
            exceptions.Add(new ActivityException(TextError.DateTimeFormateInvalid,
                R.DateTimeFormateInvalid));
        }

		/// <summary> 
        /// Order of activities in viewer
        /// </summary>
        protected override Type[] GetActivityOrder()
        {
            // The position of each type in this array sets its position in the viewer, so
            // reordering here reorders what users see.
            return new Type[] { typeof(PadTextActivity), typeof(FindActivity), typeof(TrimActivity), 
                typeof(InsertActivity), typeof(ReplaceActivity), typeof(ReverseActivity),
                typeof(ConvertCaseActivity), typeof(GetSubstringActivity), typeof(PathActivity),
                typeof(FormatDateTimeActivity), typeof(URLEncodingDecodingActivity),
                typeof(HTMLEncodingDecodingActivity), typeof(EncodingBase64Activity),
                typeof(ContainsTextActivity), typeof(LoopTextListActivity) };
        }

        /// <summary>
        /// This method will get called when ever AM loads a script to allow the plug-in to
        /// update any activities in the script. The method will be passed the Activity
        /// Markup Language (AML) for the activity that needs to be upgraded and the version
        /// number of the current script. If some update is necessary then a string
        /// representing the new AML for that activity should be returned.
        /// </summary>
        /// <param name="strTagline">The AML of the activity that needs to be updated.</param>
        /// <param name="MajorVersion">The major version number of the script.</param>
        /// <param name="MinorVersion">The minor version number of the script.</param>
        /// <param name="ReleaseVersion">The revision version number of the script.</param>
        /// <returns>The Activity Markup Language for the updated activity.</returns>
        public override string UpgradeAML(string strTagline, int MajorVersion, int MinorVersion, int ReleaseVersion)
        {
            // Edits go into this copy, while every test below reads the untouched strTagline, so
            // one replacement cannot change which later branch matches.
            StringBuilder sbNewString = new StringBuilder(strTagline);

            // Plug-in versions before AM 10.3
            bool isBeforeVersion10_3 = MajorVersion > 0 && ((MajorVersion < 10) || (MajorVersion == 10 && MinorVersion < 3));

            // AMWEBTEXT is checked first, so a tagline holding it never gets the date/time upgrade
            // in the else branch.
            if (strTagline.Contains("AMWEBTEXT"))
            {
                //upgrades old tool to new activity
                if (strTagline.Contains("ACTIVITY=\"urldecode\""))
                {
                    // The tag and the activity are renamed together, and the decode direction is
                    // written out as its own ACTION attribute.
                    sbNewString.Replace("AMWEBTEXT", "AMTEXT");
                    sbNewString.Replace("ACTIVITY=\"urldecode\"",
                    "ACTIVITY=\"url_encode_decode\" ACTION=\"decode\"");
                }
                else if (strTagline.Contains("ACTIVITY=\"htmlencode\""))
                {
                    sbNewString.Replace("AMWEBTEXT", "AMTEXT");
                    // Only the name changes here, with no ACTION attribute added, and every
                    // occurrence of htmlencode in the tagline is replaced, not just the ACTIVITY
                    // value.
                    sbNewString.Replace("htmlencode", "html_encode_decode");
                }
                else if (strTagline.Contains("ACTIVITY=\"htmldecode\""))
                {
                    sbNewString.Replace("AMWEBTEXT", "AMTEXT");
                    sbNewString.Replace("ACTIVITY=\"htmldecode\"",
                    "ACTIVITY=\"html_encode_decode\" ACTION=\"decode\"");
                }
                else
                {
                    // A tag with no recognised ACTIVITY becomes url_encode_decode; the attribute
                    // is placed straight after the tag name, e.g. <AMWEBTEXT X="1"> becomes
                    // <AMTEXT ACTIVITY="url_encode_decode" X="1">.
                    sbNewString.Replace("AMWEBTEXT", "AMTEXT ACTIVITY=\"url_encode_decode\"");
                }
            }
            else if (strTagline.Contains(Parameters.ParamDateTimeFormat) ||
                     strTagline.Contains(Parameters.ParamDateTimeSpecifiedFormat))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver the parse does not fetch external DTDs or entities named in the
                // tagline.
                doc.XmlResolver = null;
                XmlNode node = null;

                try
                {
                    // The tagline is wrapped in a single root so it parses as one document;
                    // FirstChild is then the activity element.
                    doc.LoadXml(string.Format("<UpgradeNode>{0}</UpgradeNode>", strTagline));
                    node = doc.SelectSingleNode("//UpgradeNode").FirstChild;
                }
                catch
                {
                    // Older versions incorrectly used '>' instead of '/>' at closing; support that too
                    try
                    {
                        // Every '>' becomes '/>', so <AMTEXT A="x"> parses as the self-closed
                        // <AMTEXT A="x"/>.
                        doc.LoadXml(string.Format("<UpgradeNode>{0}</UpgradeNode>", strTagline.Replace(">", "/>")));
                        node = doc.SelectSingleNode("//UpgradeNode").FirstChild;

                    }
                    catch { }
                }

                // When both parses fail, node stays null and the tagline is returned unchanged.
                if (node != null)
                {
                    if (strTagline.Contains(Parameters.ParamDateTimeFormat))
                    {
                        bool is12HrFormat = false;
                        bool includeAmPm = false;

                        // Only one of the twelve-hour and AM/PM attributes is read; when both are
                        // present, the AM/PM attribute is left in the output.
                        if (strTagline.Contains(Parameters.ParamDateTimeTwelveHour))
                        {
                            string strInclude12hr = GetAttributeValue(node, Parameters.ParamDateTimeTwelveHour);
                            is12HrFormat = strInclude12hr.ToLower() == "no";

                            // Remove this attribute, it doesn't exist in old versions
                            sbNewString.Replace(string.Format("{0}=\"{1}\"", Parameters.ParamDateTimeTwelveHour, strInclude12hr), string.Empty);
                        }
                        else if (strTagline.Contains(Parameters.ParamDateTimeAMPM))
                        {
                            string strIncludeAmPm = GetAttributeValue(node, Parameters.ParamDateTimeAMPM);
                            includeAmPm = strIncludeAmPm.ToLower() == "yes";
                            // Any AM/PM attribute switches on 12-hour output whatever its value;
                            // only "yes", in any case, also asks for the tt designator.
                            is12HrFormat = true;

                            // Remove this attribute, it doesn't exist in old versions
                            sbNewString.Replace(string.Format("{0}=\"{1}\"", Parameters.ParamDateTimeAMPM, strIncludeAmPm), string.Empty);
                        }

                        // See if the 24H/12H nature of the date/time selection needs to be changed
                        string strDateFormat = GetAttributeValue(node, Parameters.ParamDateTimeFormat);
                        // A missing attribute reads as empty, and the format is then left as it
                        // is.
                        if (!string.IsNullOrEmpty(strDateFormat))
                        {
                            // isBeforeVersion10_3 is true only for a known version below 10.3,
                            // e.g. 9.5 or 10.2; 10.3, 11.0 and a MajorVersion of 0 give false.
                            StringBuilder sbVal = new StringBuilder(GetReplacementString(strDateFormat, is12HrFormat, isBeforeVersion10_3));

                            // tt is added only when the converted format lacks it, e.g. "HH:mm"
                            // becomes "HH:mm tt" and "h:mm t" becomes "h:mm tt".
                            if (includeAmPm && !sbVal.ToString().Contains("tt"))
                            {
                                if (sbVal.ToString().Contains("t"))
                                {
                                    // Support for (new) short version
                                    sbVal.Insert(sbVal.ToString().IndexOf('t'), 't');
                                }
                                else
                                {
                                    // Append for regular version
                                    sbVal.Append(" tt");
                                }
                            }

                            // The match is on the literal name="value" text, so if the stored text
                            // differs from the parsed value (other quotes or escaped characters)
                            // nothing is replaced.
                            sbNewString.Replace(
                                string.Format("{0}=\"{1}\"", Parameters.ParamDateTimeFormat, strDateFormat),
                                string.Format("{0}=\"{1}\"", Parameters.ParamDateTimeFormat, sbVal));
                        }
                    }

                    if (strTagline.Contains(Parameters.ParamDateTimeSpecifiedFormat))
                    {
                        string strSpecifiedFormat = GetAttributeValue(node, Parameters.ParamDateTimeSpecifiedFormat);

                        // Specified formats are converted with force24Hr, so every hour letter
                        // comes out as H, e.g. "hh:nn" becomes "HH:mm".
                        if (!string.IsNullOrEmpty(strSpecifiedFormat))
                        {
                            // Expand out any shorthand, forcing 24-hour notation
                            string strNewFormat = GetReplacementString(strSpecifiedFormat, false, isBeforeVersion10_3, true);

                            // Replace the old specified format with a new one
                            sbNewString.Replace(
                                string.Format("{0}=\"{1}\"", Parameters.ParamDateTimeSpecifiedFormat, strSpecifiedFormat),
                                string.Format("{0}=\"{1}\"", Parameters.ParamDateTimeSpecifiedFormat, strNewFormat));
                        }
                    }
                }
            }

            return sbNewString.ToString();
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the attribute is missing or the node
        /// has no attributes; callers treat empty as absent.
        /// </summary>
        private string GetAttributeValue(XmlNode node, string attributeName)
        {
            try
            {
                return node.Attributes[attributeName].Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Rewrites a date/time format one character at a time, copying anything between a pair of
        /// % signs as it is; with older formatting, "dd/mm/yyyy hh:nn" gives "dd/MM/yyyy HH:mm".
        /// </summary>
        private string GetReplacementString(string originalString, bool is12HrFormat, bool isOlderVersionFormatting, bool force24Hr = false)
        {
            StringBuilder sbOriginalString = new StringBuilder(originalString);
            // Letter tests use this lowercased copy, so M/m and N/n are treated alike, while kept
            // characters come from the original at the same index.
            StringBuilder sbLowerString = new StringBuilder(originalString.ToLower());

            StringBuilder sbNewString = new StringBuilder();

            bool inEscaped = false;

			// Determine if we need to do the more complex string building (an unescaped "n" marks the old minute notation)
            bool overrideHrFormat = isOlderVersionFormatting || is12HrFormat;
			// Outside older formatting and 12-hour mode, the m/n conversion runs only if an
			// unescaped n appears, e.g. "hh:nn" converts but "hh:mm %n%" does not.
			if (!overrideHrFormat)
			{
				for (int i = 0; i < sbLowerString.Length; i++)
				{
					if (sbLowerString[i] == '%')
					{
						inEscaped = !inEscaped; // Support "escaped" single characters i.e. this "%n%"
					}
					else if (!inEscaped)
					{
						if (sbLowerString[i] == 'n')
						{
							overrideHrFormat = true;
							break;
						}
					}
				}
			}

            // Reset because the scan above can stop inside an escaped section.
            inEscaped = false;

            for (int i = 0; i < sbOriginalString.Length; i++)
            {
                if (sbOriginalString[i] == '%')
                {
                    inEscaped = !inEscaped; // We don't want to replace any istances in escaped strings
                    sbNewString.Append(sbOriginalString[i]);
                }
                else if (!inEscaped)
                {
                    // 12-hour mode lowers every hour letter (HH to hh); force24Hr or the m/n
                    // conversion raises it to H; otherwise it is kept.
                    if (sbLowerString[i] == 'h')
                    {
                        // hh-based stuff we don't ever want to replace
                        if (is12HrFormat) // really just needed for H (vs. 'h'), but there's no harm in using it here, and it'd make
                            sbNewString.Append('h');  // adding a 24-h string more choices possible (i.e. HH -> hh in 12H mode
                        else if (force24Hr | overrideHrFormat)
                            sbNewString.Append('H');
                        else
                            sbNewString.Append(sbOriginalString[i]);
                    }
                    else if (overrideHrFormat)
                    {
                        // Under the conversion m becomes M and n becomes m, so "mm/nn" reads as
                        // "MM/mm"; every other letter is copied.
                        if (sbLowerString[i] == 'm')
                        {
                            sbNewString.Append('M');
                        }
                        else if (sbLowerString[i] == 'n')
                        {
                            sbNewString.Append('m');
                        }
                        else
                        {
                            sbNewString.Append(sbOriginalString[i]);
                        }
                    }
                    else
                    {
                        sbNewString.Append(sbOriginalString[i]);
                    }
                }
                else
                {
                    sbNewString.Append(sbOriginalString[i]);
                }
            }

            return sbNewString.ToString();
        }
	}
}
