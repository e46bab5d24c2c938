// Stand-in for the AutoMate SDK (the host's plug-in types), which can't be had: only what the Text plug-in calls.
using System;
using System.Reflection;
using System.Text;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins
{
    /// <summary>Handed in by the host when a binder loads or saves a step.</summary>
    public interface IContext
    {
    }

    public abstract class PluginInfo
    {
        public abstract string Group { get; }
    }

    public abstract class ActivityInfo
    {
        /// <summary>Writes the step's sentence into args.Builder.</summary>
        public abstract void DescribeStep(DescribeStepArgs args);
    }

    public class DescribeStepArgs
    {
        public GenericBinder Binder { get; set; }
        public StringBuilder Builder { get; set; }
    }

    public enum ActivityType
    {
        Activity,
        Condition,
        Container
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActionAttribute : Attribute
    {
        public string Tag { get; set; }
        public Type DefaultActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public Type BinderType { get; set; }
        public Type BelongsTo { get; set; }
        public string Id { get; set; }
        public ActivityType Type { get; set; }
        public bool ExpandRuntimeAttributes { get; set; }
        public bool EvaluateDefaultAttribute { get; set; }
        public string DefaultAttribute { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityMetadataAttribute : Attribute
    {
        public int HelpId { get; set; }
        public string KeywordsResource { get; set; }
        public string LabelResource { get; set; }
        public string TitleResource { get; set; }
        public string CategoryResource { get; set; }
        public Type ResourceClass { get; set; }
    }

    /// <summary>How a step of an older form maps to the activity: by its tag, or by the attribute that Selector names.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LegacyActivityAttribute : Attribute
    {
        public string ActionTag { get; set; }
        public string Selector { get; set; }
    }

    public static class EnumExtensions
    {
        /// <summary>The text of the member's EnumMarkup LabelResource in its ResourceClass, else the member's name.</summary>
        public static string GetLabel(this Enum value)
        {
            EnumMarkupAttribute markup = Markup(value);
            if (markup == null || markup.ResourceClass == null || markup.LabelResource == null)
            {
                return value.ToString();
            }
            return Resource(markup.ResourceClass, markup.LabelResource);
        }

        /// <summary>The text named <paramref name="name"/> in a resource class.</summary>
        public static string Resource(Type resourceClass, string name)
        {
            return (string)resourceClass.GetField(name, BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        internal static EnumMarkupAttribute Markup(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field == null ? null : field.GetCustomAttribute<EnumMarkupAttribute>();
        }
    }
}
