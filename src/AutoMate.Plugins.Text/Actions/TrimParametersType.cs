using AutoMate.Utilities.UI.Attributes;
using R = AutoMate.Resources.Plugins.Text.R;

namespace AutoMate.Plugins.Text.Actions
{
    /// <summary>
    /// Wrapper enum for the Trim string methods.
    /// Used as the 'chars' parameter.
    /// </summary>
    public enum TrimParametersType
    {
        /// <summary>
        /// Enum selector for trimming whitespace characters.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R),
            Parameter = "whitespace")]
        Whitespace,

        /// <summary>
        /// Enum selector for trimming carriage returns.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R),
            Parameter = "returns")]
        CarriageReturns,

        /// <summary>
        /// Enum selector for trimming spaces.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R),
            Parameter = "spaces")]
        Spaces,

        /// <summary>
        /// Enum selector for trimming tabs.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R),
            Parameter = "tabs")]
        Tabs,

        /// <summary>
        /// Enum selector for the use of a user defined 'chars' value.
        /// </summary>
        [EnumMarkup(ResourceClass = typeof(R),
            Parameter = "user")]
        UserDefined
    }
}
