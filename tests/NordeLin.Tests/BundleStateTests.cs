/*
 * Round-trips typed values through the MvxBundle save and typed read helpers, and checks that an
 * absent or unparsable entry falls back to the given default. The first test covers a string, a
 * bool, an int, a long above int range, a decimal, a DateTime with milliseconds and an enum. The
 * second writes raw strings into Data to force failed reads.
 */
using System;
using MvvmCross.Core.ViewModels;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class BundleStateTests
    {
        [Fact]
        public void SavedValuesReadBackWithTheirTypes()
        {
            var bundle = new MvxBundle();
            // The 123 milliseconds check that a saved time keeps its sub-second part.
            var time = new DateTime(2024, 3, 5, 14, 15, 9, 123);

            bundle.SaveData("title", "Front door");
            bundle.SaveData("enabled", true);
            bundle.SaveData("count", -42);
            // Five billion exceeds the int range, so the value must not pass through an int.
            bundle.SaveData("size", 5_000_000_000L);
            bundle.SaveData("price", 4.99m);
            bundle.SaveData("time", time);
            bundle.SaveData("kind", Camera.HWVersion.OUTDOOR);

            Assert.Equal("Front door", bundle.GetStringData("title"));
            Assert.True(bundle.GetBoolData("enabled"));
            Assert.Equal(-42, bundle.GetIntData("count"));
            Assert.Equal(5_000_000_000L, bundle.GetLongData("size"));
            Assert.Equal(4.99m, bundle.GetDecimalData("price"));
            Assert.Equal(time, bundle.GetDateTimeData("time"));
            Assert.Equal(Camera.HWVersion.OUTDOOR, bundle.GetEnumData<Camera.HWVersion>("kind"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("many")]
        public void MissingOrUnreadableValuesGiveTheDefault(string stored)
        {
            var bundle = new MvxBundle();
            // With null the keys are absent; with "many" each key holds text that none of these
            // typed readers can parse, and both cases must give the default.
            if (stored != null)
                foreach (var key in new[] { "enabled", "count", "time", "kind" })
                    bundle.Data[key] = stored;

            Assert.False(bundle.TryGetBoolData("enabled", out _));
            Assert.Equal(7, bundle.GetIntData("count", 7));
            Assert.Equal(DateTime.MaxValue, bundle.GetDateTimeData("time", DateTime.MaxValue));
            Assert.Equal(Camera.HWVersion.HW_2_0, bundle.GetEnumData("kind", Camera.HWVersion.HW_2_0));
        }
    }
}
