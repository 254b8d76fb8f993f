/*
 * Holds a 32-bit register as 32 named boolean bits plus a title, and converts between the bits and
 * a hexadecimal text. GetU32Value packs the bits into U32Value, and ParseU32Value unpacks U32Value
 * back into the bits, so callers run one or the other to bring the two views into step. Only
 * U32Value raises PropertyChanged. The title, the names and the bits are plain properties with no
 * change notification.
 */
using System;
using System.ComponentModel;

namespace PinConfig
{
    public class U32BitConfigs : INotifyPropertyChanged
    {
        string title;
        /// <summary>
        /// Heading text only; neither conversion reads it.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        string bit0Name;
        /// <summary>
        /// Label for bit 0. Like every BitNName, it is stored apart from the bit value and ignored
        /// by both conversions.
        /// </summary>
        public string Bit0Name
        {
            get { return bit0Name; }
            set { bit0Name = value; }
        }
        bool bit0;
        /// <summary>
        /// Bit mask 0x1 (weight 1) in U32Value.
        /// </summary>
        public bool Bit0
        {
            get { return bit0; }
            set { bit0 = value; }
        }

        string bit1Name;
        public string Bit1Name
        {
            get { return bit1Name; }
            set { bit1Name = value; }
        }
        bool bit1;
        /// <summary>
        /// Bit mask 0x2 (weight 2) in U32Value.
        /// </summary>
        public bool Bit1
        {
            get { return bit1; }
            set { bit1 = value; }
        }

        string bit2Name;
        public string Bit2Name
        {
            get { return bit2Name; }
            set { bit2Name = value; }
        }
        bool bit2;
        /// <summary>
        /// Bit mask 0x4 (weight 4) in U32Value.
        /// </summary>
        public bool Bit2
        {
            get { return bit2; }
            set { bit2 = value; }
        }

        string bit3Name;
        public string Bit3Name
        {
            get { return bit3Name; }
            set { bit3Name = value; }
        }
        bool bit3;
        /// <summary>
        /// Bit mask 0x8 (weight 8) in U32Value.
        /// </summary>
        public bool Bit3
        {
            get { return bit3; }
            set { bit3 = value; }
        }

        string bit4Name;
        public string Bit4Name
        {
            get { return bit4Name; }
            set { bit4Name = value; }
        }
        bool bit4;
        /// <summary>
        /// Bit mask 0x10 (weight 16) in U32Value.
        /// </summary>
        public bool Bit4
        {
            get { return bit4; }
            set { bit4 = value; }
        }

        string bit5Name;
        public string Bit5Name
        {
            get { return bit5Name; }
            set { bit5Name = value; }
        }
        bool bit5;
        /// <summary>
        /// Bit mask 0x20 (weight 32) in U32Value.
        /// </summary>
        public bool Bit5
        {
            get { return bit5; }
            set { bit5 = value; }
        }

        string bit6Name;
        public string Bit6Name
        {
            get { return bit6Name; }
            set { bit6Name = value; }
        }
        bool bit6;
        /// <summary>
        /// Bit mask 0x40 (weight 64) in U32Value.
        /// </summary>
        public bool Bit6
        {
            get { return bit6; }
            set { bit6 = value; }
        }

        string bit7Name;
        public string Bit7Name
        {
            get { return bit7Name; }
            set { bit7Name = value; }
        }
        bool bit7;
        /// <summary>
        /// Bit mask 0x80 (weight 128) in U32Value.
        /// </summary>
        public bool Bit7
        {
            get { return bit7; }
            set { bit7 = value; }
        }

        string bit8Name;
        public string Bit8Name
        {
            get { return bit8Name; }
            set { bit8Name = value; }
        }
        bool bit8;
        /// <summary>
        /// Bit mask 0x100 (weight 256) in U32Value.
        /// </summary>
        public bool Bit8
        {
            get { return bit8; }
            set { bit8 = value; }
        }

        string bit9Name;
        public string Bit9Name
        {
            get { return bit9Name; }
            set { bit9Name = value; }
        }
        bool bit9;
        /// <summary>
        /// Bit mask 0x200 (weight 512) in U32Value.
        /// </summary>
        public bool Bit9
        {
            get { return bit9; }
            set { bit9 = value; }
        }

        string bit10Name;
        public string Bit10Name
        {
            get { return bit10Name; }
            set { bit10Name = value; }
        }
        bool bit10;
        /// <summary>
        /// Bit mask 0x400 (weight 1024) in U32Value.
        /// </summary>
        public bool Bit10
        {
            get { return bit10; }
            set { bit10 = value; }
        }

        string bit11Name;
        public string Bit11Name
        {
            get { return bit11Name; }
            set { bit11Name = value; }
        }
        bool bit11;
        /// <summary>
        /// Bit mask 0x800 (weight 2048) in U32Value.
        /// </summary>
        public bool Bit11
        {
            get { return bit11; }
            set { bit11 = value; }
        }

        string bit12Name;
        public string Bit12Name
        {
            get { return bit12Name; }
            set { bit12Name = value; }
        }
        bool bit12;
        /// <summary>
        /// Bit mask 0x1000 (weight 4096) in U32Value.
        /// </summary>
        public bool Bit12
        {
            get { return bit12; }
            set { bit12 = value; }
        }

        string bit13Name;
        public string Bit13Name
        {
            get { return bit13Name; }
            set { bit13Name = value; }
        }
        bool bit13;
        /// <summary>
        /// Bit mask 0x2000 (weight 8192) in U32Value.
        /// </summary>
        public bool Bit13
        {
            get { return bit13; }
            set { bit13 = value; }
        }

        string bit14Name;
        public string Bit14Name
        {
            get { return bit14Name; }
            set { bit14Name = value; }
        }
        bool bit14;
        /// <summary>
        /// Bit mask 0x4000 (weight 16384) in U32Value.
        /// </summary>
        public bool Bit14
        {
            get { return bit14; }
            set { bit14 = value; }
        }

        string bit15Name;
        public string Bit15Name
        {
            get { return bit15Name; }
            set { bit15Name = value; }
        }
        bool bit15;
        /// <summary>
        /// Bit mask 0x8000 (weight 32768) in U32Value.
        /// </summary>
        public bool Bit15
        {
            get { return bit15; }
            set { bit15 = value; }
        }

        string bit16Name;
        public string Bit16Name
        {
            get { return bit16Name; }
            set { bit16Name = value; }
        }
        bool bit16;
        /// <summary>
        /// Bit mask 0x10000 (weight 65536) in U32Value.
        /// </summary>
        public bool Bit16
        {
            get { return bit16; }
            set { bit16 = value; }
        }

        string bit17Name;
        public string Bit17Name
        {
            get { return bit17Name; }
            set { bit17Name = value; }
        }
        bool bit17;
        /// <summary>
        /// Bit mask 0x20000 (weight 131072) in U32Value.
        /// </summary>
        public bool Bit17
        {
            get { return bit17; }
            set { bit17 = value; }
        }

        string bit18Name;
        public string Bit18Name
        {
            get { return bit18Name; }
            set { bit18Name = value; }
        }
        bool bit18;
        /// <summary>
        /// Bit mask 0x40000 (weight 262144) in U32Value.
        /// </summary>
        public bool Bit18
        {
            get { return bit18; }
            set { bit18 = value; }
        }

        string bit19Name;
        public string Bit19Name
        {
            get { return bit19Name; }
            set { bit19Name = value; }
        }
        bool bit19;
        /// <summary>
        /// Bit mask 0x80000 (weight 524288) in U32Value.
        /// </summary>
        public bool Bit19
        {
            get { return bit19; }
            set { bit19 = value; }
        }

        string bit20Name;
        public string Bit20Name
        {
            get { return bit20Name; }
            set { bit20Name = value; }
        }
        bool bit20;
        /// <summary>
        /// Bit mask 0x100000 (weight 1048576) in U32Value.
        /// </summary>
        public bool Bit20
        {
            get { return bit20; }
            set { bit20 = value; }
        }

        string bit21Name;
        public string Bit21Name
        {
            get { return bit21Name; }
            set { bit21Name = value; }
        }
        bool bit21;
        /// <summary>
        /// Bit mask 0x200000 (weight 2097152) in U32Value.
        /// </summary>
        public bool Bit21
        {
            get { return bit21; }
            set { bit21 = value; }
        }

        string bit22Name;
        public string Bit22Name
        {
            get { return bit22Name; }
            set { bit22Name = value; }
        }
        bool bit22;
        /// <summary>
        /// Bit mask 0x400000 (weight 4194304) in U32Value.
        /// </summary>
        public bool Bit22
        {
            get { return bit22; }
            set { bit22 = value; }
        }

        string bit23Name;
        public string Bit23Name
        {
            get { return bit23Name; }
            set { bit23Name = value; }
        }
        bool bit23;
        /// <summary>
        /// Bit mask 0x800000 (weight 8388608) in U32Value.
        /// </summary>
        public bool Bit23
        {
            get { return bit23; }
            set { bit23 = value; }
        }

        string bit24Name;
        public string Bit24Name
        {
            get { return bit24Name; }
            set { bit24Name = value; }
        }
        bool bit24;
        /// <summary>
        /// Bit mask 0x1000000 (weight 16777216) in U32Value.
        /// </summary>
        public bool Bit24
        {
            get { return bit24; }
            set { bit24 = value; }
        }

        string bit25Name;
        public string Bit25Name
        {
            get { return bit25Name; }
            set { bit25Name = value; }
        }
        bool bit25;
        /// <summary>
        /// Bit mask 0x2000000 (weight 33554432) in U32Value.
        /// </summary>
        public bool Bit25
        {
            get { return bit25; }
            set { bit25 = value; }
        }

        string bit26Name;
        public string Bit26Name
        {
            get { return bit26Name; }
            set { bit26Name = value; }
        }
        bool bit26;
        /// <summary>
        /// Bit mask 0x4000000 (weight 67108864) in U32Value.
        /// </summary>
        public bool Bit26
        {
            get { return bit26; }
            set { bit26 = value; }
        }

        string bit27Name;
        public string Bit27Name
        {
            get { return bit27Name; }
            set { bit27Name = value; }
        }
        bool bit27;
        /// <summary>
        /// Bit mask 0x8000000 (weight 134217728) in U32Value.
        /// </summary>
        public bool Bit27
        {
            get { return bit27; }
            set { bit27 = value; }
        }

        string bit28Name;
        public string Bit28Name
        {
            get { return bit28Name; }
            set { bit28Name = value; }
        }
        bool bit28;
        /// <summary>
        /// Bit mask 0x10000000 (weight 268435456) in U32Value.
        /// </summary>
        public bool Bit28
        {
            get { return bit28; }
            set { bit28 = value; }
        }

        string bit29Name;
        public string Bit29Name
        {
            get { return bit29Name; }
            set { bit29Name = value; }
        }
        bool bit29;
        /// <summary>
        /// Bit mask 0x20000000 (weight 536870912) in U32Value.
        /// </summary>
        public bool Bit29
        {
            get { return bit29; }
            set { bit29 = value; }
        }

        string bit30Name;
        public string Bit30Name
        {
            get { return bit30Name; }
            set { bit30Name = value; }
        }
        bool bit30;
        /// <summary>
        /// Bit mask 0x40000000 (weight 1073741824) in U32Value.
        /// </summary>
        public bool Bit30
        {
            get { return bit30; }
            set { bit30 = value; }
        }

        string bit31Name;
        public string Bit31Name
        {
            get { return bit31Name; }
            set { bit31Name = value; }
        }
        bool bit31;
        /// <summary>
        /// Bit mask 0x80000000 (weight 2147483648), the top bit of U32Value.
        /// </summary>
        public bool Bit31
        {
            get { return bit31; }
            set { bit31 = value; }
        }

        string u32Value;
        /// <summary>
        /// Hex text such as 0x11. The setter skips equal strings, so repacking unchanged bits
        /// raises no event. The string comparison is ordinal, so 0x11 and 0X11 count as different
        /// values.
        /// </summary>
        public string U32Value
        {
            get { return u32Value; }
            set
            {
                if (u32Value != value)
                {
                    u32Value = value;
                    // The name passed here must match the property name for bindings on U32Value
                    // to refresh.
                    NotifyPropertyChanged("U32Value");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when at least one handler is attached.
        /// </summary>
        public void NotifyPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// Converts each bool to 1 or 0 and multiplies it by its power of two. All 32 bits together
        /// sum to 0xFFFFFFFF, which still fits in UInt32, so the sum cannot overflow.
        /// </summary>
        public void GetU32Value()
        {
            UInt32 data = (
                Convert.ToUInt32(Bit0) + 
                Convert.ToUInt32(Bit1) * 2 + 
                Convert.ToUInt32(Bit2) * 4 + 
                Convert.ToUInt32(Bit3) * 8 + 
                Convert.ToUInt32(Bit4) * 16 + 
                Convert.ToUInt32(Bit5) * 32 + 
                Convert.ToUInt32(Bit6) * 64 + 
                Convert.ToUInt32(Bit7) * 128 + 
                Convert.ToUInt32(Bit8) * 256 + 
                Convert.ToUInt32(Bit9) * 512 + 
                Convert.ToUInt32(Bit10) * 1024 +
                Convert.ToUInt32(Bit11) * 2048 +
                Convert.ToUInt32(Bit12) * 4096 + 
                Convert.ToUInt32(Bit13) * 8192 + 
                Convert.ToUInt32(Bit14) * 16384 + 
                Convert.ToUInt32(Bit15) * 32768 + 
                Convert.ToUInt32(Bit16) * 65536 + 
                Convert.ToUInt32(Bit17) * 131072 +
                Convert.ToUInt32(Bit18) * 262144 + 
                Convert.ToUInt32(Bit19) * 524288 + 
                Convert.ToUInt32(Bit20) * 1048576 + 
                Convert.ToUInt32(Bit21) * 2097152 + 
                Convert.ToUInt32(Bit22) * 4194304 +
                Convert.ToUInt32(Bit23) * 8388608 + 
                Convert.ToUInt32(Bit24) * 16777216 + 
                Convert.ToUInt32(Bit25) * 33554432 + 
                Convert.ToUInt32(Bit26) * 67108864 + 
                Convert.ToUInt32(Bit27) * 134217728 + 
                Convert.ToUInt32(Bit28) * 268435456 +
                Convert.ToUInt32(Bit29) * 536870912 + 
                Convert.ToUInt32(Bit30) * 1073741824 + 
                Convert.ToUInt32(Bit31) * 2147483648
                );
            // The text is uppercase hex without leading zeros. For example, bits 0 and 4 give 1 +
            // 16 = 17, written as 0x11, and no bits set gives 0x0.
            U32Value = "0x" + data.ToString("X");
        }

        /// <summary>
        /// Reads U32Value as base 16, which accepts the 0x prefix that GetU32Value writes. Text
        /// that is not hex, or that needs more than 32 bits, throws at the conversion before any
        /// bit is changed. U32Value itself is left as it is.
        /// </summary>
        public void ParseU32Value()
        {
            UInt32 data = Convert.ToUInt32(U32Value, 16);
            // Each bit takes (data >> n) & 1, so 0x11 sets Bit0 and Bit4 and clears all the
            // others. Setting the bits here raises no PropertyChanged.
            Bit0 = Convert.ToBoolean(data & 1);
            Bit1 = Convert.ToBoolean((data >> 1) & 1);
            Bit2 = Convert.ToBoolean((data >> 2) & 1);
            Bit3 = Convert.ToBoolean((data >> 3) & 1);
            Bit4 = Convert.ToBoolean((data >> 4) & 1);
            Bit5 = Convert.ToBoolean((data >> 5) & 1);
            Bit6 = Convert.ToBoolean((data >> 6) & 1);
            Bit7 = Convert.ToBoolean((data >> 7) & 1);
            Bit8 = Convert.ToBoolean((data >> 8) & 1);
            Bit9 = Convert.ToBoolean((data >> 9) & 1);
            Bit10 = Convert.ToBoolean((data >> 10) & 1);
            Bit11 = Convert.ToBoolean((data >> 11) & 1);
            Bit12 = Convert.ToBoolean((data >> 12) & 1);
            Bit13 = Convert.ToBoolean((data >> 13) & 1);
            Bit14 = Convert.ToBoolean((data >> 14) & 1);
            Bit15 = Convert.ToBoolean((data >> 15) & 1);
            Bit16 = Convert.ToBoolean((data >> 16) & 1);
            Bit17 = Convert.ToBoolean((data >> 17) & 1);
            Bit18 = Convert.ToBoolean((data >> 18) & 1);
            Bit19 = Convert.ToBoolean((data >> 19) & 1);
            Bit20 = Convert.ToBoolean((data >> 20) & 1);
            Bit21 = Convert.ToBoolean((data >> 21) & 1);
            Bit22 = Convert.ToBoolean((data >> 22) & 1);
            Bit23 = Convert.ToBoolean((data >> 23) & 1);
            Bit24 = Convert.ToBoolean((data >> 24) & 1);
            Bit25 = Convert.ToBoolean((data >> 25) & 1);
            Bit26 = Convert.ToBoolean((data >> 26) & 1);
            Bit27 = Convert.ToBoolean((data >> 27) & 1);
            Bit28 = Convert.ToBoolean((data >> 28) & 1);
            Bit29 = Convert.ToBoolean((data >> 29) & 1);
            Bit30 = Convert.ToBoolean((data >> 30) & 1);
            Bit31 = Convert.ToBoolean((data >> 31) & 1);
        }
    }
}
