using PinConfig;
using Xunit;

namespace Tests.PinConfig
{
    public class ConfigRecordTests
    {
        // GPIO code generation takes the port letter from the second character of the pin name and
        // the pin number from its digits, padded to two; a name too short for a port clears both.
        [Theory]
        [InlineData("PA5", "A", "05")]
        [InlineData("PB12", "B", "12")]
        [InlineData("P", null, null)]
        public void GpioPinNameGivesPortAndTwoDigitPinNumber(string name, string port, string pinNum)
        {
            GPIOConfig gpio = new GPIOConfig { Name = name, Port = "X", PinNum = "99" };

            gpio.GetPortAndPinNum();

            Assert.Equal(port, gpio.Port);
            Assert.Equal(pinNum, gpio.PinNum);
        }

        // The register dialog packs the 32 check boxes into uppercase hex text without padding:
        // BitN carries weight 2^N, Bit31 included.
        [Fact]
        public void U32FlagsPackIntoHexText()
        {
            U32BitConfigs reg = new U32BitConfigs { Bit0 = true, Bit4 = true, Bit31 = true };

            reg.GetU32Value();

            Assert.Equal("0x80000011", reg.U32Value);
        }

        // Reading the hex text back sets exactly the flags of its one bits and clears the others.
        [Fact]
        public void U32HexTextSetsAndClearsFlags()
        {
            U32BitConfigs reg = new U32BitConfigs { Bit4 = true, U32Value = "0x80010001" };

            reg.ParseU32Value();

            Assert.True(reg.Bit0);
            Assert.True(reg.Bit16);
            Assert.True(reg.Bit31);
            Assert.False(reg.Bit4);
            Assert.False(reg.Bit1);
        }

        // Text that is not hex, or wider than 32 bits, throws before any flag changes.
        [Theory]
        [InlineData("0xZZ")]
        [InlineData("0x100000000")]
        public void U32BadHexTextThrowsAndKeepsFlags(string text)
        {
            U32BitConfigs reg = new U32BitConfigs { Bit3 = true, U32Value = text };

            Assert.ThrowsAny<System.Exception>(() => reg.ParseU32Value());
            Assert.True(reg.Bit3);
            Assert.False(reg.Bit0);
        }
    }
}
