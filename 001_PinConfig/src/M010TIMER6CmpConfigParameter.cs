/*
 * Stores the settings for one entry of the list held in
 * M010TIMER6ConfigParameter.M010TIMER6CmpConfigParameters. Every member is a field with a
 * pass-through property: GCMEn and SCMEn are bools, and all the others are strings. Nothing is
 * checked, converted or reported when a value changes, so a later reader gets back exactly what
 * the caller wrote, including null or empty text.
 */
namespace PinConfig
{
    /// <summary>
    /// Internal to the assembly because no access modifier is given. It overrides no equality
    /// members, so two entries with identical settings are still different objects when compared.
    /// </summary>
    class M010TIMER6CmpConfigParameter
    {
        /// <summary>
        /// Leaves every field at its default: GCMEn and SCMEn are false and every string property
        /// is null until the caller assigns it, so code that reads a string before setting it must
        /// cope with null.
        /// </summary>
        public M010TIMER6CmpConfigParameter()
        {
        }

        /// <summary>
        /// Name is free text; nothing enforces uniqueness, so two entries in the containing list
        /// may share the same Name.
        /// </summary>
        private string name;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// GCMEn and SCMEn are the only bool members; as value types they cannot be null and start
        /// as false.
        /// </summary>
        private bool gcmEn;

        public bool GCMEn
        {
            get
            {
                return gcmEn;
            }
            set
            {
                gcmEn = value;
            }
        }

        private bool scmEn;

        public bool SCMEn
        {
            get
            {
                return scmEn;
            }
            set
            {
                scmEn = value;
            }
        }

        /// <summary>
        /// GCMABR, GCMCDR and GCMEFR are strings rather than numbers, so a value such as "100" is
        /// stored exactly as typed, and any parsing or range check is left to the code that
        /// consumes it.
        /// </summary>
        private string gcmABR;

        public string GCMABR
        {
            get
            {
                return gcmABR;
            }
            set
            {
                gcmABR = value;
            }
        }

        private string gcmCDR;

        public string GCMCDR
        {
            get
            {
                return gcmCDR;
            }
            set
            {
                gcmCDR = value;
            }
        }

        private string gcmEFR;

        public string GCMEFR
        {
            get
            {
                return gcmEFR;
            }
            set
            {
                gcmEFR = value;
            }
        }

        /// <summary>
        /// The SCM-prefixed strings line up with the GCM-prefixed ones above, member for member,
        /// but the two groups are independent: setting one never changes the other.
        /// </summary>
        private string scmABR;

        public string SCMABR
        {
            get
            {
                return scmABR;
            }
            set
            {
                scmABR = value;
            }
        }

        private string scmCDR;

        public string SCMCDR
        {
            get
            {
                return scmCDR;
            }
            set
            {
                scmCDR = value;
            }
        }

        private string scmEFR;

        public string SCMEFR
        {
            get
            {
                return scmEFR;
            }
            set
            {
                scmEFR = value;
            }
        }

        /// <summary>
        /// FunMode, like every string setting here, accepts any text, because this class enforces
        /// no list of allowed values.
        /// </summary>
        private string funMode;

        public string FunMode
        {
            get
            {
                return funMode;
            }
            set
            {
                funMode = value;
            }
        }

        private string hwCap;

        public string HWCap
        {
            get
            {
                return hwCap;
            }
            set
            {
                hwCap = value;
            }
        }

        /// <summary>
        /// StartStopHold and the properties after it through PerP each store one string with no
        /// link between them, so setting StartP leaves StopP untouched.
        /// </summary>
        private string startStopHold;

        public string StartStopHold
        {
            get
            {
                return startStopHold;
            }
            set
            {
                startStopHold = value;
            }
        }

        private string startP;

        public string StartP
        {
            get
            {
                return startP;
            }
            set
            {
                startP = value;
            }
        }

        private string stopP;

        public string StopP
        {
            get
            {
                return stopP;
            }
            set
            {
                stopP = value;
            }
        }

        /// <summary>
        /// UmAP, DmAP, UmBP and DmBP are separate fields even though their names pair up; changing
        /// one does not update its counterpart.
        /// </summary>
        private string umAP;

        public string UmAP
        {
            get
            {
                return umAP;
            }
            set
            {
                umAP = value;
            }
        }

        private string dmAP;

        public string DmAP
        {
            get
            {
                return dmAP;
            }
            set
            {
                dmAP = value;
            }
        }

        private string umBP;

        public string UmBP
        {
            get
            {
                return umBP;
            }
            set
            {
                umBP = value;
            }
        }

        private string dmBP;

        public string DmBP
        {
            get
            {
                return dmBP;
            }
            set
            {
                dmBP = value;
            }
        }

        private string udfP;

        public string UdfP
        {
            get
            {
                return udfP;
            }
            set
            {
                udfP = value;
            }
        }

        private string ovfP;
        public string OvfP
        {
            get
            {
                return ovfP;
            }
            set
            {
                ovfP = value;
            }
        }


        private string forceP;

        public string ForceP
        {
            get
            {
                return forceP;
            }
            set
            {
                forceP = value;
            }
        }

        private string cmpP;

        public string CmpP
        {
            get
            {
                return cmpP;
            }
            set
            {
                cmpP = value;
            }
        }

        private string perP;

        public string PerP
        {
            get
            {
                return perP;
            }
            set
            {
                perP = value;
            }
        }

        /// <summary>
        /// EMBCtrl, EMBCh and EMBRM hold text only; nothing ties them together or requires one to
        /// be set first, so they can be written in any order.
        /// </summary>
        private string embCtrl;

        public string EMBCtrl
        {
            get
            {
                return embCtrl;
            }
            set
            {
                embCtrl = value;
            }
        }

        private string embCh;

        public string EMBCh
        {
            get
            {
                return embCh;
            }
            set
            {
                embCh = value;
            }
        }

        private string embRM;

        public string EMBRM
        {
            get
            {
                return embRM;
            }
            set
            {
                embRM = value;
            }
        }

        /// <summary>
        /// GCMBuf and GCMBufCon are stored independently. A GCMBufCon value is kept whatever GCMBuf
        /// holds, because this class applies no rule across fields.
        /// </summary>
        private string gcmBuf;

        public string GCMBuf
        {
            get
            {
                return gcmBuf;
            }
            set
            {
                gcmBuf = value;
            }
        }

        private string gcmBufCon;

        public string GCMBufCon
        {
            get
            {
                return gcmBufCon;
            }
            set
            {
                gcmBufCon = value;
            }
        }

        /// <summary>
        /// GCMABInt, GCMCDInt and GCMEFInt are strings, not bools like GCMEn, so an unset one reads
        /// as null rather than false.
        /// </summary>
        private string gcmABInt;

        public string GCMABInt
        {
            get
            {
                return gcmABInt;
            }
            set
            {
                gcmABInt = value;
            }
        }

        private string gcmCDInt;

        public string GCMCDInt
        {
            get
            {
                return gcmCDInt;
            }
            set
            {
                gcmCDInt = value;
            }
        }

        private string gcmEFInt;

        public string GCMEFInt
        {
            get
            {
                return gcmEFInt;
            }
            set
            {
                gcmEFInt = value;
            }
        }

        /// <summary>
        /// VPerEn is a string, unlike the bool GCMEn and SCMEn, so an unset value reads as null and
        /// callers compare its text rather than a true or false value.
        /// </summary>
        private string vPerEn;

        public string VPerEn
        {
            get
            {
                return vPerEn;
            }
            set
            {
                vPerEn = value;
            }
        }

        /// <summary>
        /// SCMBuf and SCMBufTrig are stored independently in the same way as GCMBuf and GCMBufCon.
        /// </summary>
        private string scmBuf;

        public string SCMBuf
        {
            get
            {
                return scmBuf;
            }
            set
            {
                scmBuf = value;
            }
        }

        private string scmBufTrig;

        public string SCMBufTrig
        {
            get
            {
                return scmBufTrig;
            }
            set
            {
                scmBufTrig = value;
            }
        }

        /// <summary>
        /// The class defines no copy or reset method, so duplicating or clearing an entry is left
        /// to the caller, one property at a time.
        /// </summary>
        private string scmDInt;

        public string SCMDInt
        {
            get
            {
                return scmDInt;
            }
            set
            {
                scmDInt = value;
            }
        }

        private string scmUInt;

        public string SCMUInt
        {
            get
            {
                return scmUInt;
            }
            set
            {
                scmUInt = value;
            }
        }

    }
}
