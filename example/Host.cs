/*
 * Drives the Text plug-in's own classes through reflection in the host's place. The static fields
 * locate a concrete PluginInfo and ActionInfo in the plug-in assembly once. Catalogue prints their
 * group, tag, localized titles, activities and declared exceptions. Run takes one step's AML
 * through upgrade, parse, activity lookup, binder load, description and save, and returns the
 * lines to print. Find chooses the activity for Run from attributes on the action's ActivityOrder
 * types. A parse or lookup failure ends Run early with one error line, after any upgrade line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using AutoMate.Core.Business;
using AutoMate.Core.Exceptions;
using AutoMate.Plugins;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins.Text.Example
{
    /// <summary>
    /// Does the AutoMate host's part on the plug-in's real classes: lists its action and activities,
    /// and for a step's AML upgrades it, maps it to its activity, loads the binder, describes and saves the step.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Static initializers run in textual order, so this must stay above Plugin and Action, or
        /// Create would search a null array.
        /// </summary>
        private static readonly Type[] PluginTypes = typeof(TextPlugin).Assembly.GetTypes();
        private static readonly PluginInfo Plugin = Create<PluginInfo>();
        private static readonly ActionInfo Action = Create<ActionInfo>();
        /// <summary>
        /// Read from Action's runtime type, so it must follow Action.
        /// </summary>
        private static readonly ActionAttribute ActionTag = Action.GetType().GetCustomAttribute<ActionAttribute>();

        public static IEnumerable<string> Catalogue()
        {
            yield return "group: " + Plugin.Group;
            var metadata = Action.GetType().GetCustomAttribute<ActionMetadataAttribute>();
            yield return string.Format("action: {0} \"{1}\": {2}", ActionTag.Tag,
                EnumExtensions.Resource(metadata.ResourceClass, metadata.TitleResource),
                EnumExtensions.Resource(metadata.ResourceClass, metadata.DescriptionResource));
            // Activities are listed in ActivityOrder, the same order Find searches.
            foreach (Type activity in Action.ActivityOrder)
            {
                var activityMetadata = activity.GetCustomAttribute<ActivityMetadataAttribute>();
                yield return string.Format("activity: {0} \"{1}\" [{2}]", Activity(activity).Id,
                    EnumExtensions.Resource(activityMetadata.ResourceClass, activityMetadata.TitleResource),
                    EnumExtensions.Resource(activityMetadata.ResourceClass, activityMetadata.CategoryResource));
            }
            var exceptions = new List<AutoMateException>();
            Action.DeclareExceptions(exceptions);
            foreach (AutoMateException exception in exceptions)
            {
                var activityException = exception as ActivityException;
                // An ActivityException prints its Code twice, once through Convert.ToInt32 and
                // once as is; any other exception prints only its type name.
                yield return activityException == null
                    ? "exception: " + exception.GetType().Name
                    : string.Format("exception: {0} {1}: {2}", Convert.ToInt32(activityException.Code), activityException.Code, exception.Message);
            }
        }

        /// <summary>What the host prints for one step of a script of the given version.</summary>
        public static IEnumerable<string> Run(string line, int major, int minor, int release)
        {
            var output = new List<string>();
            string aml = Action.UpgradeAML(line, major, minor, release);
            // The upgraded text is printed only when UpgradeAML changed it.
            if (aml != line)
            {
                output.Add("upgraded: " + aml);
            }
            AmlParam step;
            try
            {
                step = AmlParam.Parse(aml);
            }
            catch (XmlException e)
            {
                output.Add(string.Format("error: {0}: not AML: {1}", line, e.Message));
                return output;
            }
            Type activityType = Find(step);
            if (activityType == null)
            {
                output.Add(string.Format("error: {0}: no activity of the Text plug-in", line));
                return output;
            }
            ActivityAttribute activity = Activity(activityType);
            var binder = (GenericBinder)Activator.CreateInstance(activity.BinderType);
            binder.Load(step, null);
            var args = new DescribeStepArgs { Binder = binder, Builder = new StringBuilder() };
            ((ActivityInfo)Activator.CreateInstance(activityType)).DescribeStep(args);
            output.Add(activity.Id + ": " + args.Builder);

            // An activity declared by the action itself is saved under the action's tag in upper
            // case, so a step matched through a legacy tag comes out under the current tag; an
            // activity belonging elsewhere keeps the step's own tag.
            var saved = new AmlParam(activity.BelongsTo == Action.GetType() ? ActionTag.Tag.ToUpperInvariant() : step.Tag);
            // ACTIVITY is written before the binder saves, so the saved step carries the id that
            // Find tries first.
            saved.Set("ACTIVITY", activity.Id);
            binder.Save(saved, null);
            output.Add("saved: " + saved);
            return output;
        }

        /// <summary>By ACTIVITY, else the attribute a LegacyActivity Selector names, else a legacy tag, else the action's default.</summary>
        private static Type Find(AmlParam step)
        {
            Type[] activities = Action.ActivityOrder;
            string id = step.GetString("ACTIVITY");
            // The fallbacks are tried in order: an explicit ACTIVITY id, then a Selector value,
            // then a legacy tag. The default activity applies only when the tag is the action's
            // and no ACTIVITY is given; otherwise the result is null.
            return activities.FirstOrDefault(t => Same(Activity(t).Id, id))
                ?? activities.FirstOrDefault(t => Legacy(t)?.Selector != null && Same(Activity(t).Id, step.GetString(Legacy(t).Selector)))
                ?? activities.FirstOrDefault(t => Same(Legacy(t)?.ActionTag, step.Tag))
                ?? (Same(step.Tag, ActionTag.Tag) && id.Length == 0 ? ActionTag.DefaultActivity : null);
        }

        private static bool Same(string a, string b)
        {
            // Comparison is ordinal and ignores case; a null first argument never matches, so
            // activities without a LegacyActivity attribute drop out of the legacy-tag test.
            return a != null && a.Equals(b, StringComparison.OrdinalIgnoreCase);
        }

        private static ActivityAttribute Activity(Type activity)
        {
            return activity.GetCustomAttribute<ActivityAttribute>();
        }

        private static LegacyActivityAttribute Legacy(Type activity)
        {
            return activity.GetCustomAttribute<LegacyActivityAttribute>();
        }

        private static T Create<T>()
        {
            // First throws if the assembly has no concrete type assignable to T.
            return (T)Activator.CreateInstance(PluginTypes.First(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract));
        }
    }
}
