/*
 * Checks ConnectBoxSettings.Parse and getValuesWithoutInit on its enums: a number naming a member
 * gives that member, while null, -1 and a number with no member give Init, a non-number throws
 * FormatException, and the value lists leave out Init in number order.
 */
using System;
using Xunit;
using static TORRIVAN.ConnectBoxSettings;

namespace TORRIVAN.Tests
{
    public class ConnectBoxSettingsTests
    {
        [Fact]
        public void ParseGivesMemberOrInit()
        {
            Assert.Equal(FlashFrequency.HighFrequency, Parse<FlashFrequency>("2"));
            Assert.Equal(StrobePosition.Top, Parse<StrobePosition>("0"));
            Assert.Equal(StrobePosition.Init, Parse<StrobePosition>("2"));
            Assert.Equal(AlarmLevel.Init, Parse<AlarmLevel>(null));
            Assert.Equal(AlarmLevel.Init, Parse<AlarmLevel>("-1"));
            Assert.Throws<FormatException>(() => Parse<AlarmLevel>("x"));
        }

        [Fact]
        public void ValuesWithoutInitAreIndexedByNumber()
        {
            Assert.Equal(new[] { FlashFrequency.LowFrequency, FlashFrequency.MidFrequency, FlashFrequency.HighFrequency },
                getValuesWithoutInit<FlashFrequency>());
            Assert.Equal(new[] { StatusLed.Yes, StatusLed.No }, getValuesWithoutInit<StatusLed>());
        }
    }
}
