/*
 * Maps an XML document onto objects for XmlSerializer: a root XHSCMCUS element whose attributes
 * hold one string per "Name" field, and any number of XHSCMCU child elements, each read into an
 * XHSCMCU object. Most root fields have a counterpart on XHSCMCU with the same stem, such as
 * FlashName and Flash. Every value is kept as a plain string, so nothing here parses or checks
 * numbers, units or flags; callers must convert values before comparing or sorting them. The
 * classes hold no logic, so the XML names in the attributes, not the property names, decide what a
 * document must contain.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace IxneLin
{
    /// <summary>
    /// XmlRoot fixes the top-level element name, so XmlSerializer throws an
    /// InvalidOperationException when deserializing a document whose root element has any other
    /// name.
    /// </summary>
    [XmlRoot("XHSCMCUS")]
    public class XHSCMCUS
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// fills the properties, so keep this one if another constructor is added.
        /// </summary>
        public XHSCMCUS()
        {
        }

        /// <summary>
        /// If an attribute is absent from the element, its property stays null rather than empty;
        /// this holds for every attribute-mapped property in both classes.
        /// </summary>
        [XmlAttribute("Version")]
        public string Version { get; set; }
        [XmlAttribute("Date")]
        public string Date { get; set; }

        [XmlAttribute("FrequencyName")]
        public string FrequencyName { get; set; }
        [XmlAttribute("CoreName")]
        public string CoreName { get; set; }
        [XmlAttribute("FlashName")]
        public string FlashName { get; set; }
        [XmlAttribute("RamName")]
        public string RamName { get; set; }
        [XmlAttribute("GPIOName")]
        public string GPIOName { get; set; }
        [XmlAttribute("VccName")]
        public string VccName { get; set; }
        [XmlAttribute("DMAName")]
        public string DMAName { get; set; }
        [XmlAttribute("ATimerName")]
        public string ATimerName { get; set; }
        [XmlAttribute("GTimerName")]
        public string GTimerName { get; set; }
        [XmlAttribute("BTimerName")]
        public string BTimerName { get; set; }
        [XmlAttribute("LPTimerName")]
        public string LPTimerName { get; set; }
        [XmlAttribute("RTCName")]
        public string RTCName { get; set; }
        [XmlAttribute("HRPWMName")]
        public string HRPWMName { get; set; }
        /// <summary>
        /// The property is PWMCHName but the XML attribute is PWMCHNumName, so documents must use
        /// the latter spelling, and the serializer writes that spelling.
        /// </summary>
        [XmlAttribute("PWMCHNumName")]
        public string PWMCHName { get; set; }
        [XmlAttribute("USARTName")]
        public string USARTName { get; set; }
        [XmlAttribute("LPUARTName")]
        public string LPUARTName { get; set; }
        [XmlAttribute("I2CName")]
        public string I2CName { get; set; }
        [XmlAttribute("SPIName")]
        public string SPIName { get; set; }
        [XmlAttribute("QSPIName")]
        public string QSPIName { get; set; }
        [XmlAttribute("USBDevName")]
        public string USBDevName { get; set; }
        [XmlAttribute("USBHostName")]
        public string USBHostName { get; set; }
        [XmlAttribute("CANName")]
        public string CANName { get; set; }
        [XmlAttribute("CANFDName")]
        public string CANFDName { get; set; }
        [XmlAttribute("LINName")]
        public string LINName { get; set; }
        [XmlAttribute("I2SName")]
        public string I2SName { get; set; }
        [XmlAttribute("ETHName")]
        public string ETHName { get; set; }
        [XmlAttribute("EXMCName")]
        public string EXMCName { get; set; }
        [XmlAttribute("ADC10Name")]
        public string ADC10Name { get; set; }
        [XmlAttribute("ADC12Name")]
        public string ADC12Name { get; set; }
        [XmlAttribute("ADCChName")]
        public string ADCChName { get; set; }
        [XmlAttribute("DACName")]
        public string DACName { get; set; }
        [XmlAttribute("OPAName")]
        public string OPAName { get; set; }
        [XmlAttribute("VcName")]
        public string VcName { get; set; }
        [XmlAttribute("VbName")]
        public string VbName { get; set; }
        [XmlAttribute("DVPName")]
        public string DVPName { get; set; }
        [XmlAttribute("LCDName")]
        public string LCDName { get; set; }
        [XmlAttribute("TRNGName")]
        public string TRNGName { get; set; }
        [XmlAttribute("CRCName")]
        public string CRCName { get; set; } 
        [XmlAttribute("AES128Name")]
        public string AES128Name { get; set; }
        [XmlAttribute("AES192Name")]
        public string AES192Name { get; set; }
        [XmlAttribute("AES256Name")]
        public string AES256Name { get; set; }
        [XmlAttribute("DESName")]
        public string DESName { get; set; }
        [XmlAttribute("SHA256Name")]
        public string SHA256Name { get; set; }
        [XmlAttribute("AECName")]
        public string AECName { get; set; }
        [XmlAttribute("FunSafeName")]
        public string FunSafeName { get; set; }
        [XmlAttribute("HSMName")]
        public string HSMName { get; set; }
        [XmlAttribute("SecrName")]
        public string SecrName { get; set; }
        [XmlAttribute("TemperatureName")]
        public string TemperatureName { get; set; }
        [XmlAttribute("FootPrintName")]
        public string FootPrintName { get; set; }

        [XmlAttribute("PackageName")]
        public string PackageName { get; set; }
        [XmlAttribute("MPQName")]
        public string MPQName { get; set; }
        [XmlAttribute("MOQName")]
        public string MOQName { get; set; }

        /// <summary>
        /// XmlElement on a list makes each XHSCMCU a direct child of the root, with no wrapping
        /// element; for example, three XHSCMCU children yield a list of three, in document order.
        /// </summary>
        [XmlElement("XHSCMCU")]
        public List<XHSCMCU> xhscmcuList { get; set; }
    }

    /// <summary>
    /// XmlType sets the type's XML name; inside the root, the element name comes from the
    /// XmlElement on xhscmcuList, while an XHSCMCU serialized on its own also takes this name for
    /// its root element.
    /// </summary>
    [XmlType("XHSCMCU")]
    public class XHSCMCU
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer, as on the root class.
        /// </summary>
        public XHSCMCU()
        {}

        /// <summary>
        /// Type through DMA are read from attributes of the XHSCMCU element, while ATimer onward
        /// switches to child elements. A value written in the wrong form is not an error: it is
        /// skipped as unknown, and the property stays null.
        /// </summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }
        [XmlAttribute("Serie")]
        public string Serie { get; set; }
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Frequency")]
        public string Frequency { get; set; }
        [XmlAttribute("Core")]
        public string Core { get; set; }
        [XmlAttribute("Flash")]
        public string Flash { get; set; }
        [XmlAttribute("Ram")]
        public string Ram { get; set; }
        [XmlAttribute("GPIO")]
        public string GPIO { get; set; }
        [XmlAttribute("Vcc")]
        public string Vcc { get; set; }
        [XmlAttribute("DMA")]
        public string DMA { get; set; }
        /// <summary>
        /// From here on, each value is a child element's text, such as
        /// &lt;ATimer&gt;...&lt;/ATimer&gt;; an empty element gives an empty string, while a
        /// missing element gives null.
        /// </summary>
        [XmlElement("ATimer")]
        public string ATimer { get; set; }
        [XmlElement("GTimer")]
        public string GTimer { get; set; }
        [XmlElement("BTimer")]
        public string BTimer { get; set; }
        [XmlElement("LPTimer")]
        public string LPTimer { get; set; }
        [XmlElement("RTC")]
        public string RTC { get; set; }
        [XmlElement("HRPWM")]
        public string HRPWM { get; set; }
        [XmlElement("PWMCH")]
        public string PWMCH { get; set; }
        [XmlElement("USART")]
        public string USART { get; set; }
        [XmlElement("LPUART")]
        public string LPUART { get; set; }
        [XmlElement("I2C")]
        public string I2C { get; set; }
        [XmlElement("SPI")]
        public string SPI { get; set; }
        /// <summary>
        /// I2S sits between SPI and USBDev here but after LINName on the root class; nothing in
        /// these classes links the two sets of fields, so keeping them in step means editing both
        /// classes.
        /// </summary>
        [XmlElement("I2S")]
        public string I2S { get; set; }
        [XmlElement("USBDev")]
        public string USBDev { get; set; }
        [XmlElement("USBHost")]
        public string USBHost { get; set; }
        [XmlElement("CAN")]
        public string CAN { get; set; }
        [XmlElement("CANFD")]
        public string CANFD { get; set; }
        [XmlElement("ETH")]
        public string ETH { get; set; }
        [XmlElement("LIN")]
        public string LIN { get; set; }
        [XmlElement("LCD")]
        public string LCD { get; set; }
        [XmlElement("DVP")]
        public string DVP { get; set; }
        [XmlElement("EXMC")]
        public string EXMC { get; set; }
        [XmlElement("QSPI")]
        public string QSPI { get; set; }
        [XmlElement("ADC10")]
        public string ADC10 { get; set; }
        [XmlElement("ADC12")]
        public string ADC12 { get; set; }
        [XmlElement("ADCCh")]
        public string ADCCh { get; set; }
        [XmlElement("DAC")]
        public string DAC { get; set; }
        [XmlElement("OPA")]
        public string OPA { get; set; }
        [XmlElement("Vc")]
        public string Vc { get; set; }
        [XmlElement("Vb")]
        public string Vb { get; set; }
        [XmlElement("TRNG")]
        public string TRNG { get; set; }
        [XmlElement("CRC")]
        public string CRC { get; set; }
        [XmlElement("AES128")]
        public string AES128 { get; set; }
        [XmlElement("AES192")]
        public string AES192 { get; set; }
        [XmlElement("AES256")]
        public string AES256 { get; set; }
        [XmlElement("DES")]
        public string DES { get; set; }
        [XmlElement("SHA256")]
        public string SHA256 { get; set; }
        /// <summary>
        /// AEC through Temperature return to attributes, unlike the crypto fields before them and
        /// the footprint fields after them, so a document must give these five on the XHSCMCU start
        /// tag.
        /// </summary>
        [XmlAttribute("AEC")]
        public string AEC { get; set; }
        [XmlAttribute("FunSafe")]
        public string FunSafe { get; set; }
        [XmlAttribute("HSM")]
        public string HSM { get; set; }
        [XmlAttribute("Secr")]
        public string Secr { get; set; }
        [XmlAttribute("Temperature")]
        public string Temperature { get; set; }
        /// <summary>
        /// FootPrint through MOQ are child elements again, matching the FootPrintName, PackageName,
        /// MPQName and MOQName attributes on the root.
        /// </summary>
        [XmlElement("FootPrint")]
        public string FootPrint { get; set; }
        [XmlElement("Package")]
        public string Package { get; set; }
        [XmlElement("MPQ")]
        public string MPQ { get; set; }
        /// <summary>
        /// Like every other field, MOQ is text; &lt;MOQ&gt;100&lt;/MOQ&gt; yields the string "100",
        /// not a number.
        /// </summary>
        [XmlElement("MOQ")]
        public string MOQ { get; set; }
    }
}
