/*
 * Checks the Text plug-in's binders against the AML handling: reading a step's attributes into
 * binder properties, writing them back, and the required-value properties that throw
 * MissingRequiredParameterException naming an attribute. Load builds a binder by reflection and
 * feeds it parsed AML with a null context. Get unwraps reflection errors so the inner exception
 * can be asserted. Several theories reach binders through dynamic, so they rely on those binders
 * sharing member names such as Text, Result and RFilter rather than a common base member.
 */
using System;
using System.Linq;
using System.Reflection;
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins;
using AutoMate.Plugins.Text.Actions;
using AutoMate.Plugins.Text.Binders.Text;
using AutoMate.Plugins.Text.Binders.WebText;
using Xunit;

namespace AutoMate.Plugins.Text.Tests
{
    public class BinderTests
    {
        [Fact]
        public void RoundTripKeepsValuesAndLeavesDefaultsOut()
        {
            // REMOVE="user" loads as UserDefined. With no location attribute the mode comes out as
            // Both, and Save writes no location either, so the round trip holds only while Both
            // stays the default.
            var binder = new TrimBinder();
            binder.Load(AmlParam.Parse("<AMTEXT TEXT=\"xyabcyx\" REMOVE=\"user\" CHARACTERS=\"xy\" ORDERED=\"NO\" RESULTVARIABLE=\"out\" />"), null);
            Assert.Equal(TrimParametersType.UserDefined, binder.ParameterType);
            Assert.Equal(TrimLocationMode.Both, binder.LocationMode);
            Assert.False(binder.Ordered);

            var saved = new AmlParam("AMTEXT");
            binder.Save(saved, null);
            // AmlParam keeps attributes in the order they are first set, so this expected string
            // also fixes the order in which Save writes them: TEXT and RESULTVARIABLE first,
            // whatever the input order.
            Assert.Equal("<AMTEXT TEXT=\"xyabcyx\" RESULTVARIABLE=\"out\" REMOVE=\"user\" CHARACTERS=\"xy\" ORDERED=\"NO\" />", saved.ToString());
        }

        /// <summary>
        /// Each binder type used here needs a public parameterless constructor; the context is
        /// always passed as null.
        /// </summary>
        private static GenericBinder Load(Type binderType, string aml)
        {
            var binder = (GenericBinder)Activator.CreateInstance(binderType);
            binder.Load(AmlParam.Parse(aml), null);
            return binder;
        }

        private static object Get(GenericBinder binder, PropertyInfo property)
        {
            try
            {
                return property.GetValue(binder);
            }
            catch (TargetInvocationException e)
            {
                // A throwing getter called through reflection arrives wrapped in
                // TargetInvocationException. Rethrowing the inner exception lets Record.Exception
                // and Assert.Throws see MissingRequiredParameterException itself.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Each required value the runtime reads (a binder's R-property) throws when its attribute is empty,
        /// naming the attribute the binder loads it from; a number is read as an int.
        /// An empty replacement is allowed: replacing with nothing removes the text found.
        /// </summary>
        [Fact]
        public void RequiredValuesNameTheirAttributeWhenEmpty()
        {
            // Collects every public property whose name is R followed by an upper-case letter, on
            // each binder type in TrimBinder's namespace. Adding a binder or an R-property there
            // changes the counts asserted below.
            var required = typeof(TrimBinder).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(TrimBinder).Namespace && typeof(GenericBinder).IsAssignableFrom(t))
                .SelectMany(t => t.GetProperties().Where(p => p.Name[0] == 'R' && char.IsUpper(p.Name[1])).Select(p => (t, p)))
                .ToList();
            int named = 0;
            foreach (var (type, property) in required)
            {
                // First pass: only PADTYPE="amount" is given, so every other attribute is absent.
                // A property that does not throw MissingRequiredParameterException here is
                // skipped, not failed.
                var missing = Record.Exception(() => Get(Load(type, "<AMTEXT PADTYPE=\"amount\" />"), property)) as MissingRequiredParameterException;
                if (missing == null)
                {
                    continue;
                }
                named++;
                // Second pass sets only the attribute named by the exception, to 7. An int
                // property must then read 7 and a string property "7", which shows that the named
                // attribute is the one the property really reads.
                object value = Get(Load(type, "<AMTEXT PADTYPE=\"amount\" " + missing.Parameter + "=\"7\" />"), property);
                Assert.Equal(property.PropertyType == typeof(int) ? 7 : (object)"7", value);
            }
            // 45 R-properties in all, 35 of which throw on the first pass; both numbers move when
            // a binder changes.
            Assert.Equal(45, required.Count);
            Assert.Equal(35, named);
            // This pins RReplaceText's value, because the loop above only follows properties that
            // throw and never checks what the others return.
            Assert.Equal("", ((ReplaceBinder)Load(typeof(ReplaceBinder), "<AMTEXT REPLACE=\"\" />")).RReplaceText);
        }

        [Fact]
        public void GetIntReadsTheNumberOrNamesTheEmptyAttribute()
        {
            // ADJUSTYEAR reads as -2. ADJUSTDAY is absent and gives 0, while ADJUSTMONTH is
            // present but empty and throws naming itself, so the binder tells an absent attribute
            // from an empty one.
            var binder = (FormatDateTimeBinder)Load(typeof(FormatDateTimeBinder), "<AMTEXT ADJUSTYEAR=\"-2\" ADJUSTMONTH=\"\" />");
            Assert.Equal(-2, binder.RAdjustYear);
            Assert.Equal(0, binder.RAdjustDay);
            Assert.Equal("ADJUSTMONTH", Assert.Throws<MissingRequiredParameterException>(() => binder.RAdjustMonth).Parameter);
        }

        [Theory]
        [InlineData(typeof(HtmlDecodeBinder))]
        [InlineData(typeof(HtmlEncodeBinder))]
        [InlineData(typeof(UrlDecodeBinder))]
        [InlineData(typeof(UrlEncodeBinder))]
        public void WebTextBindersLoadAndSaveTextAndResult(Type binderType)
        {
            dynamic binder = Load(binderType, "<AMWEBTEXT RESULT=\"r\" TEXT=\"a b\" />");
            Assert.Equal("a b", binder.Text);
            Assert.Equal("r", binder.Result);
            var saved = new AmlParam("AMWEBTEXT");
            binder.Save(saved, null);
            // RESULT came before TEXT in the input but is saved after it, so the expected string
            // records Save's order.
            Assert.Equal("<AMWEBTEXT TEXT=\"a b\" RESULT=\"r\" />", saved.ToString());

            Assert.Equal("x", binder.RFilter("x", "Text"));
            // RFilter returns a value with text unchanged. A value of only a space counts as
            // missing, and for the property name Result the exception names the attribute RESULT.
            Assert.Equal("RESULT", Assert.Throws<MissingRequiredParameterException>(() => binder.RFilter(" ", "Result")).Parameter);
        }

        [Theory]
        [InlineData(typeof(UrlDecodeBinder))]
        [InlineData(typeof(UrlEncodeBinder))]
        public void UrlWebTextBindersKeepTheFirstLineOfText(Type binderType)
        {
            // Only the text before the first line break is kept, whether the break is CR LF or LF
            // alone, and a leading break leaves an empty string. The breaks are written as
            // character references because XML attribute-value normalisation turns literal line
            // breaks into spaces.
            dynamic binder = Load(binderType, "<AMWEBTEXT TEXT=\"ab&#xD;&#xA;cd\" />");
            Assert.Equal("ab", binder.Text);
            Assert.Equal("ab", ((dynamic)Load(binderType, "<AMWEBTEXT TEXT=\"ab&#xA;cd\" />")).Text);
            Assert.Equal("", ((dynamic)Load(binderType, "<AMWEBTEXT TEXT=\"&#xA;cd\" />")).Text);
        }

        [Theory]
        [InlineData(typeof(HTMLEncodeDecodeBinder))]
        [InlineData(typeof(URLEncodeDecodeBinder))]
        public void EncodeDecodeBindersTakeTheLegacyResultAttribute(Type binderType)
        {
            var saved = new AmlParam("AMTEXT");
            // Both RESULT and RESULTVARIABLE are given. The saved step keeps RESULT's value under
            // RESULTVARIABLE and drops RESULT, so the older attribute wins when both are present.
            Load(binderType, "<AMTEXT TEXT=\"a\" RESULT=\"old\" RESULTVARIABLE=\"new\" />").Save(saved, null);
            Assert.Equal("<AMTEXT TEXT=\"a\" RESULTVARIABLE=\"old\" />", saved.ToString());
        }

        [Theory]
        [InlineData(typeof(HTMLEncodeDecodeBinder))]
        [InlineData(typeof(URLEncodeDecodeBinder))]
        public void EncodeDecodeRFilterNamesTheMissingAttribute(Type binderType)
        {
            // Created without Load, so RFilter works only on the values passed in. Both an empty
            // value and a single space count as missing.
            dynamic binder = Activator.CreateInstance(binderType);
            Assert.Equal("x", binder.RFilter("x", "Text"));
            Assert.Equal("TEXT", Assert.Throws<MissingRequiredParameterException>(() => binder.RFilter("", "Text")).Parameter);
            Assert.Equal("RESULTVARIABLE", Assert.Throws<MissingRequiredParameterException>(() => binder.RFilter(" ", "ResultVariable")).Parameter);
        }

        [Theory]
        [InlineData("", DelimiterType.Comma, null, "")]
        [InlineData("DELIMITER=\"comma\"", DelimiterType.Comma, null, "")]
        [InlineData("DELIMITER=\"new_line\"", DelimiterType.NewLine, null, "DELIMITER=\"new_line\" ")]
        [InlineData("DELIMITER=\"semi_colon\"", DelimiterType.SemiColon, null, "DELIMITER=\"semi_colon\" ")]
        [InlineData("DELIMITER=\"space\"", DelimiterType.Space, null, "DELIMITER=\"space\" ")]
        [InlineData("DELIMITER=\"tabulation\"", DelimiterType.Tabulation, null, "DELIMITER=\"tabulation\" ")]
        [InlineData("DELIMITER=\"custom\"", DelimiterType.CustomDelimiter, "", "CUSTOMDELIMITER=\"\" ")]
        [InlineData("DELIMITER=\"|\"", DelimiterType.CustomDelimiter, "|", "CUSTOMDELIMITER=\"|\" ")]
        [InlineData("DELIMITER=\"space\" CUSTOMDELIMITER=\"--\"", DelimiterType.CustomDelimiter, "--", "CUSTOMDELIMITER=\"--\" ")]
        public void LoopTextListDelimiters(string attributes, DelimiterType delimiter, string custom, string saved)
        {
            // With no DELIMITER, or comma, the result is Comma and nothing is saved, so comma is
            // the default left out of AML. A value naming no known delimiter, such as "|", becomes
            // a custom delimiter saved as CUSTOMDELIMITER. CUSTOMDELIMITER wins over a named
            // DELIMITER, and custom without CUSTOMDELIMITER gives an empty custom delimiter.
            var binder = (LoopTextListBinder)Load(typeof(LoopTextListBinder), "<AMLOOP LIST=\"a\" " + attributes + " />");
            Assert.Equal(delimiter, binder.Delimiter);
            // A null in the data marks a case with no custom delimiter to check.
            if (custom != null)
            {
                Assert.Equal(custom, binder.CustomDelimiter);
            }
            var p = new AmlParam("AMLOOP");
            binder.Save(p, null);
            // RESULTVARIABLE is written even when empty, after any delimiter attribute.
            Assert.Equal("<AMLOOP LIST=\"a\" " + saved + "RESULTVARIABLE=\"\" />", p.ToString());
        }
    }
}
