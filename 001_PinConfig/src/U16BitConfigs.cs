using System;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// U16BitConfig类
    /// 主要作为u16的每一位进行配置
    /// </summary>
    public class U16BitConfigs : INotifyPropertyChanged
    {
        /// <summary>
        /// 窗口标题
        /// </summary>
        private string title;
        /// <summary>
        /// Bound to the window caption; it is read when Window_Loaded sets the DataContext.
        /// </summary>
        public string Title { get => title; set => title = value; }
        /// <summary>
        /// u16的第0位
        /// 名字和状态
        /// </summary>
        private string bit0Name;
        /// <summary>
        /// 名字
        /// </summary>
        public string Bit0Name { get => bit0Name; set => bit0Name = value; }
        /// <summary>
        /// Bit0 is the least significant bit and BitN has weight 2^N, so Bit15 is the top bit with
        /// weight 32768. Each Bit property is bound two-way to its check box and each BitName to
        /// the label above it.
        /// </summary>
        private bool bit0;
        /// <summary>
        /// 状态
        /// </summary>
        public bool Bit0 { get => bit0; set => bit0 = value; }

        /// <summary>
        /// u16的第1位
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
        /// u16的第2位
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
        /// u16的第3位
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
        /// u16的第4位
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
        /// u16的第5位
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
        /// u16的第6位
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
        /// u16的第7位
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
        /// u16的第8位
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
        /// u16的第9位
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
        /// u16的第10位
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
        /// u16的第11位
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
        /// u16的第12位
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
        /// u16的第13位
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
        /// u16的第14位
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
        /// u16的第15位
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
        /// u16的值
        /// </summary> 
        private string u16Value;
        /// <summary>
        /// Hex text bound to the button content. GetU16Value writes it with a "0x" prefix and
        /// ParseU16Value reads it back.
        /// </summary>
        public string U16Value
        {
            get => u16Value;
            set
            {
                // Raising only on a real change means toggles that leave the total the same do not
                // notify the bound button again.
                if (u16Value != value)
                {
                    u16Value = value;
                    this.NotifyPropertyChanged("U16Value");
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
        /// 由u16的每一位计算值
        /// </summary>
        public void GetU16Value()
        {
            // Each bool becomes 0 or 1 and is scaled by its bit weight. The weights are distinct
            // powers of two, so no terms overlap. For example, Bit0, Bit2 and Bit15 set gives 1 +
            // 4 + 32768 = 32773. The sum is computed as int and is at most 65535 with all sixteen
            // set, so the ushort cast never truncates.
            ushort result = (ushort)(Convert.ToUInt16(Bit0) + Convert.ToUInt16(Bit1) * 2 + Convert.ToUInt16(Bit2) * 4 + Convert.ToUInt16(Bit3) * 8 + Convert.ToUInt16(Bit4) * 16 + Convert.ToUInt16(Bit5) * 32 + Convert.ToUInt16(Bit6) * 64 + Convert.ToUInt16(Bit7) * 128 + Convert.ToUInt16(Bit8) * 256 + Convert.ToUInt16(Bit9) * 512 + Convert.ToUInt16(Bit10) * 1024 + Convert.ToUInt16(Bit11) * 2048 + Convert.ToUInt16(Bit12) * 4096 + Convert.ToUInt16(Bit13) * 8192 + Convert.ToUInt16(Bit14) * 16384 + Convert.ToUInt16(Bit15) * 32768);
            // Uppercase hex with no zero padding: 32773 shows as "0x8005", 5 as "0x5" and all bits
            // clear as "0x0".
            this.U16Value = "0x" + result.ToString("X");
        }
        /// <summary>
        /// 由u16值计算每一位的状态
        /// </summary>
        public void ParseU16Value()
        {
            // A base-16 conversion accepts an optional "0x" or "0X" prefix, so text written by
            // GetU16Value parses back. Text with non-hex characters throws FormatException. A
            // value wider than 16 bits, such as "0x10000", throws OverflowException.
            ushort value = Convert.ToUInt16(this.U16Value, 16);
            // The shift binds tighter than &, so each line reads (value >> n) & 1 and isolates bit
            // n; a nonzero result becomes true. For example, 0x8005 sets Bit0, Bit2 and Bit15 and
            // clears the other thirteen.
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
        }
    }
}
