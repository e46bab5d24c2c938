using AutoMate.Plugins;
using AutoMate.Plugins.Text.Actions;
using AutoMate.Plugins.Text.Binders.Text;
using Xunit;

namespace AutoMate.Plugins.Text.Tests
{
    public class BinderTests
    {
        [Fact]
        public void RoundTripKeepsValuesAndLeavesDefaultsOut()
        {
            var binder = new TrimBinder();
            binder.Load(AmlParam.Parse("<AMTEXT TEXT=\"xyabcyx\" REMOVE=\"user\" CHARACTERS=\"xy\" ORDERED=\"NO\" RESULTVARIABLE=\"out\" />"), null);
            Assert.Equal(TrimParametersType.UserDefined, binder.ParameterType);
            Assert.Equal(TrimLocationMode.Both, binder.LocationMode);
            Assert.False(binder.Ordered);

            var saved = new AmlParam("AMTEXT");
            binder.Save(saved, null);
            Assert.Equal("<AMTEXT TEXT=\"xyabcyx\" RESULTVARIABLE=\"out\" REMOVE=\"user\" CHARACTERS=\"xy\" ORDERED=\"NO\" />", saved.ToString());
        }
    }
}
