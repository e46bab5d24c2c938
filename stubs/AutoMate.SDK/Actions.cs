// Stand-in for the AutoMate SDK (actions and their metadata), which can't be had: only what the Text plug-in calls.
using System;
using System.Collections.Generic;
using AutoMate.Core.Basic;
using AutoMate.Core.Exceptions;

namespace AutoMate.Core.Basic
{
    public enum ActionCategory
    {
        Extended_Data_Manipulation
    }
}

namespace AutoMate.Core.Business
{
    public abstract class ActionInfo
    {
        /// <summary>The action's activities in the order the host's viewer lists them.</summary>
        public Type[] ActivityOrder
        {
            get { return GetActivityOrder(); }
        }

        public virtual void DeclareExceptions(IList<AutoMateException> exceptions)
        {
        }

        protected virtual Type[] GetActivityOrder()
        {
            return Type.EmptyTypes;
        }

        /// <summary>Returns the AML of a step from a script of the given version in its current form.</summary>
        public virtual string UpgradeAML(string strTagline, int MajorVersion, int MinorVersion, int ReleaseVersion)
        {
            return strTagline;
        }
    }
}

namespace AutoMate.Utilities.UI.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActionMetadataAttribute : Attribute
    {
        public string TitleResource { get; set; }
        public string DescriptionResource { get; set; }
        public int HelpId { get; set; }
        public string KeywordsResource { get; set; }
        public string LicenseId { get; set; }
        public ActionCategory Category { get; set; }
        public Type ResourceClass { get; set; }
    }

    /// <summary>Parameter is the member's value in AML; LabelResource names its label in ResourceClass.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumMarkupAttribute : Attribute
    {
        public Type ResourceClass { get; set; }
        public string Parameter { get; set; }
        public string LabelResource { get; set; }
    }
}
