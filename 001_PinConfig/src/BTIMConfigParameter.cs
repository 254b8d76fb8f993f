namespace PinConfig
{
    /// <summary>
    /// Basic timer settings: OST, MD, PRS, TOGEN, TRS, ETP and IRQ, a subset of the general
    /// timer's, kept as text exactly as set.
    /// </summary>
    class BTIMConfigParameter : GTIMConfigParameter
    {
    }
}
