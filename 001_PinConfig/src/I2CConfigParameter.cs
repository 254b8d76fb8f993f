/*
 * Stores eight settings, from Mode and BRR through the three ADDR strings, FLT, GC and IRQ, as
 * plain strings. Nothing is checked or converted and no change is announced, so a new instance
 * starts with every property null, and any range rule for the addresses is left to the code that
 * reads them.
 */
using System;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PinConfig
{
    class I2CConfigParameter
    {
        private string mode;
        private string brr;
        private string addr0;
        private string addr1;
        private string addr2;
        private string flt;
        private string gc;
        private string irq;

        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public string BRR
        {
            get { return brr; }
            set { brr = value; }
        }


        public string ADDR0
        {
            get { return addr0; }
            set { addr0 = value; }
        }

        public string ADDR1
        {
            get { return addr1; }
            set { addr1 = value; }
        }

        public string ADDR2
        {
            get { return addr2; }
            set { addr2 = value; }
        }

        public string FLT
        {
            get { return flt; }
            set { flt = value; }
        }


        public string GC
        {
            get { return gc; }
            set { gc = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }
    }
}
