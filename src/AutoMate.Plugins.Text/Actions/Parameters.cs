/*
 * Defines the option enums the text activities offer, and the internal Parameters constants naming
 * each activity's markup attributes and their default values. Each option member carries an
 * EnumMarkup attribute tying it to the resource class R and a Parameter string. TextError holds
 * the numeric codes that TextAction.DeclareExceptions registers with their messages.
 * TextAction.UpgradeAML finds date/time attributes by searching raw markup for these constant
 * names, so a constant's text is also what older stored scripts are matched against.
 */
using AutoMate.Resources.Plugins.Text;
using AutoMate.Utilities.UI.Attributes;
using System;
using System.Collections.Generic;
using System.Text;

namespace AutoMate.Plugins.Text.Actions
{
    #region Enums
    /// <summary>
    /// This is used for Trim activity
    /// </summary>
    public enum TrimLocationMode
    {
        /// <summary>
        /// Each EnumMarkup ties a member to resource class R and a Parameter text. UpgradeAML emits
        /// ACTION="decode", the same text as EncodingAction.Decode's Parameter, so these strings
        /// match what stored markup holds, and renaming one breaks that match.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "remove_both")]
        Both,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "remove_beginning")]
        Beginning,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "remove_end")]
        End
    }

    /// <summary>
    /// This is used for Insert Text activity
    /// </summary>
    public enum InsertLocationMode
    {
        /// <summary>
        /// Beginning and End also name a LabelResource; Specific gives only ResourceClass and
        /// Parameter.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R), LabelResource = "EnumLabelInsertBegin",
            Parameter = "insert_beginning")]
        Beginning,

        [EnumMarkup(ResourceClass = typeof(R), LabelResource = "EnumLabelInsertEnd",
            Parameter = "insert_end")]
        End,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "insert_position")]
        Specific
    }

    /// <summary>
    /// This is used for Pad Text activity
    /// </summary>
    public enum PadLocationMode
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "pad_beginning")]
        Beginning,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "pad_end")]
        End,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "pad_both")]
        Both
    }

    /// <summary>
    /// This is used for Pad Text activity
    /// </summary>
    public enum PadType
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "insert_beginning")]
        SpecificLength,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "amount")]
        SpecifiedNumber
    }

    /// <summary>
    /// This is used for Convert case activity
    /// </summary>
    public enum CaseType
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "upper_case")]
        Upper,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "proper_case")]
        ProperUpper,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "lower_case")]
        Lower
    }

    /// <summary>
    /// This is used for enumerating how the date and time should be acquired
    /// </summary>
    public enum DateTimeUsage
    {
        /// <summary>
        /// The explicit 0, 1 and 2 fix each member's number, so reordering the members would not
        /// change them.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "current")]
        Current = 0,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "specified")]
        Specified = 1,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "prompt")]
        Prompt = 2
    }

    /// <summary>
    /// This is used for enumerating how a current date/time prompt should be acquired
    /// </summary>
    public enum DateTimePrompt
    {
        /// <summary>
        /// Both is 0, so a DateTimePrompt left at its zero default means date and time, matching
        /// Default_DateTimePromptType.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R), LabelResource = "EnumLabelDateNTime", Parameter = "date_time")]
        Both = 0,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "date")]
        Date = 1,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "time")]
        Time = 2
    }

    /// <summary>
    /// These are the options used by Replace activity
    /// </summary>
    public enum TextSearch
    {
        /// <summary>
        /// In the constants below, this enum serves the Contains Text activity:
        /// Default_ContainsTextAction is Contains and goes with the ACTION attribute.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "contain")]
        Contains,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "not_contain")]
        NotContains,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "start_with")]
        Start,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "end_with")]
        End
    }

    /// <summary>
    /// This is used for Encoding/Decoding activity
    /// </summary>
    public enum EncodingAction
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "encode")]
        Encode,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "decode")]
        Decode
    }

    /// <summary>
    /// Chosen through the ENCODING attribute (ParamEncodingBase64Encoding), with Unicode as the
    /// default via Default_Base64Encoding.
    /// </summary>
    public enum Base64Encoding
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "ascii")]
        ASCII,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "unicode")]
        Unicode,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "utf32")]
        UTF32,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "utf7")]
        UTF7,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "utf8")]
        UTF8,
    }

    /// <summary>
    /// This is used for File Path Activity
    /// </summary>
    public enum PathAction
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "name")]
        Name,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "directory")]
        Directory,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "drive")]
        Drive,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "extension")]
        Extension,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "change")]
        ChangeExtension
    }

    /// <summary>
    /// This is used for Loop Text List activity.
    /// </summary>
    public enum DelimiterType
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "comma")]
        Comma,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "new_line")]
        NewLine,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "semi_colon")]
        SemiColon,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "space")]
        Space,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "tabulation")]
        Tabulation,

        /// <summary>
        /// CustomDelimiter goes with the separate CUSTOMDELIMITER attribute
        /// (LoopTextListCustomDelimiter), while the other members each name a fixed delimiter.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "custom")]
        CustomDelimiter
    }

    /// <summary>
    /// This is used for Loop Text List activity
    /// </summary>
    public enum LoopSort
    {
        [EnumMarkup(ResourceClass = typeof(R), Parameter = "none")]
        None,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "ascending")]
        Ascending,

        [EnumMarkup(ResourceClass = typeof(R), Parameter = "descending")]
        Descending
    }
    /// <summary>
    /// This is for plugin exceptions
    /// </summary>
    public enum TextError
    {
        /// <summary>
        /// These are the error numbers TextAction.DeclareExceptions passes to ActivityException,
        /// together with the matching R message. They are explicit numbers rather than member
        /// positions, so reordering members changes no code.
        /// </summary>
        PadAmoutInvalid = 27203,
        PositionInvalid = 27199,
        LengthInvalid = 27201,
        RegularExpressionInvalid = 15642,
        RegularExpressionStringInvalid = 15643,
        TextInvalid = 15644,
        TextSearchInvalid = 15820,
        TextFindInvalid = 15821,
        IndextoStartInvalid = 15822,
        DateTimeFormateInvalid = 15821
    }
    #endregion

	/// <summary>
	/// Internal and made only of const fields, so each value is compiled into every use within this
	/// assembly and the class needs no instance.
	/// </summary>
	internal class Parameters
    {
        /// <summary>
        /// Numeric defaults such as this start instance and Default_DateTimeAdjust are kept as
        /// strings, not ints.
        /// </summary>
        public const string Default_FindStartInstance = "1";

        // Find Activity
        public const string ParamFindContentText = "TEXT";
        /// <summary>
        /// Several activities reuse the same attribute names (TEXT, RESULTVARIABLE, USERE, USECASE,
        /// ACTION), so equal constant values here belong to different activities and are told apart
        /// only by the activity using them.
        /// </summary>
        public const string ParamFindSearchText = "FIND";
        public const string ParamFindFirstIndexVariable = "RESULTVARIABLE";
        public const string ParamFindIsRegularExpression = "USERE";
        public const string ParamFindIsCaseSensitive = "USECASE";
        public const string ParamFindStartInstance = "INDEX";
        public const string ParamFindFoundTextVariable = "FOUNDTEXTVARIABLE";
        public const string ParamFindTotalCountVariable = "TOTALMATCHESVARIABLE";

        /// <summary>
        /// Typed defaults for each activity sit next to that activity's attribute-name constants.
        /// </summary>
        public const TrimLocationMode Default_TrimLocationMode = TrimLocationMode.Both;
        public const TrimParametersType Default_TrimParameterType = TrimParametersType.Whitespace;
        // Trim Text Activity
        public const string ParamTrimContentText = "TEXT";
        public const string ParamTrimParameterType = "REMOVE";
        public const string ParamTrimUserCharacters = "CHARACTERS";
        public const string ParamTrimLocationMode = "ACTION";
        public const string ParamTrimResultVariable = "RESULTVARIABLE";
        public const string ParamTrimOrdered = "ORDERED";

        // Replace Activity
        public const string Default_ReplaceStartInstance = "1";
        public const string ParamReplaceContentText = "TEXT";
        public const string ParamReplaceFindText = "FIND";
        public const string ParamReplaceText = "REPLACE";
        public const string ParamReplaceResultVariable = "RESULTVARIABLE";
        public const string ParamReplaceIsRegularExpression = "USERE";
        public const string ParamReplaceIsCaseSensitive = "USECASE";
        public const string ParamReplaceStartInstance = "INDEX";
        public const string ParamReplaceMax = "MAXMATCHES";
        public const string ParamReplaceTotalCountVariable = "TOTALMATCHESVARIABLE";

        public const InsertLocationMode Default_InsertLocationMode = InsertLocationMode.Beginning;
        // Insert Texts Activity
        public const string ParamInsertContentText = "TARGETTEXT";
        public const string ParamInsertLocationMode = "ACTION";
        public const string ParamInsertText = "INSERTTEXT";
        public const string ParamInsertResultVariable = "RESULTVARIABLE";
        public const string ParamInsertPosition = "POSITION";

        public const PadLocationMode Default_PadLocationMode = PadLocationMode.Beginning;
        public const PadType Default_PadType = PadType.SpecificLength;
        // Pad Text Activity
        public const string ParamPadContentText = "TEXT";
        public const string ParamPadLocationMode = "ACTION";
        public const string ParamPadText = "PADDINGCHAR";
        public const string ParamPadType = "PADTYPE";
        public const string ParamPadResultVariable = "RESULTVARIABLE";
        /// <summary>
        /// AMOUNT and LENGTH are separate attributes, with PadType choosing between SpecificLength
        /// (the default) and SpecifiedNumber. PadTextActivity.DescribeStep reads a single PadAmount
        /// for both.
        /// </summary>
        public const string ParamPadAmount = "AMOUNT";
        public const string ParamPadLength = "LENGTH";

        public const CaseType Default_CaseType = CaseType.Upper;
        // Convert Case Activity
        public const string ParamCaseContentText = "TEXT";
        public const string ParamCaseType = "CASE";
        public const string ParamCaseResultVariable = "RESULTVARIABLE";

        // Get Substring Activity
        public const string ParamSubContentText = "TEXT";
        public const string ParamSubStart = "STARTPOSITION";
        public const string ParamSubLength = "LENGTH";
        public const string ParamSubResultVariable = "RESULTVARIABLE";

        // Format Date Time Activity
        public const string Default_DateTimeFormat = "MM/dd/yyyy H:mm:ss";    // Mimic closely the default "G" US date/time format
        /// <summary>
        /// Unlike Default_DateTimeFormat's dd, the d here writes days below ten with one digit.
        /// Both formats use MM for a two-digit month, H for a 0–23 hour with no leading zero, and
        /// mm:ss for two-digit minutes and seconds.
        /// </summary>
        public const string Default_DateTimeSpecifiedFormat = "MM/d/yyyy H:mm:ss";
        public const string Default_DateTimeAdjust = "0";
        public const DateTimeUsage Default_DateTimeFormatSource = DateTimeUsage.Current;
        public const DateTimePrompt Default_DateTimePromptType = DateTimePrompt.Both;
        /// <summary>
        /// UpgradeAML treats markup without AMWEBTEXT that contains DATETIMEFORMAT or
        /// SPECIFIEDFORMAT as a date/time step. It parses the text as XML, retrying with every &gt;
        /// turned into /&gt;, and rewrites the format values through GetReplacementString.
        /// </summary>
        public const string ParamDateTimeFormat = "DATETIMEFORMAT";
        /// <summary>
        /// UpgradeAML reads and then strips TWELVEHOURFORMAT, or INCLUDEAMPM only when that is
        /// absent. With INCLUDEAMPM set to yes, a rewritten format lacking tt gets a second t
        /// beside its first t, or " tt" appended: "h:nn t" becomes "h:mm t" and then "h:mm tt".
        /// </summary>
        public const string ParamDateTimeAMPM = "INCLUDEAMPM";
        public const string ParamDateTimeTwelveHour = "TWELVEHOURFORMAT";
        public const string ParamDateTimeResultVariable = "RESULTVARIABLE";
        public const string ParamDateTimeFormatSource = "ACTION";
        public const string ParamDateTimeSpecifiedDateTime = "SPECIFIEDDATETIME";
        /// <summary>
        /// For this value UpgradeAML passes force24Hr, so outside %...% pairs every h or H becomes
        /// H. When the script predates 10.3 or the format has an unescaped n, m also becomes M and
        /// n becomes m, so "mm/dd/yyyy hh:nn" turns into "MM/dd/yyyy HH:mm".
        /// </summary>
        public const string ParamDateTimeSpecifiedFormat = "SPECIFIEDFORMAT";
        public const string ParamDateTimePromptMessage = "PROMPTMESSAGE";
        public const string ParamDateTimePromptType = "PROMPTTYPE";
        public const string ParamDateTimeAdjustYear = "ADJUSTYEAR";
        public const string ParamDateTimeAdjustMonth = "ADJUSTMONTH";
        public const string ParamDateTimeAdjustDay = "ADJUSTDAY";
        public const string ParamDateTimeAdjustHour = "ADJUSTHOUR";
        public const string ParamDateTimeAdjustMinute = "ADJUSTMINUTE";
        public const string ParamDateTimeAdjustSecond = "ADJUSTSECOND";

        // Reverse Text Activity
        public const string ParamReverseContentText = "TEXT";
        public const string ParamReverseResultVariable = "RESULTVARIABLE";

        // Encoding/Decoding Activity
        public const EncodingAction Default_EncodingAction = EncodingAction.Encode;
        public const Base64Encoding Default_Base64Encoding = Base64Encoding.Unicode;
        public const string ParamEncodingContentText = "TEXT";
        public const string ParamEncodingAction = "ACTION";
        public const string ParamEncodingBase64Encoding = "ENCODING";
        public const string ParamEncodingResultVariable = "RESULTVARIABLE";

        // Path Activity
        public const PathAction Default_PathAction = PathAction.Name;
        public const string ParamPath = "PATH";
        public const string ParamPathAction = "PATHACTION";
        public const string ParamPathExtension = "EXTENSION";
        public const string ParamPathResultVariable = "RESULTVARIABLE";
		
        // Contains Text Activity
        public const TextSearch Default_ContainsTextAction = TextSearch.Contains;
        public const string ParamContainsTextContentText = "TEXT";
        public const string ParamContainsTextSearchText = "SUBSTRING";
        public const string ParamContainsTextIsRegularExpression = "USERE";
        public const string ParamContainsTextIsCaseSensitive = "USECASE";
        public const string ParamContainsTextIndexVariable = "INDEXVARIABLE";
        public const string ParamContainsTextFoundTextVariable = "FOUNDTEXTVARIABLE";
        public const string ParamContainsTextAction = "ACTION";

        public const LoopSort Default_LoopTextListSort = LoopSort.None;
        public const DelimiterType Default_LoopTextListDelimiter = DelimiterType.Comma;
        /// <summary>
        /// Equals the Parameter text of DelimiterType.Comma, the enum default just above, so the
        /// string and enum defaults name the same delimiter.
        /// </summary>
        public const string Default_LoopTextListDelimiterString = "comma";
        // Loop Text List Activity
        public const string ParamLoopTextListContent = "LIST";
        public const string LoopTextListDelimiter = "DELIMITER";
        public const string LoopTextListCustomDelimiter = "CUSTOMDELIMITER";
        public const string LoopTextListSort = "SORT";
        public const string ParamLoopTextListResultVariable = "RESULTVARIABLE";
	}
}
