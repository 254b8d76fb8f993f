/*
 * Holds three strings that the constructor sets together; they stay freely settable afterwards,
 * and nothing checks them or reports changes.
 */
using System;

namespace PinConfig
{
    public class F448INTC
    {
        public F448INTC(String src,String irqn,String callback)
        {
            this.IntcSrc = src;
            this.IntcIRQn = irqn;
            this.IntcCallback = callback;
        }

        public String IntcSrc { get; set; }
        public String IntcIRQn { get; set; }
        public String IntcCallback { get; set; }
    }
}
