using SOCLib;
using Xunit;

namespace Tests.SOCLib
{
    public class DataClassTests
    {
        // The XmlConfig builders pass the ADC pin as "<dabADCDic value>:<port>", e.g. Pin11-PC3 ->
        // "ADC12-IN13:PC3"; ADCCh turns it into the template's pin macro and channel number, and an
        // unused channel (empty pin) into empty texts.
        [Theory]
        [InlineData("ADC2", "ADC12-IN13:PC3", "ADC2_PIN_PC3", "CH13")]
        [InlineData("ADC1", "", "", "")]
        public void AdcChannelSplitsPinIntoMacroAndChannelNumber(string adc, string pinName, string pinNameX, string pinNameNum)
        {
            ADCCh ch = new ADCCh(adc, "true", "13", "true", "IREF", pinName);

            Assert.Equal(pinNameX, ch.PinNameX);
            Assert.Equal(pinNameNum, ch.PinNameNum);
        }
    }
}
