using System;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// U32BitConfig类
    /// 主要作为u32的每一位进行配置
    /// </summary>
    public class U32BitConfigs : INotifyPropertyChanged
    {
        /// <summary>
        /// u32的第0位
        /// 名字和状态
        /// </summary>
        private string bit0Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit0Name { get => bit0Name; set => bit0Name = value; }
        /// <summary>
        /// Bit0 is the least significant bit and BitN has weight 2^N, up to Bit31 with weight
        /// 0x80000000. Each Bit property is bound two-way to its check box and each BitName to the
        /// label above it. The window lays the 32 boxes out eight per row, so each row covers one
        /// byte, starting with the low byte.
        /// </summary>
        private bool bit0;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit0 { get => bit0; set => bit0 = value; }

        /// <summary>
        /// u32的第1位
        /// 名字和状态
        /// </summary>
        private string bit1Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit1Name { get => bit1Name; set => bit1Name = value; }
        private bool bit1;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit1 { get => bit1; set => bit1 = value; }

        /// <summary>
        /// u32的第2位
        /// 名字和状态
        /// </summary>
        private string bit2Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit2Name { get => bit2Name; set => bit2Name = value; }
        private bool bit2;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit2 { get => bit2; set => bit2 = value; }

        /// <summary>
        /// u32的第3位
        /// 名字和状态
        /// </summary>
        private string bit3Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit3Name { get => bit3Name; set => bit3Name = value; }
        private bool bit3;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit3 { get => bit3; set => bit3 = value; }

        /// <summary>
        /// u32的第4位
        /// 名字和状态
        /// </summary> 
        private string bit4Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit4Name { get => bit4Name; set => bit4Name = value; }
        private bool bit4;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit4 { get => bit4; set => bit4 = value; }

        /// <summary> 
        /// u32的第5位
        /// 名字和状态
        /// </summary>         
        private string bit5Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit5Name { get => bit5Name; set => bit5Name = value; }
        private bool bit5;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit5 { get => bit5; set => bit5 = value; }

        /// <summary>
        /// u32的第6位
        /// 名字和状态
        /// </summary>           
        private string bit6Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit6Name { get => bit6Name; set => bit6Name = value; }
        private bool bit6;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit6 { get => bit6; set => bit6 = value; }

        /// <summary>
        /// u32的第7位
        /// 名字和状态
        /// </summary>  
        private string bit7Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit7Name { get => bit7Name; set => bit7Name = value; }
        private bool bit7;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit7 { get => bit7; set => bit7 = value; }

        /// <summary>
        /// u32的第8位
        /// 名字和状态
        /// </summary> 
        private string bit8Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit8Name { get => bit8Name; set => bit8Name = value; }
        private bool bit8;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit8 { get => bit8; set => bit8 = value; }

        /// <summary>
        /// u32的第9位
        /// 名字和状态
        /// </summary> 
        private string bit9Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit9Name { get => bit9Name; set => bit9Name = value; }
        private bool bit9;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit9 { get => bit9; set => bit9 = value; }

        /// <summary>
        /// u32的第10位
        /// 名字和状态
        /// </summary> 
        private string bit10Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit10Name { get => bit10Name; set => bit10Name = value; }
        private bool bit10;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit10 { get => bit10; set => bit10 = value; }

        /// <summary>
        /// u32的第11位
        /// 名字和状态
        /// </summary> 
        private string bit11Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit11Name { get => bit11Name; set => bit11Name = value; }
        private bool bit11;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit11 { get => bit11; set => bit11 = value; }

        /// <summary>
        /// u32的第12位
        /// 名字和状态
        /// </summary> 
        private string bit12Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit12Name { get => bit12Name; set => bit12Name = value; }
        private bool bit12;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit12 { get => bit12; set => bit12 = value; }

        /// <summary>
        /// u32的第13位
        /// 名字和状态
        /// </summary> 
        private string bit13Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit13Name { get => bit13Name; set => bit13Name = value; }
        private bool bit13;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit13 { get => bit13; set => bit13 = value; }

        /// <summary>
        /// u32的第14位
        /// 名字和状态
        /// </summary> 
        private string bit14Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit14Name { get => bit14Name; set => bit14Name = value; }
        private bool bit14;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit14 { get => bit14; set => bit14 = value; }

        /// <summary>
        /// u32的第15位
        /// 名字和状态
        /// </summary> 
        private string bit15Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit15Name { get => bit15Name; set => bit15Name = value; }
        private bool bit15;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit15 { get => bit15; set => bit15 = value; }

        /// <summary>
        /// u32的第16位
        /// 名字和状态
        /// </summary> 
        private string bit16Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit16Name { get => bit16Name; set => bit16Name = value; }
        private bool bit16;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit16 { get => bit16; set => bit16 = value; }

        /// <summary>
        /// u32的第17位
        /// 名字和状态
        /// </summary> 
        private string bit17Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit17Name { get => bit17Name; set => bit17Name = value; }
        private bool bit17;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit17 { get => bit17; set => bit17 = value; }

        /// <summary>
        /// u32的第18位
        /// 名字和状态
        /// </summary> 
        private string bit18Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit18Name { get => bit18Name; set => bit18Name = value; }
        private bool bit18;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit18 { get => bit18; set => bit18 = value; }

        /// <summary>
        /// u32的第19位
        /// 名字和状态
        /// </summary> 
        private string bit19Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit19Name { get => bit19Name; set => bit19Name = value; }
        private bool bit19;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit19 { get => bit19; set => bit19 = value; }

        /// <summary>
        /// u32的第20位
        /// 名字和状态
        /// </summary> 
        private string bit20Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit20Name { get => bit20Name; set => bit20Name = value; }
        private bool bit20;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit20 { get => bit20; set => bit20 = value; }

        /// <summary>
        /// u32的第21位
        /// 名字和状态
        /// </summary> 
        private string bit21Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit21Name { get => bit21Name; set => bit21Name = value; }
        private bool bit21;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit21 { get => bit21; set => bit21 = value; }

        /// <summary>
        /// u32的第22位
        /// 名字和状态
        /// </summary> 
        private string bit22Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit22Name { get => bit22Name; set => bit22Name = value; }
        private bool bit22;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit22 { get => bit22; set => bit22 = value; }

        /// <summary>
        /// u32的第23位
        /// 名字和状态
        /// </summary> 
        private string bit23Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit23Name { get => bit23Name; set => bit23Name = value; }
        private bool bit23;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit23 { get => bit23; set => bit23 = value; }

        /// <summary>
        /// u32的第24位
        /// 名字和状态
        /// </summary> 
        private string bit24Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit24Name { get => bit24Name; set => bit24Name = value; }
        private bool bit24;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit24 { get => bit24; set => bit24 = value; }

        /// <summary>
        /// u32的第25位
        /// 名字和状态
        /// </summary> 
        private string bit25Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit25Name { get => bit25Name; set => bit25Name = value; }
        private bool bit25;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit25 { get => bit25; set => bit25 = value; }

        /// <summary>
        /// u32的第26位
        /// 名字和状态
        /// </summary> 
        private string bit26Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit26Name { get => bit26Name; set => bit26Name = value; }
        private bool bit26;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit26 { get => bit26; set => bit26 = value; }

        /// <summary>
        /// u32的第27位
        /// 名字和状态
        /// </summary> 
        private string bit27Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit27Name { get => bit27Name; set => bit27Name = value; }
        private bool bit27;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit27 { get => bit27; set => bit27 = value; }

        /// <summary>
        /// u32的第28位
        /// 名字和状态
        /// </summary> 
        private string bit28Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit28Name { get => bit28Name; set => bit28Name = value; }
        private bool bit28;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit28 { get => bit28; set => bit28 = value; }

        /// <summary>
        /// u32的第29位
        /// 名字和状态
        /// </summary> 
        private string bit29Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit29Name { get => bit29Name; set => bit29Name = value; }
        private bool bit29;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit29 { get => bit29; set => bit29 = value; }

        /// <summary>
        /// u32的第30位
        /// 名字和状态
        /// </summary> 
        private string bit30Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit30Name { get => bit30Name; set => bit30Name = value; }
        private bool bit30;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit30 { get => bit30; set => bit30 = value; }

        /// <summary>
        /// u32的第31位
        /// 名字和状态
        /// </summary> 
        private string bit31Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit31Name { get => bit31Name; set => bit31Name = value; }
        private bool bit31;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit31 { get => bit31; set => bit31 = value; }
        /// <summary>
        /// u32的值
        /// </summary> 
        private string u32Value;
        /// <summary>
        /// Hex text bound to the button content. GetU32Value writes it with a "0x" prefix and
        /// ParseU32Value reads it back.
        /// </summary>
        public string U32Value
        {
            get => u32Value;
            set
            {
                // Raising only on a real change means toggles that leave the total the same do not
                // notify the bound button again.
                if (u32Value != value)
                {
                    u32Value = value;
                    this.NotifyPropertyChanged("U32Value");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propName)
        {
            // No handler is attached until a binding subscribes, so this test keeps the raise from
            // throwing NullReferenceException.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        /// <summary>
        /// 由u32的每一位计算值
        /// </summary>
        public void GetU32Value()
        {
            // Convert.ToUInt32 of a bool gives 0 or 1. Every weight converts to uint (0x80000000
            // is already a uint literal), so the whole sum is done in uint arithmetic. Weights
            // from Bit16 upward are written in hex, and 0x10000 equals 65536, which continues the
            // doubling from 32768. The weights are distinct powers of two, so no terms overlap.
            // With all 32 set the total is exactly 0xFFFFFFFF (4294967295), which fits in uint
            // without wrapping. For example, Bit0, Bit16 and Bit31 set gives 1 + 0x10000 +
            // 0x80000000 = 0x80010001 (2147549185).
            uint result = (uint)(Convert.ToUInt32(Bit0) + Convert.ToUInt32(Bit1) * 2 + Convert.ToUInt32(Bit2) * 4 + Convert.ToUInt32(Bit3) * 8 + Convert.ToUInt32(Bit4) * 16 + Convert.ToUInt32(Bit5) * 32 + Convert.ToUInt32(Bit6) * 64 + Convert.ToUInt32(Bit7) * 128 + Convert.ToUInt32(Bit8) * 256 + Convert.ToUInt32(Bit9) * 512 + Convert.ToUInt32(Bit10) * 1024 + Convert.ToUInt32(Bit11) * 2048 + Convert.ToUInt32(Bit12) * 4096 + Convert.ToUInt32(Bit13) * 8192 + Convert.ToUInt32(Bit14) * 16384 + Convert.ToUInt32(Bit15) * 32768 + Convert.ToUInt32(Bit16) * 0x10000 + Convert.ToUInt32(Bit17) * 0x20000 + Convert.ToUInt32(Bit18) * 0x40000 + Convert.ToUInt32(Bit19) * 0x80000 + Convert.ToUInt32(Bit20) * 0x100000 + Convert.ToUInt32(Bit21) * 0x200000 + Convert.ToUInt32(Bit22) * 0x400000 + Convert.ToUInt32(Bit23) * 0x800000 + Convert.ToUInt32(Bit24) * 0x1000000 + Convert.ToUInt32(Bit25) * 0x2000000 + Convert.ToUInt32(Bit26) * 0x4000000 + Convert.ToUInt32(Bit27) * 0x8000000 + Convert.ToUInt32(Bit28) * 0x10000000 + Convert.ToUInt32(Bit29) * 0x20000000 + Convert.ToUInt32(Bit30) * 0x40000000 + Convert.ToUInt32(Bit31) * 0x80000000);
            // Uppercase hex with no zero padding: 2147549185 shows as "0x80010001", 16 as "0x10"
            // and all bits clear as "0x0". The text length therefore varies from 3 to 10
            // characters.
            this.U32Value = "0x" + result.ToString("X");
        }
        /// <summary>
        /// 由u32值计算每一位的状态
        /// </summary>
        public void ParseU32Value()
        {
            // A base-16 conversion accepts an optional "0x" or "0X" prefix, so text written by
            // GetU32Value parses back. The full range up to "0xFFFFFFFF" is accepted as unsigned.
            // Text with non-hex characters throws FormatException. A value wider than 32 bits,
            // such as "0x100000000", throws OverflowException.
            uint value = Convert.ToUInt32(this.U32Value, 16);
            // The shift binds tighter than &, so each line reads (value >> n) & 1 and isolates bit
            // n; a nonzero result becomes true. For example, 0x80010001 sets Bit0, Bit16 and Bit31
            // and clears the other 29.
            Bit0 = Convert.ToBoolean(value >> 0 & 1);
            Bit1 = Convert.ToBoolean(value >> 1 & 1);
            Bit2 = Convert.ToBoolean(value >> 2 & 1);
            Bit3 = Convert.ToBoolean(value >> 3 & 1);
            Bit4 = Convert.ToBoolean(value >> 4 & 1);
            Bit5 = Convert.ToBoolean(value >> 5 & 1);
            Bit6 = Convert.ToBoolean(value >> 6 & 1);
            Bit7 = Convert.ToBoolean(value >> 7 & 1);
            Bit8 = Convert.ToBoolean(value >> 8 & 1);
            Bit9 = Convert.ToBoolean(value >> 9 & 1);
            Bit10 = Convert.ToBoolean(value >> 10 & 1);
            Bit11 = Convert.ToBoolean(value >> 11 & 1);
            Bit12 = Convert.ToBoolean(value >> 12 & 1);
            Bit13 = Convert.ToBoolean(value >> 13 & 1);
            Bit14 = Convert.ToBoolean(value >> 14 & 1);
            Bit15 = Convert.ToBoolean(value >> 15 & 1);
            Bit16 = Convert.ToBoolean(value >> 16 & 1);
            Bit17 = Convert.ToBoolean(value >> 17 & 1);
            Bit18 = Convert.ToBoolean(value >> 18 & 1);
            Bit19 = Convert.ToBoolean(value >> 19 & 1);
            Bit20 = Convert.ToBoolean(value >> 20 & 1);
            Bit21 = Convert.ToBoolean(value >> 21 & 1);
            Bit22 = Convert.ToBoolean(value >> 22 & 1);
            Bit23 = Convert.ToBoolean(value >> 23 & 1);
            Bit24 = Convert.ToBoolean(value >> 24 & 1);
            Bit25 = Convert.ToBoolean(value >> 25 & 1);
            Bit26 = Convert.ToBoolean(value >> 26 & 1);
            Bit27 = Convert.ToBoolean(value >> 27 & 1);
            Bit28 = Convert.ToBoolean(value >> 28 & 1);
            Bit29 = Convert.ToBoolean(value >> 29 & 1);
            Bit30 = Convert.ToBoolean(value >> 30 & 1);
            // value is a uint, so the right shift fills with zeros. value >> 31 is therefore
            // exactly 0 or 1, and the top bit is read with no sign extension.
            Bit31 = Convert.ToBoolean(value >> 31 & 1);
            // An empty property name tells the bindings that every property may have changed.
            this.NotifyPropertyChanged(string.Empty);
        }
    }
}
