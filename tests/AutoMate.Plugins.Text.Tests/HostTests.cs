/*
 * Runs single AML steps and catalogue requests through the example program's Host and checks the
 * lines it prints, which carry prefixes such as group:, action:, activity:, exception:, saved:,
 * upgraded: and error:. Q and Run are shared with DescribeStepTests: test strings use ' for ", and
 * Run applies Q before calling Host.Run with a version number. The tests cover the catalogue,
 * loading, describing and saving each activity, legacy step forms, bad input, and the
 * version-dependent upgrade of old AML.
 */
using System.Linq;
using AutoMate.Plugins.Text.Example;
using Xunit;

namespace AutoMate.Plugins.Text.Tests
{
    /// <summary>The host's jobs, through the example program's Host and the plug-in as it joins them. ' stands for ".</summary>
    public class HostTests
    {
        /// <summary>
        /// Turns every ' into ", so AML and expected lines can be written inside C# strings without
        /// escaping; as a result no test string can carry a literal apostrophe.
        /// </summary>
        internal static string Q(string text)
        {
            return text.Replace('\'', '"');
        }

        /// <summary>
        /// Quotes the AML with Q and hands it to Host.Run with the version numbers, returning every
        /// line the host prints for that step. The version defaults to 0.0.0, which the upgrade
        /// rows show counts as old enough for the date/time format rewrite.
        /// </summary>
        internal static string[] Run(string aml, int major = 0, int minor = 0, int release = 0)
        {
            return Host.Run(Q(aml), major, minor, release).ToArray();
        }

        [Fact]
        public void CatalogueListsTheActionAndItsActivitiesInViewerOrder()
        {
            // The catalogue opens with the group line and then the action line. Activities and
            // exceptions follow and are picked out by their prefixes below, so their positions are
            // not fixed here.
            string[] lines = Host.Catalogue().ToArray();
            Assert.Equal("group: Text", lines[0]);
            Assert.Equal("action: amtext \"Text\": Works with text strings.", lines[1]);
            // The activities must appear in exactly this order, with pad_text ahead of find and
            // with contains_text and list last. Each entry is the name, the quoted title and the
            // bracketed category.
            Assert.Equal(new[]
            {
                "pad_text \"Pad text\" [Text]", "find \"Find text\" [Text]", "trim \"Trim text\" [Text]",
                "insert \"Insert text\" [Text]", "replace \"Replace text\" [Text]", "Reverse \"Reverse text\" [Text]",
                "convert_case \"Convert case\" [Text]", "get_substring \"Get substring\" [Text]", "path \"Path\" [Format]",
                "format_datetime \"Format date/time\" [Format]", "url_encode_decode \"URL encode/decode\" [Encode/Decode]",
                "html_encode_decode \"HTML encode/decode\" [Encode/Decode]", "Encryption_Base64 \"Base64 encode/decode\" [Encode/Decode]",
                "contains_text \"Contains text\" [Text]", "list \"Loop text list\" [Loop]"
            }, lines.Where(l => l.StartsWith("activity: ")).Select(l => l.Substring("activity: ".Length)));
        }

        [Fact]
        public void CatalogueListsTheDeclaredErrors()
        {
            // The first three declared errors print only their type names, while the rest print
            // code, name and message. The sequence is compared in order, so adding or moving a
            // declared error changes this list.
            Assert.Equal(new[]
            {
                "ActionNotSupportedException", "VariableNotFoundException", "VariableUpdateException",
                "27203 PadAmoutInvalid: The pad amount is invalid.",
                "27199 PositionInvalid: The position is invalid.",
                "27201 LengthInvalid: The length is invalid.",
                "15642 RegularExpressionInvalid: The regular expression is invalid.",
                "15643 RegularExpressionStringInvalid: The text to match with the regular expression is invalid.",
                "15644 TextInvalid: The text is invalid.",
                "15820 TextSearchInvalid: The text to search is invalid.",
                "15821 TextFindInvalid: The text to find is invalid.",
                "15822 IndextoStartInvalid: The index to start at is invalid.",
                "15821 TextFindInvalid: The date/time format is invalid."
            }, Host.Catalogue().Where(l => l.StartsWith("exception: ")).Select(l => l.Substring("exception: ".Length)));
        }

        /// <summary>
        /// Each row gives a step with most of its activity's options set, the sentence the host
        /// prints for it, and the saved AML. The saved form lists attributes in the plug-in's own
        /// order rather than the input's; for example, RESULTVARIABLE moves up next to TEXT. The
        /// reverse row shows a lower-case activity name loading and being saved as Reverse. The
        /// html row shows &amp;lt;b&amp;gt; read as &lt;b&gt; in the sentence and escaped again
        /// when saved.
        /// </summary>
        [Theory]
        [InlineData("<AMTEXT ACTIVITY='find' TEXT='abcabc' FIND='b' USERE='YES' INDEX='2' RESULTVARIABLE='pos' FOUNDTEXTVARIABLE='found' TOTALMATCHESVARIABLE='count' />",
            "find: Find 'b' in 'abcabc' using a regular expression starting at occurrence 2 and store its position in variable pos and store the found text in variable found and store the number of matches in variable count",
            "<AMTEXT ACTIVITY='find' TEXT='abcabc' FIND='b' RESULTVARIABLE='pos' USERE='YES' INDEX='2' FOUNDTEXTVARIABLE='found' TOTALMATCHESVARIABLE='count' />")]
        [InlineData("<AMTEXT ACTIVITY='trim' TEXT='xxabcyy' ACTION='remove_end' REMOVE='user' CHARACTERS='xy' ORDERED='NO' RESULTVARIABLE='out' />",
            "trim: Remove the characters 'xy' in any order from the end of 'xxabcyy' and store the result in variable out",
            "<AMTEXT ACTIVITY='trim' TEXT='xxabcyy' RESULTVARIABLE='out' ACTION='remove_end' REMOVE='user' CHARACTERS='xy' ORDERED='NO' />")]
        [InlineData("<AMTEXT ACTIVITY='pad_text' TEXT='abc' PADDINGCHAR='*' ACTION='pad_both' PADTYPE='amount' AMOUNT='3' RESULTVARIABLE='out' />",
            "pad_text: Pad 'abc' with '*' at both ends 3 times and store the result in variable out",
            "<AMTEXT ACTIVITY='pad_text' TEXT='abc' RESULTVARIABLE='out' ACTION='pad_both' PADTYPE='amount' AMOUNT='3' PADDINGCHAR='*' />")]
        [InlineData("<AMTEXT ACTIVITY='insert' TARGETTEXT='abc' INSERTTEXT='X' ACTION='insert_position' POSITION='2' RESULTVARIABLE='out' />",
            "insert: Insert 'X' into 'abc' at position 2 and store the result in variable out",
            "<AMTEXT ACTIVITY='insert' INSERTTEXT='X' TARGETTEXT='abc' RESULTVARIABLE='out' ACTION='insert_position' POSITION='2' />")]
        [InlineData("<AMTEXT ACTIVITY='replace' TEXT='a-b-c' FIND='-' REPLACE='+' USECASE='YES' INDEX='2' MAXMATCHES='1' TOTALMATCHESVARIABLE='n' RESULTVARIABLE='out' />",
            "replace: Replace '-' in 'a-b-c' with '+' and store the result in variable out matching case starting at occurrence 2 replacing at most 1 matches and store the number of replacements in variable n",
            "<AMTEXT ACTIVITY='replace' TEXT='a-b-c' FIND='-' REPLACE='+' RESULTVARIABLE='out' USECASE='YES' INDEX='2' MAXMATCHES='1' TOTALMATCHESVARIABLE='n' />")]
        [InlineData("<AMTEXT ACTIVITY='reverse' TEXT='abc' RESULTVARIABLE='out' />",
            "Reverse: Reverse 'abc' and store the result in variable out",
            "<AMTEXT ACTIVITY='Reverse' TEXT='abc' RESULTVARIABLE='out' />")]
        [InlineData("<AMTEXT ACTIVITY='convert_case' TEXT='abc def' CASE='proper_case' RESULTVARIABLE='out' />",
            "convert_case: Convert 'abc def' to proper case and store the result in variable out",
            "<AMTEXT ACTIVITY='convert_case' TEXT='abc def' RESULTVARIABLE='out' CASE='proper_case' />")]
        [InlineData("<AMTEXT ACTIVITY='get_substring' TEXT='abcdef' STARTPOSITION='2' LENGTH='3' RESULTVARIABLE='out' />",
            "get_substring: Get the text of 'abcdef' from position 2 for 3 characters and store the result in variable out",
            "<AMTEXT ACTIVITY='get_substring' TEXT='abcdef' RESULTVARIABLE='out' STARTPOSITION='2' LENGTH='3' />")]
        [InlineData("<AMTEXT ACTIVITY='path' PATH='c:\\dir\\file.txt' PATHACTION='change' EXTENSION='csv' RESULTVARIABLE='out' />",
            "path: Change the extension of path 'c:\\dir\\file.txt' to 'csv' and store the result in variable out",
            "<AMTEXT ACTIVITY='path' PATH='c:\\dir\\file.txt' PATHACTION='change' EXTENSION='csv' RESULTVARIABLE='out' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' ACTION='prompt' PROMPTMESSAGE='When?' PROMPTTYPE='date' DATETIMEFORMAT='yyyy-MM-dd' ADJUSTDAY='1' RESULTVARIABLE='d' />",
            "format_datetime: Prompt for a date/time and format it as 'yyyy-MM-dd' (date only) with the message 'When?' and store it in variable d adjusted by 1 days",
            "<AMTEXT ACTIVITY='format_datetime' RESULTVARIABLE='d' DATETIMEFORMAT='yyyy-MM-dd' ACTION='prompt' PROMPTMESSAGE='When?' PROMPTTYPE='date' ADJUSTDAY='1' />")]
        [InlineData("<AMTEXT ACTIVITY='url_encode_decode' ACTION='decode' TEXT='a%20b' RESULTVARIABLE='out' />",
            "url_encode_decode: URL decode 'a%20b' and store the result in variable out",
            "<AMTEXT ACTIVITY='url_encode_decode' TEXT='a%20b' ACTION='decode' RESULTVARIABLE='out' />")]
        [InlineData("<AMTEXT ACTIVITY='html_encode_decode' TEXT='&lt;b&gt;' RESULTVARIABLE='out' />",
            "html_encode_decode: HTML encode '<b>' and store the result in variable out",
            "<AMTEXT ACTIVITY='html_encode_decode' TEXT='&lt;b&gt;' RESULTVARIABLE='out' />")]
        [InlineData("<AMTEXT ACTIVITY='Encryption_Base64' ACTION='decode' ENCODING='utf8' TEXT='YWJj' RESULTVARIABLE='out' />",
            "Encryption_Base64: Base64 decode 'YWJj' as UTF8 and store the result in variable out",
            "<AMTEXT ACTIVITY='Encryption_Base64' TEXT='YWJj' ACTION='decode' ENCODING='utf8' RESULTVARIABLE='out' />")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='abc' SUBSTRING='^a' USERE='YES' ACTION='not_contain' INDEXVARIABLE='i' FOUNDTEXTVARIABLE='f' />",
            "contains_text: If 'abc' does not contain a match for the regular expression '^a'",
            "<AMIF ACTIVITY='contains_text' TEXT='abc' SUBSTRING='^a' ACTION='not_contain' USERE='YES' FOUNDTEXTVARIABLE='f' INDEXVARIABLE='i' />")]
        [InlineData("<AMLOOP ACTIVITY='list' LIST='b,a' SORT='ascending' RESULTVARIABLE='item' />",
            "list: Loop through the items of 'b,a', storing each in variable item in ascending order",
            "<AMLOOP ACTIVITY='list' LIST='b,a' RESULTVARIABLE='item' SORT='ascending' />")]
        public void EachActivityLoadsDescribesAndSavesItsStep(string aml, string sentence, string saved)
        {
            // Exactly two lines are expected, the description and then the saved step, so any
            // extra output fails the row.
            Assert.Equal(new[] { Q(sentence), "saved: " + Q(saved) }, Run(aml));
        }

        /// <summary>
        /// Older step forms: an AMTEXTPAD element loads as pad_text, and an AMLOOP with TYPE
        /// instead of ACTIVITY loads as list, with its literal DELIMITER saved as CUSTOMDELIMITER.
        /// An AMTEXT with no ACTIVITY falls back to find. Each is saved in the current AMTEXT or
        /// AMLOOP form.
        /// </summary>
        [Theory]
        [InlineData("<AMTEXTPAD TEXT='abc' PADDINGCHAR='*' LENGTH='8' RESULTVARIABLE='out' />",
            "pad_text: Pad 'abc' with '*' at the beginning to a length of 8 and store the result in variable out",
            "<AMTEXT ACTIVITY='pad_text' TEXT='abc' RESULTVARIABLE='out' LENGTH='8' PADDINGCHAR='*' />")]
        [InlineData("<AMLOOP TYPE='list' LIST='a;b' DELIMITER=';' RESULTVARIABLE='item' />",
            "list: Loop through the items of 'a;b', storing each in variable item separated by ';'",
            "<AMLOOP ACTIVITY='list' LIST='a;b' CUSTOMDELIMITER=';' RESULTVARIABLE='item' />")]
        [InlineData("<AMTEXT TEXT='abc' FIND='b' />",
            "find: Find 'b' in 'abc'",
            "<AMTEXT ACTIVITY='find' TEXT='abc' FIND='b' />")]
        public void LegacyAndDefaultStepsMapToTheirActivity(string aml, string sentence, string saved)
        {
            Assert.Equal(new[] { Q(sentence), "saved: " + Q(saved) }, Run(aml));
        }

        /// <summary>
        /// Text that is not AML, an element no activity claims, and an unknown ACTIVITY each yield
        /// a single line starting with error:, the offending line and the reason. Only that start
        /// is compared, so anything the host appends after it is not checked.
        /// </summary>
        [Theory]
        [InlineData("not AML", "error: not AML: not AML: ")]
        [InlineData("<AMFOO X='1' />", "error: <AMFOO X='1' />: no activity of the Text plug-in")]
        [InlineData("<AMTEXT ACTIVITY='nothing' />", "error: <AMTEXT ACTIVITY='nothing' />: no activity of the Text plug-in")]
        public void ABadLinePrintsOneError(string line, string error)
        {
            string[] output = Run(line);
            Assert.Single(output);
            Assert.StartsWith(Q(error), output[0]);
        }

        /// <summary>
        /// Each row gives the AML, the major and minor version it is said to come from, and the
        /// rewritten step. AMWEBTEXT steps become url_encode_decode or html_encode_decode, with
        /// ACTION='decode' added for the decode cases, and a bare AMWEBTEXT becomes URL encode. At
        /// 10.3, 'hh:nn' with INCLUDEAMPM becomes 'hh:mm tt', and with TWELVEHOURFORMAT it becomes
        /// 'HH:mm'. The removed attribute leaves its separating space behind, hence the two spaces
        /// in the expected AML.
        /// </summary>
        [Theory]
        [InlineData("<AMWEBTEXT ACTIVITY='urldecode' TEXT='a%20b' RESULT='r' />", 0, 0, "<AMTEXT ACTIVITY='url_encode_decode' ACTION='decode' TEXT='a%20b' RESULT='r' />")]
        [InlineData("<AMWEBTEXT ACTIVITY='htmlencode' TEXT='a' RESULT='r' />", 0, 0, "<AMTEXT ACTIVITY='html_encode_decode' TEXT='a' RESULT='r' />")]
        [InlineData("<AMWEBTEXT ACTIVITY='htmldecode' TEXT='a' RESULT='r' />", 0, 0, "<AMTEXT ACTIVITY='html_encode_decode' ACTION='decode' TEXT='a' RESULT='r' />")]
        [InlineData("<AMWEBTEXT TEXT='a b' RESULT='r' />", 0, 0, "<AMTEXT ACTIVITY='url_encode_decode' TEXT='a b' RESULT='r' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='hh:nn' INCLUDEAMPM='YES' RESULTVARIABLE='d' />", 10, 3,
            "<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='hh:mm tt'  RESULTVARIABLE='d' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='h:nn t' INCLUDEAMPM='YES' RESULTVARIABLE='d' />", 10, 3,
            "<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='h:mm tt'  RESULTVARIABLE='d' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='hh:nn' TWELVEHOURFORMAT='YES' RESULTVARIABLE='d' />", 10, 3,
            "<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='HH:mm'  RESULTVARIABLE='d' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='MM/dd/yyyy h:mm %n%' RESULTVARIABLE='d' />", 10, 1,
            "<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='MM/dd/yyyy H:MM %n%' RESULTVARIABLE='d' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='d/m/yyyy h:nn %n%' RESULTVARIABLE='d' />", 0, 0,
            "<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='d/M/yyyy H:mm %n%' RESULTVARIABLE='d' />")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' ACTION='specified' SPECIFIEDFORMAT='m/d/yyyy hh:nn' RESULTVARIABLE='d' />", 10, 1,
            "<AMTEXT ACTIVITY='format_datetime' ACTION='specified' SPECIFIEDFORMAT='M/d/yyyy HH:mm' RESULTVARIABLE='d' />")]
        public void UpgradeAmlRewritesOldSteps(string aml, int major, int minor, string upgraded)
        {
            // Only the first line is checked, and it must be the upgraded AML, which the host
            // prints ahead of anything else for the step.
            Assert.Equal("upgraded: " + Q(upgraded), Run(aml, major, minor)[0]);
        }

        [Fact]
        public void UpgradeAmlLeavesACurrentStepAlone()
        {
            // At 10.3 a format already written as 'h:mm %n%' is not rewritten, so the first line
            // is the description rather than an upgraded: line; the 10.1 and 0.0 rows above show
            // the same kind of format rewritten at older versions.
            Assert.StartsWith("format_datetime: ", Run("<AMTEXT ACTIVITY='format_datetime' DATETIMEFORMAT='h:mm %n%' RESULTVARIABLE='d' />", 10, 3)[0]);
        }
    }
}
