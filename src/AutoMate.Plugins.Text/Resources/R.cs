/*
 * Holds the Text plug-in's texts as compile-time constants in one static class: names and
 * keywords, category names, activity titles and labels, enum labels, error texts and step
 * sentences. The attributes refer to these members by name in strings, so renaming a member breaks
 * every attribute that still gives the old name. Because the members are const, each assembly that
 * references them gets the value copied in at compile time, so a changed text only shows up there
 * after that assembly is rebuilt. The step sentences are composite-format strings whose {n} slots
 * are filled in the order shown.
 */
namespace AutoMate.Resources.Plugins.Text
{
    /// <summary>
    /// The Text plug-in's strings: step sentences ({n} are the values their callers pass, in order),
    /// error texts, and the titles, labels, keywords and categories its attributes name.
    /// </summary>
    public static class R
    {
        // Plug-in and action
        public const string PluginGroup = "Text";
        /// <summary>
        /// The action's title, description and keywords are found by member name from the action's
        /// metadata attribute, so a rename here must be matched in that attribute's strings.
        /// </summary>
        public const string ActionTitleText = "Text";
        public const string ActionDescriptionText1 = "Works with text strings.";
        /// <summary>
        /// Each Keywords member in this class is one string of terms separated by a comma and a
        /// space; keep that form when adding terms.
        /// </summary>
        public const string KeywordsText = "text, string";

        // Categories
        public const string CategoryNameText = "Text";
        /// <summary>
        /// Activities pick a category by giving this member's name, so two activities that name the
        /// same member appear under one category.
        /// </summary>
        public const string CategoryFormat = "Format";
        public const string CategoryEncodeDecode = "Encode/Decode";
        public const string CategoryLoop = "Loop";

        // Activity titles, labels and keywords
        public const string ActivityTitleTextFind = "Find text";
        /// <summary>
        /// Each activity has three members here: title, label and keywords. Some titles and labels
        /// hold the same text, as for Convert case, but they stay separate members so each
        /// attribute can name its own.
        /// </summary>
        public const string ActivityLabelTextFind = "Find";
        public const string KeywordsTextFind = "find, search, text, position";
        public const string ActivityTitleTextTrim = "Trim text";
        public const string ActivityLabelTextTrim = "Trim";
        public const string KeywordsTextTrim = "trim, remove, whitespace, text";
        public const string ActivityTitleTextPadText = "Pad text";
        public const string ActivityLabelTextPadText = "Pad";
        public const string KeywordsTextPadText = "pad, padding, fill, text";
        public const string ActivityTitleTextInsert = "Insert text";
        public const string ActivityLabelTextInsert = "Insert";
        public const string KeywordsTextInsert = "insert, add, text";
        public const string ActivityTitleTextReplace = "Replace text";
        public const string ActivityLabelTextReplace = "Replace";
        public const string KeywordsTextReplace = "replace, substitute, text";
        public const string ActivityTitleTextReverse = "Reverse text";
        public const string ActivityLabelTextReverse = "Reverse";
        public const string KeywordsTextReverse = "reverse, text";
        public const string ActivityTitleTextConvertCase = "Convert case";
        public const string ActivityLabelTextConvertCase = "Convert case";
        public const string KeywordsTextConvertCase = "case, upper, lower, proper, text";
        public const string ActivityTitleTextGetSubstring = "Get substring";
        public const string ActivityLabelTextGetSubstring = "Get substring";
        public const string KeywordsTextGetSubstring = "substring, part, text";
        public const string ActivityTitleTextPath = "Path";
        public const string ActivityLabelTextPath = "Path";
        public const string KeywordsTextPath = "path, file, directory, drive, extension";
        public const string ActivityTitleTextFormatDateTime = "Format date/time";
        public const string ActivityLabelTextFormatDateTime = "Format date/time";
        public const string KeywordsTextFormatDateTime = "date, time, format";
        public const string ActivityTitleURLEncodingDecoding = "URL encode/decode";
        public const string ActivityLabelURLEncodingDecoding = "URL encode/decode";
        public const string KeywordsTextURLEncodingDecoding = "url, encode, decode";
        public const string ActivityTitleHTMLEncodingDecoding = "HTML encode/decode";
        public const string ActivityLabelHTMLEncodingDecoding = "HTML encode/decode";
        public const string KeywordsTextHTMLEncodingDecoding = "html, encode, decode";
        public const string ActivityTitleTextEncodingBase64 = "Base64 encode/decode";
        public const string ActivityLabelTextEncodingBase64 = "Base64 encode/decode";
        public const string KeywordsTextEncryptionBase64 = "base64, encode, decode";
        public const string TitleConditionalContainsText = "Contains text";
        public const string LabelConditionalContainsText = "Contains text";
        public const string KeywordsConditionalContainsText = "contains, starts, ends, text, condition";
        public const string TitleLoopTextList = "Loop text list";
        public const string LabelLoopTextList = "Loop text list";
        public const string KeywordsLoopTextList = "loop, list, items, text";

        // Enum labels
        public const string EnumLabelInsertBegin = "Beginning";
        /// <summary>
        /// Enum labels are display text only; an enum member's value in saved AML comes from its
        /// markup's Parameter, not from these texts, so changing a label leaves saved steps
        /// unchanged.
        /// </summary>
        public const string EnumLabelInsertEnd = "End";
        public const string EnumLabelDateNTime = "Date and time";

        // Errors
        public const string PadAmoutInvalid = "The pad amount is invalid.";
        /// <summary>
        /// No error text has a slot, so each one reads the same whichever value failed.
        /// </summary>
        public const string PositionInvalid = "The position is invalid.";
        public const string LengthInvalid = "The length is invalid.";
        public const string RegularExpressionInvalid = "The regular expression is invalid.";
        public const string RegularExpressionStringInvalid = "The text to match with the regular expression is invalid.";
        public const string TextInvalid = "The text is invalid.";
        public const string TextSearchInvalid = "The text to search is invalid.";
        public const string TextFindInvalid = "The text to find is invalid.";
        public const string IndextoStartInvalid = "The index to start at is invalid.";
        public const string DateTimeFormateInvalid = "The date/time format is invalid.";

        // Step sentences shared by activities
        public const string ActivitySDTextCommonResultStringFormat = "and store the result in variable {0}";
        /// <summary>
        /// These fragments are worded to follow a main sentence. They start in lower case and have
        /// no leading space of their own.
        /// </summary>
        public const string ActivitySDTextCommonUseRegex = "using a regular expression";
        public const string ActivitySDTextCommonUseCase = "matching case";

        // Find: {0} what is found, {1} the text it is found in
        public const string ActivitySDTextFindStringFormat = "Find \"{0}\" in \"{1}\"";
        /// <summary>
        /// Each fragment here takes one value. For example, 2 gives "starting at occurrence 2", and
        /// out gives "and store its position in variable out".
        /// </summary>
        public const string ActivitySDTextFindStartStringFormat = "starting at occurrence {0}";
        public const string ActivitySDTextFindIndexStringFormat = "and store its position in variable {0}";
        public const string ActivitySDTextFindFoundStringFormat = "and store the found text in variable {0}";
        public const string ActivitySDTextFindCountStringFormat = "and store the number of matches in variable {0}";

        // Trim: what is removed, then where from (appended without a space), {0} the text
        public const string ActivitySDTextTrimTextWhitespace = "Remove white space";
        public const string ActivitySDTextTrimTextSpace = "Remove spaces";
        public const string ActivitySDTextTrimTextTab = "Remove tabs";
        public const string ActivitySDTextTrimTextCarriageReturn = "Remove carriage returns";
        /// <summary>
        /// The user-defined form fills its own {0} with the characters, and the location fragment
        /// fills a separate {0} with the text, so the two parts are formatted separately. With "xy"
        /// and "xyabcyx" they read: Remove the characters "xy" from the beginning and end of
        /// "xyabcyx".
        /// </summary>
        public const string ActivitySDTextTrimTextUserDefined = "Remove the characters \"{0}\"";
        public const string ActivitySDTextTrimTextUserDefinedAnyOrder = "in any order";
        /// <summary>
        /// The leading space in each location fragment is what separates it from the removal part,
        /// because the fragment is appended directly.
        /// </summary>
        public const string ActivitySDTextTrimTextBegin = " from the beginning of \"{0}\"";
        public const string ActivitySDTextTrimTextEnd = " from the end of \"{0}\"";
        public const string ActivitySDTextTrimTextBeginEnd = " from the beginning and end of \"{0}\"";

        // Pad: {0} the text, {1} the padding
        public const string ActivitySDTextPadTextBeginStringFormat = "Pad \"{0}\" with \"{1}\" at the beginning";
        public const string ActivitySDTextPadTextBothStringFormat = "Pad \"{0}\" with \"{1}\" at both ends";
        public const string ActivitySDTextPadTextEndStringFormat = "Pad \"{0}\" with \"{1}\" at the end";
        /// <summary>
        /// These follow a pad sentence. With "7" and "0" and then a total of 3, the parts read: Pad
        /// "7" with "0" at the beginning, to a length of 3. A count of 3 gives "3 times" instead.
        /// </summary>
        public const string ActivitySDTextPadLengthTimesStringFormat = "{0} times";
        public const string ActivitySDTextPadLengthTotalStringFormat = "to a length of {0}";

        // Insert: {0} the inserted text, {1} the target, {2} the position
        public const string ActivitySDTextInsertTextBeginStringFormat = "Insert \"{0}\" at the beginning of \"{1}\"";
        /// <summary>
        /// Only the position form has {2}; the beginning and end forms take just the inserted text
        /// and the target.
        /// </summary>
        public const string ActivitySDTextInsertTextEndStringFormat = "Insert \"{0}\" at the end of \"{1}\"";
        public const string ActivitySDTextInsertTextPositionStringFormat = "Insert \"{0}\" into \"{1}\" at position {2}";

        // Replace: {0} what is found, {1} the text, {2} the replacement, then the result variable
        public const string ActivitySDTextReplaceWithNothingStringFormat = "Remove \"{0}\" from \"{1}\" and store the result in variable {2}";
        /// <summary>
        /// The remove form has no slot for a replacement, so its result variable is {2}, while here
        /// it is {3}. Formatting this with "a", "banana", "o", "r" gives: Replace "a" in "banana"
        /// with "o" and store the result in variable r.
        /// </summary>
        public const string ActivitySDTextReplaceText = "Replace \"{0}\" in \"{1}\" with \"{2}\" and store the result in variable {3}";
        public const string ActivitySDTextReplaceIndexStringFormat = "starting at occurrence {0}";
        /// <summary>
        /// Takes the count, for example 2 gives "replacing at most 2 matches".
        /// </summary>
        public const string ActivitySDTextReplaceMaxStringFormat = "replacing at most {0} matches";
        public const string ActivitySDTextReplaceCountStringFormat = "and store the number of replacements in variable {0}";

        // Reverse: {0} the text, {1} the result variable
        public const string ActivitySDTextReverseStringFormat = "Reverse \"{0}\" and store the result in variable {1}";

        // Convert case: {0} the text
        public const string ActivitySDTextConvertCaseUpperStringFormat = "Convert \"{0}\" to upper case";
        /// <summary>
        /// Each case sentence takes only the text; the target case is fixed in the wording.
        /// </summary>
        public const string ActivitySDTextConvertCaseLowerStringFormat = "Convert \"{0}\" to lower case";
        public const string ActivitySDTextConvertCaseProperUpperStringFormat = "Convert \"{0}\" to proper case";

        // Get substring: {0} the text, {1} the start position; then the length
        public const string ActivitySDTextGetSubstringGetTextStringFormat = "Get the text of \"{0}\" from position {1}";
        /// <summary>
        /// Follows the main sentence. With "abcdef", 2 and 3 the parts read: Get the text of
        /// "abcdef" from position 2, for 3 characters.
        /// </summary>
        public const string ActivitySDTextGetSubstringCharactersStringFormat = "for {0} characters";

        // Path: {0} the path, {1} the new extension
        public const string ActivitySDTextPathNameStringFormat = "Get the file name of path \"{0}\"";
        public const string ActivitySDTextPathDirectoryStringFormat = "Get the directory of path \"{0}\"";
        public const string ActivitySDTextPathDriveStringFormat = "Get the drive of path \"{0}\"";
        public const string ActivitySDTextPathExtensionStringFormat = "Get the extension of path \"{0}\"";
        /// <summary>
        /// Only this path sentence has a second slot, for the new extension; the others take the
        /// path alone.
        /// </summary>
        public const string ActivitySDTextPathChangeExtStringFormat = "Change the extension of path \"{0}\" to \"{1}\"";
        public const string ActivitySDTextPathRemoveExtStringFormat = "Remove the extension of path \"{0}\"";

        // Format date/time
        public const string ActivitySDTextFormatDateTimeCurrentStringFormat = "Format the current date/time as \"{0}\"";
        /// <summary>
        /// Three slots in this order: the date/time text, the format it is read with, and the
        /// output format.
        /// </summary>
        public const string ActivitySDTextFormatDateTimeSpecifiedStringFormat = "Format the date/time \"{0}\" read as \"{1}\" as \"{2}\"";
        public const string ActivitySDTextFormatDateTimePromptStringFormat = "Prompt for a date/time and format it as \"{0}\"";
        /// <summary>
        /// These fragments carry their own parentheses and have no slot.
        /// </summary>
        public const string ActivitySDTextFormatDateTimePromptNoTime = "(date only)";
        public const string ActivitySDTextFormatDateTimePromptNoDate = "(time only)";
        public const string ActivitySDTextFormatDateTimePromptTitleStringFormat = "with the message \"{0}\"";
        public const string ActivitySDTextFormatVariableFormat = "and store it in variable {0}";
        /// <summary>
        /// Each adjustment fragment takes the amount as given, so -2 reads "adjusted by -2 years".
        /// There is one fragment per unit.
        /// </summary>
        public const string ActivitySDTextFormatDateTimeYearStringFormat = "adjusted by {0} years";
        public const string ActivitySDTextFormatDateTimeMonthStringFormat = "adjusted by {0} months";
        public const string ActivitySDTextFormatDateTimeDateStringFormat = "adjusted by {0} days";
        public const string ActivitySDTextFormatDateTimeHourStringFormat = "adjusted by {0} hours";
        public const string ActivitySDTextFormatDateTimeMinuteStringFormat = "adjusted by {0} minutes";
        public const string ActivitySDTextFormatDateTimeSecondStringFormat = "adjusted by {0} seconds";

        // URL, HTML and Base64: {0} the text, {1} the result variable (Base64: the encoding)
        public const string ActivitySDTextEncodingURLStringFormat = "URL encode \"{0}\" and store the result in variable {1}";
        public const string ActivitySDTextDecodingURLStringFormat = "URL decode \"{0}\" and store the result in variable {1}";
        public const string ActivitySDTextEncodingHTMLStringFormat = "HTML encode \"{0}\" and store the result in variable {1}";
        public const string ActivitySDTextDecodingHTMLStringFormat = "HTML decode \"{0}\" and store the result in variable {1}";
        /// <summary>
        /// The Base64 sentences put the encoding in {1} and name no result variable, unlike the URL
        /// and HTML sentences, whose {1} is the variable.
        /// </summary>
        public const string ActivitySDTextEncoding64EncodeStringFormat = "Base64 encode \"{0}\" as {1}";
        public const string ActivitySDTextEncoding64DecodeStringFormat = "Base64 decode \"{0}\" as {1}";

        // Contains text: {0} the text, {1} what is searched for, {2} " (case sensitive)" or nothing
        public const string ActivitySDTextContainsTextCaseSensitive = "(case sensitive)";
        public const string ActivitySDTextContainsTextStringFormat = "If \"{0}\" contains \"{1}\"{2}";
        /// <summary>
        /// All eight condition sentences share the same slot order (text, searched value, then the
        /// suffix), so switching between them by mode needs no change to the arguments. In the
        /// regular-expression forms, {1} is the pattern.
        /// </summary>
        public const string ActivitySDTextContainsTextRegexStringFormat = "If \"{0}\" contains a match for the regular expression \"{1}\"{2}";
        public const string ActivitySDTextContainsTextNotStringFormat = "If \"{0}\" does not contain \"{1}\"{2}";
        public const string ActivitySDTextContainsTextNotRegexStringFormat = "If \"{0}\" does not contain a match for the regular expression \"{1}\"{2}";
        public const string ActivitySDTextStartTextStringFormat = "If \"{0}\" starts with \"{1}\"{2}";
        public const string ActivitySDTextStartTextRegexStringFormat = "If \"{0}\" starts with a match for the regular expression \"{1}\"{2}";
        public const string ActivitySDTextEndTextStringFormat = "If \"{0}\" ends with \"{1}\"{2}";
        public const string ActivitySDTextEndTextRegexStringFormat = "If \"{0}\" ends with a match for the regular expression \"{1}\"{2}";

        // Loop text list: {0} the list, {1} the variable; then the delimiter and the order
        public const string ActivitySDTextLoopListTextStringFormat = "Loop through the items of \"{0}\", storing each in variable {1}";
        /// <summary>
        /// Takes the delimiter. The order fragments below have no slot.
        /// </summary>
        public const string ActivitySDTextLoopListTextDelimiterStringFormat = "separated by {0}";
        public const string ActivitySDTextLoopListTextAscending = "in ascending order";
        public const string ActivitySDTextLoopListTextDescending = "in descending order";
    }
}
