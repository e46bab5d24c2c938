/*
 * Makes sure every resource name the plug-in's metadata attributes point at resolves to non-empty
 * text, by reflecting over all types in the assembly that holds TextPlugin.
 */
using System;
using System.Linq;
using System.Reflection;
using AutoMate.Plugins;
using AutoMate.Plugins.Text;
using AutoMate.Utilities.UI.Attributes;
using Xunit;

namespace AutoMate.Plugins.Text.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EveryResourceAnAttributeNamesHasText()
        {
            Type[] types = typeof(TextPlugin).Assembly.GetTypes();
            var names = types.SelectMany(t => t.GetCustomAttributes<ActionMetadataAttribute>()
                    .SelectMany(a => new[] { (a.ResourceClass, a.TitleResource), (a.ResourceClass, a.DescriptionResource), (a.ResourceClass, a.KeywordsResource) }))
                .Concat(types.SelectMany(t => t.GetCustomAttributes<ActivityMetadataAttribute>()
                    .SelectMany(a => new[] { (a.ResourceClass, a.TitleResource), (a.ResourceClass, a.LabelResource), (a.ResourceClass, a.KeywordsResource), (a.ResourceClass, a.CategoryResource) })))
                .Concat(types.Where(t => t.IsEnum).SelectMany(t => t.GetFields())
                    .Select(f => f.GetCustomAttribute<EnumMarkupAttribute>())
                    .Where(a => a != null && a.LabelResource != null)
                    .Select(a => (a.ResourceClass, a.LabelResource)))
                .ToList();

            // The count is 66: one action with three names, 15 activities with four each, and
            // three labelled enum fields. A new attribute or label changes this count.
            Assert.Equal(1 * 3 + 15 * 4 + 3, names.Count);
            foreach (var (resourceClass, name) in names)
            {
                // The resource name is passed as the failure message, so a missing resource is
                // reported by its name.
                Assert.False(string.IsNullOrEmpty(EnumExtensions.Resource(resourceClass, name)), name);
            }
        }
    }
}
