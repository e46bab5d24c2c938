/*
 * Describes a path step by choosing one format per PathAction, filling it with the path and then
 * appending the result-variable clause. ChangeExtension splits in two: a non-blank new extension
 * is described as a change, while a null, empty or whitespace-only one is described as removing
 * the extension.
 */
namespace AutoMate.Plugins.Text.Activities.Text
{
    using AutoMate.Plugins.Text.Binders.Text;
    using AutoMate.Resources.Plugins.Text;
    using AutoMate.Plugins.Text.Actions;
    using AutoMate.Plugins;
    using System.Text;

    [Activity(BinderType=typeof(PathBinder), BelongsTo=typeof(TextAction), Id="path", ExpandRuntimeAttributes=false), ActivityMetadata(HelpId=1005605, KeywordsResource="KeywordsTextPath", CategoryResource="CategoryFormat", LabelResource="ActivityLabelTextPath", ResourceClass=typeof(R), TitleResource="ActivityTitleTextPath")]
    public class PathActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            PathBinder binder = args.Binder as PathBinder;
            StringBuilder builder = args.Builder;
            // A PathAction value not listed here writes no sentence, so only the result clause,
            // with its leading space, is appended.
            switch (binder.Action)
            {
                case PathAction.Name:
                    builder.Append(string.Format(R.ActivitySDTextPathNameStringFormat, binder.Path));
                    break;

                case PathAction.Directory:
                    builder.Append(string.Format(R.ActivitySDTextPathDirectoryStringFormat, binder.Path));
                    break;

                case PathAction.Drive:
                    builder.Append(string.Format(R.ActivitySDTextPathDriveStringFormat, binder.Path));
                    break;

                case PathAction.Extension:
                    builder.Append(string.Format(R.ActivitySDTextPathExtensionStringFormat, binder.Path));
                    break;

                case PathAction.ChangeExtension:
                    if (!string.IsNullOrWhiteSpace(binder.NewExtension))
                    {
                        builder.Append(string.Format(R.ActivitySDTextPathChangeExtStringFormat, binder.Path, binder.NewExtension));
                        // This break leaves the switch early, so the remove-extension wording
                        // below is written only when NewExtension is blank.
                        break;
                    }
                    builder.Append(string.Format(R.ActivitySDTextPathRemoveExtStringFormat, binder.Path));
                    break;
            }
            builder.Append(" " + string.Format(R.ActivitySDTextCommonResultStringFormat, binder.ResultVariable));
        }
    }
}
