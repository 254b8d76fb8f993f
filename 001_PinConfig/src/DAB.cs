/*
 * Holds one flat set of named settings as text, all in a single internal class with public string
 * auto-properties and no behaviour. Nothing in the class reads, parses, checks or links the
 * values: each property starts as null, keeps whatever string a caller assigns, and returns it
 * unchanged. Related values, such as a frequency and its period or a threshold and its divisor,
 * are stored side by side but are never computed from each other here, so whoever fills the object
 * must keep them consistent.
 */
namespace PinConfig
{
    /// <summary>
    /// Only the parameterless constructor the compiler supplies exists, so an instance starts with
    /// every property null; code that formats or writes these values must handle null as well as
    /// empty strings, since neither is rejected on assignment.
    /// </summary>
    internal class DAB
    {
        /// <summary>
        /// Rated values are kept as raw text, so "12.5" and "abc" are stored alike; any conversion
        /// to a number, and any failure on bad input, happens in the code that reads the property,
        /// not here.
        /// </summary>
        public string PriRatedVol
        {
            get; set;
        }

        public string SecRatedVol
        {
            get; set;
        }

        public string SysRatedPow
        {
            get; set;
        }

        public string PriRatedCur
        {
            get; set;
        }


        public string SecRatedCur
        {
            get; set;
        }


        /// <summary>
        /// SwitchFreq, SwitchPeriod, Period and PeriodDiv2 are four separate stores; assigning
        /// SwitchFreq does not update SwitchPeriod, and assigning Period leaves PeriodDiv2 as it
        /// was, so a change to one must be mirrored by hand in the others.
        /// </summary>
        public string SwitchFreq
        {
            get; set;
        }

        public string SwitchPeriod
        {
            get; set;
        }

        public string Period
        {
            get; set;
        }

        public string PeriodDiv2
        {
            get; set;
        }

        public string Lr
        {
            get; set;
        }


        /// <summary>
        /// N and NDiv are likewise independent: setting N to new text does not touch NDiv.
        /// </summary>
        public string N
        {
            get; set;
        }

        public string NDiv
        {
            get; set;
        }

        public string ResPriSample
        {
            get; set;
        }

        public string ResSecSample
        {
            get; set;
        }

        /// <summary>
        /// Gain and offset come in pairs for each of the four measured signals; the pairing exists
        /// only in the names, and nothing stops one half of a pair being null while the other is
        /// set.
        /// </summary>
        public string VPriGain
        {
            get; set;
        }

        public string VPriOffset
        {
            get; set;
        }
        public string VSecGain
        {
            get; set;
        }
        public string VSecOffset
        {
            get; set;
        }

        public string IPriGain
        {
            get; set;
        }
        public string IPriOffset
        {
            get; set;
        }
        public string ISecGain
        {
            get; set;
        }

        public string ISecOffset
        {
            get; set;
        }


        /// <summary>
        /// The four LSB properties, the four ADCPort properties and the four ADCResult properties
        /// follow the same Pri/Sec and V/C split, giving three parallel groups of four strings with
        /// no shared storage between them.
        /// </summary>
        public string PriVLSB
        {
            get; set;
        }

        public string SecVLSB
        {
            get; set;
        }

        public string PriCLSB
        {
            get; set;
        }

        public string SecCLSB
        {
            get; set;
        }

        public string PriVADCPort
        {
            get; set;
        }

        public string SecVADCPort
        {
            get; set;
        }

        public string PriCADCPort
        {
            get; set;
        }

        public string SecCADCPort
        {
            get; set;
        }

        public string PriVADCResult
        {
            get; set;
        }

        public string SecVADCResult
        {
            get; set;
        }

        public string PriCADCResult
        {
            get; set;
        }

        public string SecCADCResult
        {
            get; set;
        }


        /// <summary>
        /// Bridge1 to Bridge4, Bridge1Name to Bridge4Name and Bridge1Swap to Bridge4Swap are
        /// matched only by the digit in their names; the class holds no array or index, so code
        /// that loops over bridges has to address each of the twelve properties by name.
        /// </summary>
        public string Bridge1
        {
            get; set;
        }

        public string Bridge2
        {
            get; set;
        }

        public string Bridge3
        {
            get; set;
        }

        public string Bridge4
        {
            get; set;
        }

        public string Bridge1Name
        {
            get; set;
        }

        public string Bridge2Name
        {
            get; set;
        }

        public string Bridge3Name
        {
            get; set;
        }

        public string Bridge4Name
        {
            get; set;
        }

        public string Bridge1Swap
        {
            get; set;
        }
        public string Bridge2Swap
        {
            get; set;
        }

        public string Bridge3Swap
        {
            get; set;
        }
        public string Bridge4Swap
        {
            get; set;
        }


        public string ResonantOCP
        {
            get; set;
        }

        public string PriOCPP
        {
            get; set;
        }

        public string PriOCPN
        {
            get; set;
        }

        public string SecOCPP
        {
            get; set;
        }

        public string SecOCPN
        {
            get; set;
        }

        public string DeadTimeLsb
        {
            get; set;
        }

        public string DeadTimeCompen
        {
            get; set;
        }

        public string LEDRun
        {
            get; set;
        }

        public string LEDFault
        {
            get; set;
        }

        public string PWRDirCmdInput
        {
            get; set;
        }

        public string BMPeriod
        {
            get; set;
        }

        /// <summary>
        /// Each cutoff frequency sits next to a K property, but K is not computed from the cutoff
        /// here; both must be assigned.
        /// </summary>
        public string PriVFilCutoffF
        {
            get; set;
        }

        public string PriVK
        {
            get; set;
        }

        public string PriCFilCutoffF
        {
            get; set;
        }

        public string PriCK
        {
            get; set;
        }

        public string SecVFilCutoffF
        {
            get; set;
        }

        public string SecVK
        {
            get; set;
        }

        public string SecCFilCutoffF
        {
            get; set;
        }

        public string SecCK
        {
            get; set;
        }

        public string SecVRampStep
        {
            get; set;
        }

        public string PriVRampStep
        {
            get; set;
        }

        public string PosCLoopRatio
        {
            get; set;
        }

        public string NegCLoopRatio
        {
            get; set;
        }

        /// <summary>
        /// The Pos and Neg loop values form two sets of KP and KI texts, stored separately with no
        /// sign or range check.
        /// </summary>
        public string PosVLoopKP
        {
            get; set;
        }

        public string PosVLoopKI
        {
            get; set;
        }

        public string NegVLoopKP
        {
            get; set;
        }

        public string NegVLoopKI
        {
            get; set;
        }

        /// <summary>
        /// CtrlFreq and CtrlTS are separate strings, so changing one does not recompute the other.
        /// </summary>
        public string CtrlFreq
        {
            get; set;
        }

        public string CtrlTS
        {
            get; set;
        }

        public string Timer1MsPrd
        {
            get; set;
        }

        /// <summary>
        /// Each threshold has a matching Div property that is never derived from it; for example,
        /// setting PrefPosThresh leaves PrefPosThreshDiv as it was.
        /// </summary>
        public string PrefPosThresh
        {
            get; set;
        }

        public string PrefPosThreshDiv
        {
            get; set;
        }

        public string PrefNegThresh
        {
            get; set;
        }

        public string PrefNegThreshDiv
        {
            get; set;
        }

        public string CCRatio
        {
            get; set;
        }

        public string ISecMax
        {
            get; set;
        }

        public string IPriMax
        {
            get; set;
        }

        public string CalPower
        {
            get; set;
        }

        /// <summary>
        /// Protection values come as Ratio and Thresh pairs, split into Pro and Rec groups; the
        /// current groups have Max entries only. Ratio and Thresh are not tied together, so a
        /// Thresh must be set alongside its Ratio by whoever fills the object.
        /// </summary>
        public string SecVMaxProRatio
        {
            get; set;
        }

        public string SecVMaxProThresh
        {
            get; set;
        }

        public string SecVMinProRatio
        {
            get; set;
        }

        public string SecVMinProThresh
        {
            get; set;
        }

        public string SecVMaxRecRatio
        {
            get; set;
        }

        public string SecVMaxRecThresh
        {
            get; set;
        }

        public string SecVMinRecRatio
        {
            get; set;
        }

        public string SecVMinRecThresh
        {
            get; set;
        }

        public string PriVMaxProRatio
        {
            get; set;
        }

        public string PriVMaxProThresh
        {
            get; set;
        }

        public string PriVMinProRatio
        {
            get; set;
        }

        public string PriVMinProThresh
        {
            get; set;
        }

        public string PriVMaxRecRatio
        {
            get; set;
        }

        public string PriVMaxRecThresh
        {
            get; set;
        }

        public string PriVMinRecRatio
        {
            get; set;
        }

        public string PriVMinRecThresh
        {
            get; set;
        }

        public string SecCMaxProRatio
        {
            get; set;
        }

        public string SecCMaxProThresh
        {
            get; set;
        }

        public string SecCMaxRecRatio
        {
            get; set;
        }

        public string SecCMaxRecThresh
        {
            get; set;
        }

        public string PriCMaxProRatio
        {
            get; set;
        }

        public string PriCMaxProThresh
        {
            get; set;
        }

        public string PriCMaxRecRatio
        {
            get; set;
        }

        public string PriCMaxRecThresh
        {
            get; set;
        }

        public string VinStartThresh
        {
            get; set;
        }

        public string VoutStartThresh
        {
            get; set;
        }

        public string DebugType
        {
            get; set;
        }

        public string PulseNumLimit
        {
            get; set;
        }

        public string TestTimeThreshHold
        {
            get; set;
        }

        public string IntSrc
        {
            get; set;
        }


    }
}
