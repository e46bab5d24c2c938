/*
 * Checks, one row per branch, the sentence each Text activity's DescribeStep builds for a step.
 * Each row feeds the AML through HostTests.Run and compares the first output line with the
 * expected sentence. Both strings are written with ' in place of " and pass through HostTests.Q,
 * so the AML and the sentence share the same quoting. Only the description line is compared here;
 * the saved form of each step is checked in HostTests.
 */
using Xunit;

namespace AutoMate.Plugins.Text.Tests
{
    /// <summary>The branches of each activity's DescribeStep, through the host. ' stands for ".</summary>
    public class DescribeStepTests
    {
        /// <summary>
        /// Rows that leave an attribute out pin down the default the description falls back to. For
        /// trim, no REMOVE says white space and no ACTION says the beginning and end. Insert with
        /// no ACTION says the beginning, convert_case with no CASE says upper case, and path with
        /// no PATHACTION says the file name. url_encode_decode says encode and Encryption_Base64
        /// says Unicode. format_datetime with no ACTION describes the current date/time in
        /// 'MM/dd/yyyy H:mm:ss'. A PATHACTION of change with an EXTENSION of a single space is
        /// described as removing the extension.
        /// </summary>
        [Theory]
        [InlineData("<AMTEXT ACTIVITY='find' TEXT='abc' FIND='b' USECASE='YES' />", "find: Find 'b' in 'abc' matching case")]
        [InlineData("<AMTEXT ACTIVITY='trim' TEXT='t' RESULTVARIABLE='o' />", "trim: Remove white space from the beginning and end of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='trim' TEXT='t' REMOVE='spaces' ACTION='remove_beginning' RESULTVARIABLE='o' />", "trim: Remove spaces from the beginning of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='trim' TEXT='t' REMOVE='tabs' RESULTVARIABLE='o' />", "trim: Remove tabs from the beginning and end of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='trim' TEXT='t' REMOVE='returns' RESULTVARIABLE='o' />", "trim: Remove carriage returns from the beginning and end of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='trim' TEXT='t' REMOVE='user' CHARACTERS='ab' RESULTVARIABLE='o' />", "trim: Remove the characters 'ab' from the beginning and end of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='pad_text' TEXT='t' PADDINGCHAR='*' ACTION='pad_end' LENGTH='3' RESULTVARIABLE='o' />", "pad_text: Pad 't' with '*' at the end to a length of 3 and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='insert' TARGETTEXT='t' INSERTTEXT='x' RESULTVARIABLE='o' />", "insert: Insert 'x' at the beginning of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='insert' TARGETTEXT='t' INSERTTEXT='x' ACTION='insert_end' RESULTVARIABLE='o' />", "insert: Insert 'x' at the end of 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='replace' TEXT='t' FIND='a' USERE='YES' RESULTVARIABLE='o' />", "replace: Remove 'a' from 't' and store the result in variable o using a regular expression")]
        [InlineData("<AMTEXT ACTIVITY='convert_case' TEXT='t' RESULTVARIABLE='o' />", "convert_case: Convert 't' to upper case and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='convert_case' TEXT='t' CASE='lower_case' RESULTVARIABLE='o' />", "convert_case: Convert 't' to lower case and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='get_substring' TEXT='t' STARTPOSITION='1' RESULTVARIABLE='o' />", "get_substring: Get the text of 't' from position 1 and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='path' PATH='p' RESULTVARIABLE='o' />", "path: Get the file name of path 'p' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='path' PATH='p' PATHACTION='directory' RESULTVARIABLE='o' />", "path: Get the directory of path 'p' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='path' PATH='p' PATHACTION='drive' RESULTVARIABLE='o' />", "path: Get the drive of path 'p' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='path' PATH='p' PATHACTION='extension' RESULTVARIABLE='o' />", "path: Get the extension of path 'p' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='path' PATH='p' PATHACTION='change' EXTENSION=' ' RESULTVARIABLE='o' />", "path: Remove the extension of path 'p' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' RESULTVARIABLE='d' />", "format_datetime: Format the current date/time as 'MM/dd/yyyy H:mm:ss' and store it in variable d")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' ACTION='specified' SPECIFIEDDATETIME='1/2/2020' SPECIFIEDFORMAT='M/d/yyyy' DATETIMEFORMAT='yyyy' RESULTVARIABLE='d' />",
            "format_datetime: Format the date/time '1/2/2020' read as 'M/d/yyyy' as 'yyyy' and store it in variable d")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' ACTION='prompt' PROMPTMESSAGE='m' PROMPTTYPE='time' DATETIMEFORMAT='H' RESULTVARIABLE='d' />",
            "format_datetime: Prompt for a date/time and format it as 'H' (time only) with the message 'm' and store it in variable d")]
        [InlineData("<AMTEXT ACTIVITY='format_datetime' ACTION='prompt' PROMPTMESSAGE='m' DATETIMEFORMAT='H' RESULTVARIABLE='d' ADJUSTYEAR='1' ADJUSTMONTH='2' ADJUSTHOUR='3' ADJUSTMINUTE='4' ADJUSTSECOND='5' />",
            "format_datetime: Prompt for a date/time and format it as 'H' with the message 'm' and store it in variable d adjusted by 1 years adjusted by 2 months adjusted by 3 hours adjusted by 4 minutes adjusted by 5 seconds")]
        [InlineData("<AMTEXT ACTIVITY='url_encode_decode' TEXT='t' RESULTVARIABLE='o' />", "url_encode_decode: URL encode 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='html_encode_decode' ACTION='decode' TEXT='t' RESULTVARIABLE='o' />", "html_encode_decode: HTML decode 't' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='html_encode_decode' TEXT='p{color:red}' RESULTVARIABLE='o' />", "html_encode_decode: HTML encode 'p{color:red}' and store the result in variable o")]
        [InlineData("<AMTEXT ACTIVITY='Encryption_Base64' TEXT='t' RESULTVARIABLE='o' />", "Encryption_Base64: Base64 encode 't' as Unicode and store the result in variable o")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' USECASE='YES' />", "contains_text: If 't' contains 's' (case sensitive)")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' USERE='YES' />", "contains_text: If 't' contains a match for the regular expression 's'")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' ACTION='not_contain' />", "contains_text: If 't' does not contain 's'")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' ACTION='start_with' />", "contains_text: If 't' starts with 's'")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' ACTION='start_with' USERE='YES' />", "contains_text: If 't' starts with a match for the regular expression 's'")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' ACTION='end_with' />", "contains_text: If 't' ends with 's'")]
        [InlineData("<AMIF ACTIVITY='contains_text' TEXT='t' SUBSTRING='s' ACTION='end_with' USERE='YES' />", "contains_text: If 't' ends with a match for the regular expression 's'")]
        [InlineData("<AMLOOP ACTIVITY='list' LIST='l' DELIMITER='new_line' SORT='descending' RESULTVARIABLE='i' />", "list: Loop through the items of 'l', storing each in variable i separated by NewLine in descending order")]
        public void DescribeStepBranches(string aml, string sentence)
        {
            // Index 0 is used because Run returns every line the host prints for the step and the
            // description comes first. The adjust row shows the clauses appended in year, month,
            // hour, minute, second order, each as "adjusted by N units". The html_encode_decode
            // row expects 'p{color:red}' to reach the sentence with its braces unchanged. The
            // contains_text rows show USERE switching the wording to "a match for the regular
            // expression" for contains, starts with and ends with alike.
            Assert.Equal(HostTests.Q(sentence), HostTests.Run(aml)[0]);
        }
    }
}
