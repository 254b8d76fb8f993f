/*
 * Models a counter and three kinds of nested channel settings as objects that implement
 * INotifyPropertyChanged, so a data-bound view can follow some of their changes.
 * M010TIMER4ConfigParameter holds counter-level values and three lists, of M010TIMER4OCParaMeter,
 * M010TIMER4PWMParameter and M010TIMER4SCParameter entries. In each class a subset of properties
 * raises PropertyChanged, and only when the new value differs from the stored one; the other
 * properties are plain field writes. Each class has its own PropertyChanged event and
 * NotifyPropertyChanged helper, and a change in a nested entry raises only that entry's event,
 * never the parent's.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// Only CntEn and CPSR notify. CntName, the string settings from EckEn to Pim and the three
    /// list properties assign silently, so a listener subscribed here hears about those two alone.
    /// </summary>
    class M010TIMER4ConfigParameter:INotifyPropertyChanged
    {
        private string cntName;

        public string CntName { get => cntName; set => cntName = value; }

        private bool cntEn;

        public bool CntEn
        {
            get { return cntEn; }
            // The guard skips both the write and the event when the value is unchanged. Setting
            // CntEn to true when it is already true raises nothing, while a change from false to
            // true raises one PropertyChanged named "CntEn".
            set
            {
                if(cntEn!=value)
                {
                    cntEn = value;
                    NotifyPropertyChanged("CntEn");
                }
            }
        }

        private string cpsr;

        public string CPSR
        {
            get { return cpsr; }
            set {
                // Uses string value comparison, so assigning a different string instance with the
                // same text raises no event; a change from null to "" does count and raises
                // "CPSR".
                if(cpsr!=value)
                {
                    cpsr = value;
                    NotifyPropertyChanged("CPSR");
                }
            }
        }

        private string eckEn;

        /// <summary>
        /// EckEn and the string settings that follow through Pim are stored without any equality
        /// check or event.
        /// </summary>
        public string EckEn { get => eckEn; set => eckEn = value; }

        private string cntCkDiv;

        public string CntCkDiv { get => cntCkDiv; set => cntCkDiv = value; }

        private string cntMode;

        public string CntMode { get => cntMode; set => cntMode = value; }

        private string cntBuffEn;

        public string CntBuffEn { get => cntBuffEn; set => cntBuffEn = value; }

        private string pctEn;

        public string PCTEn { get => pctEn; set => pctEn = value; }

        private string synst;

        public string SYNST { get => synst; set => synst = value; }

        private string hst;

        public string HST { get => hst; set => hst = value; }

        private string hstNum;

        public string HSTNum { get => hstNum; set => hstNum = value; }

        private string hstSrc;

        public string HSTSrc { get => hstSrc; set => hstSrc = value; }

        private string odt;

        public string ODT { get => odt; set => odt = value; }

        private string aoe;

        public string AOE { get => aoe; set => aoe = value; }

        private string moe;

        public string MOE { get => moe; set => moe = value; }

        private string evtrs;

        public string EVTRS { get => evtrs; set => evtrs = value; }

        private string irqZEn;

        public string IrqZEn { get => irqZEn; set => irqZEn = value; }

        private string zim;

        public string Zim { get => zim; set => zim = value; }

        private string irqPEn;

        public string IrqPEn { get => irqPEn; set => irqPEn = value; }

        private string pim;

        public string Pim { get => pim; set => pim = value; }

        /// <summary>
        /// The three lists are exposed by reference and start null. Adding or removing items in an
        /// existing list raises no PropertyChanged, since only a setter could notify and these
        /// setters do not.
        /// </summary>
        private List<M010TIMER4OCParaMeter> ocConfigList;

        public List<M010TIMER4OCParaMeter> OCConfigList { get => ocConfigList; set => ocConfigList = value; }


        private List<M010TIMER4PWMParameter> pwmConfigList;

        public List<M010TIMER4PWMParameter> PWMConfigList { get => pwmConfigList; set => pwmConfigList = value; }


        private List<M010TIMER4SCParameter> scConfigList;

        public List<M010TIMER4SCParameter> SCConfigList { get => scConfigList; set => scConfigList = value; }

        /// <summary>
        /// Null until a handler subscribes; it is raised only from NotifyPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this object as sender and propName as the name, and does
        /// nothing when no handler is attached. The names passed in are literal strings that must
        /// match the property names exactly, or bound views will not refresh the right value.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }

    /// <summary>
    /// Notifies for OCName, ChmItems, OCEn, OCCR and OCMR; OCP through OCLMM are plain field
    /// writes.
    /// </summary>
    class M010TIMER4OCParaMeter : INotifyPropertyChanged
    {
        private string ocName;

        public string OCName
        {
            get { return ocName; }
            set {
                if (ocName != value)
                {
                    ocName = value;
                    NotifyPropertyChanged("OCName");
                }
            }
        }

        private List<string> chmItmes;

        public List<string> ChmItems
        {
            get { return chmItmes; }
            set {
                // Compares the lists by reference: assigning a new List with the same items still
                // raises "ChmItems", while editing the items of the current list raises nothing.
                if(chmItmes!=value)
                {
                    chmItmes = value;
                    NotifyPropertyChanged("ChmItems");
                }
            }
        }

        private bool ocEn;

        public bool OCEn
        {
            get { return ocEn; }
            set {
                if(ocEn!=value)
                {
                    ocEn = value;
                    NotifyPropertyChanged("OCEn");
                }
            }
        }

        private string occr;

        public string OCCR
        {
            get { return occr; }
            set {
                if(occr!=value)
                {
                    occr = value;
                    NotifyPropertyChanged("OCCR");
                }
            }
        }

        private string ocmr;

        public string OCMR
        {
            get { return ocmr; }
            set {
                if(ocmr!=value)
                {
                    ocmr = value;
                    NotifyPropertyChanged("OCMR");
                }
            }
        }

        private string ocp;

        /// <summary>
        /// From here on the setters store without any equality check or event, so a bound view does
        /// not learn of changes to OCP and the properties after it unless it reads them again.
        /// </summary>
        public string OCP
        {
            get { return ocp; }
            set { ocp = value; }
        }

        private string os;

        public string OS
        {
            get { return os; }
            set { os = value; }
        }

        private string oe;

        public string OE
        {
            get { return oe; }
            set { oe = value; }
        }

        private string ocie;

        public string OCIE
        {
            get { return ocie; }
            set { ocie = value; }
        }

        private string ocmce;

        public string OCMCE
        {
            get { return ocmce; }
            set { ocmce = value; }
        }

        private string ocCBuffEn;

        public string OCCBuffEn
        {
            get { return ocCBuffEn; }
            set { ocCBuffEn = value; }
        }

        private string ocMBuffEn;

        public string OCMBuffEn
        {
            get { return ocMBuffEn; }
            set { ocMBuffEn = value; }
        }

        private string ocLMC;

        public string OCLMC
        {
            get { return ocLMC; }
            set { ocLMC = value; }
        }

        private string ocLMM;

        public string OCLMM
        {
            get { return ocLMM; }
            set { ocLMM = value; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }

    /// <summary>
    /// Notifies for its first eight properties, PWMName through PFSREn, and for no others. The
    /// bools PDREn and PFSREn are stored beside the PDAR, PDBR and PFSR strings.
    /// </summary>
    class M010TIMER4PWMParameter:INotifyPropertyChanged
    {
        private string pwmName;

        public string PWMName
        {
            get { return pwmName; }
            set
            {
                if(pwmName!=value)
                {
                    pwmName = value;
                    NotifyPropertyChanged("PWMName");
                }
            }
        }

        private List<string> chnItmes;

        public List<string> ChnItems
        {
            get { return chnItmes; }
            set {
                // Compares by reference, as in M010TIMER4OCParaMeter.ChmItems: a replaced list
                // notifies, an edited one does not.
                if(chnItmes!=value)
                {
                    chnItmes = value;
                    NotifyPropertyChanged("ChnItems");
                }
            }
        }

        private bool pwmEn;

        public bool PWMEn
        {
            get { return pwmEn; }
            set {
                if(pwmEn!=value)
                {
                    pwmEn = value;
                    NotifyPropertyChanged("PWMEn");
                }
            }
        }

        private string pdar;

        public string PDAR
        {
            get { return pdar; }
            set {
                if(pdar!=value)
                {
                    pdar = value;
                    NotifyPropertyChanged("PDAR");
                }
            }
        }

        private string pdbr;

        public string PDBR
        {
            get { return pdbr; }
            set {
                if(pdbr!=value)
                {
                    pdbr = value;
                    NotifyPropertyChanged("PDBR");
                }
            }
        }


        /// <summary>
        /// PDREn is independent of PDAR and PDBR; setting it to false leaves their stored text as
        /// it was.
        /// </summary>
        private bool pdrEn;

        public bool PDREn
        {
            get { return pdrEn; }
            set {
                if(pdrEn!=value)
                {
                    pdrEn = value;
                    NotifyPropertyChanged("PDREn");
                }
            }
        }

        private string pfsr;

        public string PFSR
        {
            get { return pfsr; }
            set {
                if( pfsr!=value)
                {
                    pfsr = value;
                    NotifyPropertyChanged("PFSR");
                }
            }
        }


        private bool pfsrEn;

        public bool PFSREn
        {
            get { return pfsrEn; }
            set {
                if( pfsrEn != value)
                {
                    pfsrEn = value;
                    NotifyPropertyChanged("PFSREn");
                }
            }
        }

        /// <summary>
        /// PWMMD through PWMRTID assign without notifying.
        /// </summary>
        private string pwmMD;

        public string PWMMD
        {
            get { return pwmMD; }
            set { pwmMD = value; }
        }

        private string pwmDIVCK;

        public string PWMDIVCK
        {
            get { return pwmDIVCK; }
            set { pwmDIVCK = value; }
        }

        private string pwmLVLS;

        public string PWMLVLS
        {
            get { return pwmLVLS; }
            set { pwmLVLS = value; }
        }

        private string pwmRTE;

        public string PWMRTE
        {
            get { return pwmRTE; }
            set { pwmRTE = value; }
        }

        private string pwmRTID;

        public string PWMRTID
        {
            get { return pwmRTID; }
            set { pwmRTID = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }

    /// <summary>
    /// SCName, ChmItems, SCEn and SCCR notify on change; EVTMS through SCInt are silent writes.
    /// </summary>
    class M010TIMER4SCParameter:INotifyPropertyChanged
    {
        private string scName;

        public string SCName
        {
            get { return scName; }
            set
            {
                if(scName!=value)
                {
                    scName = value;
                    NotifyPropertyChanged("SCName");
                }
            }
        }

        /// <summary>
        /// Each SC entry has its own list field, separate from the one in M010TIMER4OCParaMeter
        /// even though both are exposed as ChmItems.
        /// </summary>
        private List<string> chmItmes;

        public List<string> ChmItems
        {
            get { return chmItmes; }
            set
            {
                if(chmItmes!=value)
                {
                    chmItmes = value;
                    NotifyPropertyChanged("ChmItems");
                }
            }
        }

        private bool scEn;

        public bool SCEn
        {
            get { return scEn; }
            set {
                if(scEn!=value)
                {
                    scEn = value;
                    NotifyPropertyChanged("SCEn");
                }
            }
        }

        private string sccr;

        public string SCCR
        {
            get { return sccr; }
            set {
                if(sccr!=value)
                {
                    sccr = value;
                    NotifyPropertyChanged("SCCR");
                }
            }
        }

        /// <summary>
        /// EVTMS, EVTOS and EVTDS are separate strings; setting one does not affect the others.
        /// </summary>
        private string evtms;

        public string EVTMS
        {
            get { return evtms; }
            set { evtms = value; }
        }

        private string evtos;

        public string EVTOS
        {
            get { return evtos; }
            set { evtos = value; }
        }

        private string scZEN;

        public string SCZEN
        {
            get { return scZEN; }
            set { scZEN = value; }
        }

        private string scUEN;

        public string SCUEN
        {
            get { return scUEN; }
            set { scUEN = value; }
        }

        private string scPEN;

        public string SCPEN
        {
            get { return scPEN; }
            set { scPEN = value; }
        }

        private string scDEN;

        public string SCDEN
        {
            get { return scDEN; }
            set { scDEN = value; }
        }

        private string scMatchCond;

        public string SCMatchCond
        {
            get { return scMatchCond; }
            set { scMatchCond = value; }
        }

        private string evtds;

        public string EVTDS
        {
            get { return evtds; }
            set { evtds = value; }
        }

        private string scBufEn;

        public string SCBUFEN
        {
            get { return scBufEn; }
            set { scBufEn = value; }
        }

        private string scLMC;

        public string SCLMC
        {
            get { return scLMC; }
            set { scLMC = value; }
        }

        private string scMPCE;

        public string SCMPCE
        {
            get { return scMPCE; }
            set { scMPCE = value; }
        }

        private string scMZCE;

        public string SCMZCE
        {
            get { return scMZCE; }
            set { scMZCE = value; }
        }

        private string scAMC;

        public string SCAMC
        {
            get { return scAMC; }
            set { scAMC = value; }
        }

        private string scInt;

        public string SCInt
        {
            get { return scInt; }
            set { scInt = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each of the four classes declares its own event and helper rather than sharing a base
        /// class, so any change to how notification works has to be repeated in all four.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
