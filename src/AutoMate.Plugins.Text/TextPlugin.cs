/*
 * Registers the text plugin and gives its group name from the resource class R.
 */
using AutoMate.Plugins;
using R = AutoMate.Resources.Plugins.Text.R;

namespace AutoMate.Plugins.Text
{
    public class TextPlugin : PluginInfo
    {
        public override string Group
        {
            get
            {
                return R.PluginGroup;
            }
        }
    }
}
