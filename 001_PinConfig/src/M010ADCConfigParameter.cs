/*
 * Holds the settings of one ADC unit as fifty-three string fields that callers fill through
 * setters and read back. No setter parses, checks or converts anything, so every value, numeric or
 * not, stays in the form it was given, and each unset one reads as null. The fields fall into
 * groups by prefix (Seq, Avg, Awd, Awd1, Pga to Pga4, Sh, Sync, OVS), but the grouping is only in
 * the names. No property reads or writes another, so an enable flag and the settings that depend
 * on it can disagree.
 */
namespace PinConfig
{
    /// <summary>
    /// ADC unit settings handed to the code templates, kept as text exactly as set.
    /// </summary>
    class M010ADCConfigParameter
    {
        /// <summary>
        /// WorkMode and SanMode are separate strings; nothing here ties one to the other or limits
        /// either to a set of values.
        /// </summary>
        private string workMode;
        private string sanMode;
        private string resolution;
        private string alignment;
        private string autoClr;
        private string seqATri;
        private string seqARst;
        private string seqBTri;
        private string tri0Src;
        private string tri1Src;
        private string irq;
        /// <summary>
        /// AvgEn, AvgCnt and AvgCh are stored apart, so a count or channel set while AvgEn reads as
        /// off stays as set.
        /// </summary>
        private string avgEn;
        private string avgCnt;
        private string avgCh;
        /// <summary>
        /// The Awd group has AwdIrq, but the Awd1 group has no Irq field of its own. AwdCombMode is
        /// one value shared by both groups.
        /// </summary>
        private string awdEn;
        private string awdModel;
        private string awdMode;
        private string awdIrq;
        private string awdCh;
        private string awd1En;
        private string awd1Model;
        private string awd1Mode;
        private string awd1Ch;
        private string awdCombMode;
        /// <summary>
        /// Only the first Pga group has a channel field (PgaCh); groups 2 to 4 carry only En,
        /// Model, Gain and Vss.
        /// </summary>
        private string pgaEn;
        private string pgaModel;
        private string pgaGain;
        private string pgaVss;
        private string pgaCh;
        private string pga2En;
        private string pga2Model;
        private string pga2Gain;
        private string pga2Vss;
        private string pga3En;
        private string pga3Model;
        private string pga3Gain;
        private string pga3Vss;
        private string pga4En;
        private string pga4Model;
        private string pga4Gain;
        private string pga4Vss;
        /// <summary>
        /// Sh1En to Sh3En are three separate flags with one shared ShSST value.
        /// </summary>
        private string sh1En;
        private string sh2En;
        private string sh3En;
        private string shSST;
        /// <summary>
        /// SyncModel and SyncMode differ by one letter but are two separate fields, as are
        /// AwdModel/AwdMode and Awd1Model/Awd1Mode. Mixing them up still compiles without error.
        /// </summary>
        private string syncModel;
        private string syncMode;
        private string syncTriggerDelay;
        private string extendedCh;
        /// <summary>
        /// The properties for these two fields are named OVSMode and OVSS in upper case, unlike the
        /// camel-case field names.
        /// </summary>
        private string ovsMode;
        private string ovss;
        /// <summary>
        /// SeqACh and SeqBCh hold the channel text for each sequence. SeqATri, SeqARst and SeqBTri
        /// are set on their own, and sequence B has no reset field.
        /// </summary>
        private string seqACh;
        private string seqBCh;
        /// <summary>
        /// Each accessor below reads or writes only its own field, so the order in which settings
        /// are assigned does not matter.
        /// </summary>
        public string WorkMode
        {
            get { return workMode; }
            set { workMode = value; }
        }

        public string SanMode
        {
            get { return sanMode; }
            set { sanMode = value; }
        }

        public string Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        public string Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }

        /// <summary>
        /// AutoClr is stored as given, and no code in this class clears or resets any other field.
        /// </summary>
        public string AutoClr
        {
            get { return autoClr; }
            set { autoClr = value; }
        }

        public string SeqATri
        {
            get { return seqATri; }
            set { seqATri = value; }
        }

        public string SeqARst
        {
            get { return seqARst; }
            set { seqARst = value; }
        }

        public string SeqBTri
        {
            get { return seqBTri; }
            set { seqBTri = value; }
        }

        public string Tri0Src
        {
            get { return tri0Src; }
            set { tri0Src = value; }
        }

        public string Tri1Src
        {
            get { return tri1Src; }
            set { tri1Src = value; }
        }

        public string Irq
        {
            get { return irq; }
            set { irq = value; }
        }

        public string AvgEn
        {
            get { return avgEn; }
            set { avgEn = value; }
        }

        public string AvgCnt
        {
            get { return avgCnt; }
            set { avgCnt = value; }
        }

        public string AvgCh
        {
            get { return avgCh; }
            set { avgCh = value; }
        }

        /// <summary>
        /// AwdEn is text rather than a bool, unlike M020DVPConfigParameter.En, so its on and off
        /// values are whatever strings the caller uses.
        /// </summary>
        public string AwdEn
        {
            get { return awdEn; }
            set { awdEn = value; }
        }

        public string AwdModel
        {
            get { return awdModel; }
            set { awdModel = value; }
        }

        public string AwdMode
        {
            get { return awdMode; }
            set { awdMode = value; }
        }

        public string AwdIrq
        {
            get { return awdIrq; }
            set { awdIrq = value; }
        }

        public string AwdCh
        {
            get { return awdCh; }
            set { awdCh = value; }
        }

        public string Awd1En
        {
            get { return awd1En; }
            set { awd1En = value; }
        }

        public string Awd1Model
        {
            get { return awd1Model; }
            set { awd1Model = value; }
        }

        public string Awd1Mode
        {
            get { return awd1Mode; }
            set { awd1Mode = value; }
        }

        public string Awd1Ch
        {
            get { return awd1Ch; }
            set { awd1Ch = value; }
        }

        public string AwdCombMode
        {
            get { return awdCombMode; }
            set { awdCombMode = value; }
        }

        public string PgaEn
        {
            get { return pgaEn; }
            set { pgaEn = value; }
        }

        public string PgaModel
        {
            get { return pgaModel; }
            set { pgaModel = value; }
        }

        /// <summary>
        /// PgaGain holds the gain as text, so any numeric check or conversion happens in the code
        /// that reads it.
        /// </summary>
        public string PgaGain
        {
            get { return pgaGain; }
            set { pgaGain = value; }
        }

        public string PgaVss
        {
            get { return pgaVss; }
            set { pgaVss = value; }
        }

        public string PgaCh
        {
            get { return pgaCh; }
            set { pgaCh = value; }
        }

        public string Pga2En
        {
            get { return pga2En; }
            set { pga2En = value; }
        }

        public string Pga2Model
        {
            get { return pga2Model; }
            set { pga2Model = value; }
        }

        public string Pga2Gain
        {
            get { return pga2Gain; }
            set { pga2Gain = value; }
        }

        public string Pga2Vss
        {
            get { return pga2Vss; }
            set { pga2Vss = value; }
        }

        public string Pga3En
        {
            get { return pga3En; }
            set { pga3En = value; }
        }

        public string Pga3Model
        {
            get { return pga3Model; }
            set { pga3Model = value; }
        }

        public string Pga3Gain
        {
            get { return pga3Gain; }
            set { pga3Gain = value; }
        }

        public string Pga3Vss
        {
            get { return pga3Vss; }
            set { pga3Vss = value; }
        }

        public string Pga4En
        {
            get { return pga4En; }
            set { pga4En = value; }
        }

        public string Pga4Model
        {
            get { return pga4Model; }
            set { pga4Model = value; }
        }

        public string Pga4Gain
        {
            get { return pga4Gain; }
            set { pga4Gain = value; }
        }

        public string Pga4Vss
        {
            get { return pga4Vss; }
            set { pga4Vss = value; }
        }

        public string Sh1En
        {
            get { return sh1En; }
            set { sh1En = value; }
        }

        public string Sh2En
        {
            get { return sh2En; }
            set { sh2En = value; }
        }

        public string Sh3En
        {
            get { return sh3En; }
            set { sh3En = value; }
        }

        public string ShSST
        {
            get { return shSST; }
            set { shSST = value; }
        }

        public string SyncModel
        {
            get { return syncModel; }
            set { syncModel = value; }
        }

        public string SyncMode
        {
            get { return syncMode; }
            set { syncMode = value; }
        }

        /// <summary>
        /// SyncTriggerDelay is text like the others, so a numeric value set here comes back as the
        /// same string, not as a number.
        /// </summary>
        public string SyncTriggerDelay
        {
            get { return syncTriggerDelay; }
            set { syncTriggerDelay = value; }
        }

        public string ExtendedCh
        {
            get { return extendedCh; }
            set { extendedCh = value; }
        }

        public string OVSMode
        {
            get { return ovsMode; }
            set { ovsMode = value; }
        }

        /// <summary>
        /// OVSS and OVSMode are independent, so OVSS keeps whatever it was given even when OVSMode
        /// is changed later.
        /// </summary>
        public string OVSS
        {
            get { return ovss; }
            set { ovss = value; }
        }

        public string SeqACh
        {
            get { return seqACh; }
            set { seqACh = value; }
        }

        public string SeqBCh
        {
            get { return seqBCh; }
            set { seqBCh = value; }
        }

    }
}
