/*
 * Holds the editable settings of one GPIO pin for a data-bound view. Most settings come as a pair:
 * a string value and a List<string> of choices. The setters for these pairs raise PropertyChanged
 * only when the value actually changes, so bound controls refresh without extra events. Port and
 * PinNum are not kept in step with Name; callers must run GetPortAndPinNum after Name is set.
 * GenCode, PinIndex, Name, Port and PinNum raise no notifications, so a bound view will not see
 * later changes to them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
namespace PinConfig
{
    /// <summary>
    /// Nothing here checks that a value belongs to its matching Items list, so a setter accepts any
    /// string, including null.
    /// </summary>
    class GPIOConfig : INotifyPropertyChanged
    {
        public string GenCode { get; set; }
        public string PinIndex { get; set; }
        string name;
        /// <summary>
        /// Name is a plain field wrapper without notification, and assigning it does not update
        /// Port or PinNum.
        /// </summary>
        public string Name { get => name; set { name = value; } }
        string port;
        public string Port { get => port; set { port = value; } }
        string pinNum;
        public string PinNum { get => pinNum; set { pinNum = value; } }
        string signal;
        public string Signal { get => signal; 
            set {
                // For strings, != compares by value, so assigning an equal string raises no event;
                // assigning null when the field is already null raises none either.
                if (signal != value) 
                {
                    signal = value;
                    NotifyPropertyChanged("Signal");
                }
            } 
        }
        string dir;
        public string Dir { get => dir;
            set {
                if(dir != value) {
                    dir = value;
                    NotifyPropertyChanged("Dir");
                }
            } 
        }

        List<string> dirItems;
        public List<string> DirItems { get => dirItems;set { 
                // For the list properties, != compares references. Assigning a different list with
                // the same items still notifies. Adding or removing items in the current list
                // raises nothing. To refresh a bound set of choices, assign a new list instance.
                if(dirItems != value)
                {
                    dirItems = value;
                    NotifyPropertyChanged("DirItems");
                }
            }
        }
        string outputMode;
        public string OutputMode { get => outputMode; 
            set { 
                if(outputMode != value)
                {
                    outputMode = value;
                    NotifyPropertyChanged("OutputMode");
                }
                        
            }
        }

        List<string> outputModeItems;
        public List<string> OutputModeItems { get => outputModeItems;set { 
                if(outputModeItems != value)
                {
                    outputModeItems = value;
                    NotifyPropertyChanged("OutputModeItems");
                }
                        
            }
        }
        string outputLevel;
        public string OutputLevel { get => outputLevel;
            set { 
                if(outputLevel != value)
                {
                    outputLevel = value;
                    NotifyPropertyChanged("OutputLevel");
                }
            }
        }

        List<string> outputLevelItems;
        public List<string> OutputLevelItems { get => outputLevelItems;set { 
                if(outputLevelItems != value)
                {
                    outputLevelItems = value;
                    NotifyPropertyChanged("OutputLevelItems");
                }
                        
            }
        }
        string drive;
        public string Drive { get => drive;
            set { 
                if(drive != value)
                {
                    drive = value;
                    NotifyPropertyChanged("Drive");
                }
            }
        }

        List<string> driveItems;
        public List<string> DriveItems { get => driveItems;set { 
                if(driveItems != value)
                {
                    driveItems = value;
                    NotifyPropertyChanged("DriveItems");
                }
            }
        }
        string latch;
        public string Latch { get => latch;
            set { 
                if(latch != value)
                {
                    latch = value;
                    NotifyPropertyChanged("Latch");
                }
            }
        }

        List<string> latchItems;
        public List<string> LatchItems { get => latchItems;set { 
            if(latchItems != value)
            {
                latchItems = value;
                NotifyPropertyChanged("LatchItems");
            }
                        
        }
        }
        string pd;
        public string PD { get => pd; 
            set { 
                if(pd != value)
                {
                    pd = value;
                    NotifyPropertyChanged("PD");
                }
            }
        }

        List<string> pdItems;
        public List<string> PDItems { get => pdItems;set { 
                if(pdItems != value)
                {
                    pdItems = value;
                    NotifyPropertyChanged("PDItems");
                }
            }
        }
        string pu;
        /// <summary>
        /// PU and PD are separate pairs with no shared logic, so setting one never changes the
        /// other.
        /// </summary>
        public string PU { get => pu; 
            set { 
                if(pu != value)
                {
                    pu = value;
                    NotifyPropertyChanged("PU");
                }
            }
        }

        List<string> puItems;
        public List<string> PUItems { get => puItems; set { 
                if(puItems != value)
                {
                    puItems = value;
                    NotifyPropertyChanged("PUItems");
                }
            }
        }

        string pinAe;
        public string PinAe { get => pinAe;
            set { 
                if(pinAe != value)
                {
                    pinAe = value;
                    NotifyPropertyChanged("PinAe");
                }
            }
        }

        List<string> pinAeItems;
        public List<string> PinAeItems { get => pinAeItems; set { 
                if(pinAeItems != value)
                {
                    pinAeItems = value;
                    NotifyPropertyChanged("PinAeItems");
                }
                        
            } 
        }
        string invt;
        public string Invt { get => invt;
            set { 
                if(invt != value)
                {
                    invt = value;
                    NotifyPropertyChanged("Invt");
                }
            }
        }

        List<string> invtItems;
        public List<string> InvtItems { get => invtItems;set { 
                if(invtItems != value)
                {
                    invtItems = value;
                    NotifyPropertyChanged("InvtItems");
                }
            }
        }
        string extI;
        public string ExtI { get => extI;
            set { 
                if(extI != value)
                {
                    extI = value;
                    NotifyPropertyChanged("ExtI");
                }
            }
        }

        List<string> extIItems;
        public List<string> ExtIItems { get => extIItems;set { 
                if(extIItems != value)
                {
                    extIItems = value;
                    NotifyPropertyChanged("ExtIItems");
                }
            }
        }
        string inputMode;
        public string InputMode { get => inputMode; 
            set {
                if(inputMode != value)
                {
                    inputMode = value;
                    NotifyPropertyChanged("InputMode");
                }
            }
        }

        List<string> inputModeItems;
        public List<string> InputModeItems { get => inputModeItems;set { 
            if(inputModeItems != value)
            {
                inputModeItems = value;
                NotifyPropertyChanged("InputModeItems");
            }
                        
        }
        }
        string ddis;
        public string DDIS { get => ddis;
            set { 
                if(ddis != value)
                {
                    ddis = value;
                    NotifyPropertyChanged("DDIS");
                }
            }
        }

        List<string> ddisItems;
        public List<string> DDISItems { get => ddisItems;set { 
            if(ddisItems != value)
            {
                ddisItems = value;
                NotifyPropertyChanged("DDISItems");
            }
                        
        }
        }
        string userLabel;
        /// <summary>
        /// UserLabel notifies like the other values but has no Items list, so any text can be
        /// entered.
        /// </summary>
        public string UserLabel { get => userLabel;
            set {
                if(userLabel != value)
                {
                    userLabel = value;
                    NotifyPropertyChanged("UserLabel");
                }
            }
        }
        /// <summary>
        /// Fills Port and PinNum from Name in one pass. Either both are set from Name, or both
        /// become null on failure. Example: Name "PA5" gives Port "A" and PinNum "05", and "PB12"
        /// gives "B" and "12".
        /// </summary>
        public void GetPortAndPinNum()
        {
            try
            {
                // Port is always the second character of Name, whatever it is. If Name is null or
                // shorter than two characters, Substring throws, and control goes to the catch.
                Port = Name.Substring(1, 1);
                // Digits are gathered from anywhere in Name, so "P1A3" yields "13". A Name with no
                // digits yields "00". A run longer than two digits is kept whole, since PadLeft
                // only lengthens. Port comes from the Substring on the previous line, so "P1A3"
                // also yields Port "1".
                PinNum = System.Text.RegularExpressions.Regex.Replace(Name, "[^0-9]+", string.Empty).PadLeft(2, '0');//提取数字字符串并补全两位
            }
            catch
            {
                // Every exception is caught, so a bad Name leaves both fields null rather than
                // keeping earlier values. These assignments raise no events.
                Port = null;
                PinNum = null;
            }
        }
        /// <summary>
        /// Handlers receive the instance as sender and the property name as given in each setter. A
        /// rename must keep those string literals in step with the property names.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The method is public, so outside code can raise a change event for any name. This
        /// includes properties whose setters do not notify, such as Port and PinNum after
        /// GetPortAndPinNum.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            // The null check skips raising when no handler is attached, so setters work even
            // before any view is bound.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

    }
}
