/*
 * Keeps the GPIO configuration collection in step with pin selection on the package view. A pin
 * counts as selected when its Background is the LightSeaGreen brush. In that case its GPIOConfig
 * entry is created or reused and filled with the chosen signal and the option lists the selected
 * part family allows. When the pin is not selected, an existing entry is removed and any EIRQ
 * interrupt registration is released. Each call then re-applies grouping by Signal and sorting by
 * Name on the list view, and forwards TCLK and ADC signals to their own update methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Windows.Controls.Primitives;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Windows.Documents;
using System.ComponentModel;
using System.Windows.Threading;
using System.Timers;
using ButtonBase = System.Windows.Controls.Primitives.ButtonBase;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Rebuilds one pin's row from the pin button's Tag, Content or linked label, and its
        /// Background. How the Tag is read depends on selectedFootPrint.Side: nonzero means the Tag
        /// is the bare pin name; zero means a "name;kind:..." string split on ';'. The same method
        /// handles both selecting and deselecting, so callers only need to call it after changing
        /// the pin's Background.
        /// </summary>
        private void UpdateGPIOConfigOB(Button pin)
        {
            // Either the existing entry with this pin's name or a new, not yet added GPIOConfig;
            // which one is recorded in exists, and that decides later whether to Add or Remove.
            GPIOConfig gpioConfig;
            // Given a value in both Side branches below, before the family-specific options read
            // it.
            bool isAnalog;
            bool exists = false;
            // With a nonzero Side the whole Tag is the pin name, so Tag "PA00" looks up an entry
            // named "PA00".
            if (selectedFootPrint.Side != 0)
            {
                // Compares against Name, not PinIndex, so rows are keyed by the port-pin name and
                // not by the button name; if several entries share a name, the first one found
                // below is used.
                exists = gpioCongfigOb.Where(gp => gp.Name == pin.Tag.ToString()).Count() > 0;
                if (exists)
                {
                    gpioConfig = gpioCongfigOb.Where(gp => gp.Name == pin.Tag.ToString()).First();
                }
                else
                {
                    gpioConfig = new GPIOConfig();
                }
            }
            else
            {
                // With Side zero the Tag packs more than the name, e.g. "PA00;Anal:..." gives the
                // name "PA00" from the part before the first ';'.
                exists = gpioCongfigOb.Where(gp => gp.Name == pin.Tag.ToString().Split(';')[0]).Count() > 0;
                if (exists)
                {
                    gpioConfig = gpioCongfigOb.Where(gp => gp.Name == pin.Tag.ToString().Split(';')[0]).First();
                }
                else
                {
                    gpioConfig = new GPIOConfig();
                }
            }
            // This is a reference comparison with the shared brush instance, so only a Background
            // set from Brushes.LightSeaGreen counts as selected; any other colour, even the same
            // colour from a new brush, goes to the removal path.
            if (pin.Background == Brushes.LightSeaGreen)
            {
                // Replaced by the pin's matching label in the Side-nonzero branch. The Side-zero
                // branch does not use it.
                TextBox labelBox = new TextBox();
                // PinIndex keeps the button's Name, while Name below keeps the port-pin name from
                // the Tag; both are set again on every selection, including on a reused entry.
                gpioConfig.PinIndex = pin.Name;
                if (selectedFootPrint.Side != 0)
                {
                    // Expects a TextBox named "Label" plus the button name, e.g. button "P12"
                    // needs "LabelP12"; First throws if none exists, so the label must be created
                    // before the pin is selected.
                    labelBox = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                    gpioConfig.Name = pin.Tag.ToString();
                    // Must follow the Name assignment because the port and pin number are derived
                    // from the Name just set.
                    gpioConfig.GetPortAndPinNum();
                    // For this layout the signal text comes from the label's Text, not from the
                    // button.
                    gpioConfig.Signal = labelBox.Text;
                    // The label's Tag starts with a kind before ':'; only the exact prefix "Anal"
                    // marks the pin analog, and anything else, including a Tag without ':', counts
                    // as digital.
                    if (labelBox.Tag.ToString().Split(':')[0] == "Anal")
                    {
                        isAnalog = true;
                    }
                    else
                    {
                        isAnalog = false;
                    }
                }
                else
                {
                    // Here the Tag's first ';' field is the name, as in the lookup above, so the
                    // lookup and the stored Name agree.
                    gpioConfig.Name = pin.Tag.ToString().Split(';')[0];
                    gpioConfig.GetPortAndPinNum();
                    // In this layout the button's own Content carries the signal text.
                    gpioConfig.Signal = pin.Content.ToString();
                    // Needs a second ';' field in the Tag; e.g. "PA01;Anal:ADC" gives "Anal" and
                    // marks the pin analog. A Tag with no ';' would throw here.
                    if (pin.Tag.ToString().Split(';')[1].Split(':')[0] == "Anal")
                    {
                        isAnalog = true;
                    }
                    else
                    {
                        isAnalog = false;
                    }
                }
                // Family match is by substring of the footprint name, so any footprint name
                // containing one of these part names takes this branch. Footprints matching
                // neither this list nor HC32F002 keep only PinIndex, Name and Signal set before
                // being added.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                    || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    // Clears any user label on every (re)selection, so reselecting an existing pin
                    // resets its label to empty.
                    gpioConfig.UserLabel = "";
                    // Analog pins get a single "n/a" choice for every digital option, so the
                    // matching drop-downs offer nothing else.
                    if (isAnalog)
                    {
                        gpioConfig.Dir = "n/a";
                        gpioConfig.DirItems = new List<string> { "n/a" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PD = "n/a";
                        gpioConfig.PDItems = new List<string> { "n/a" };
                        gpioConfig.PU = "n/a";
                        gpioConfig.PUItems = new List<string> { "n/a" };
                        gpioConfig.PinAe = "n/a";
                        gpioConfig.PinAeItems = new List<string> { "n/a" };
                        gpioConfig.Latch = "n/a";
                        gpioConfig.LatchItems = new List<string> { "n/a" };
                        gpioConfig.Drive = "n/a";
                        gpioConfig.DriveItems = new List<string> { "n/a" };
                        gpioConfig.Invt = "n/a";
                        gpioConfig.InvtItems = new List<string> { "n/a" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                        gpioConfig.InputMode = "n/a";
                        gpioConfig.InputModeItems = new List<string> { "n/a" };
                        // For analog pins in this branch the DDIS field carries the analog marker,
                        // while the digital branches below set "DIGITAL" under the same family
                        // list.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                            || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                            || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.DDIS = "ANALOG";
                            gpioConfig.DDISItems = new List<string> { "ANALOG" };
                        }
                        else
                        {
                            gpioConfig.DDIS = "n/a";
                            gpioConfig.DDISItems = new List<string> { "n/a" };
                        }
                    }
                    else if (gpioConfig.Signal == "GPIO-Input")
                    {
                        // Exact text match: only the plain "GPIO-Input" signal lands here, while
                        // EIRQ signals that are also inputs are handled in their own branch below.
                        gpioConfig.Dir = "IN";
                        gpioConfig.DirItems = new List<string> { "IN" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        // Pull-up is offered on every family in this branch; pull-down and PinAe
                        // are offered only on the four families listed next.
                        gpioConfig.PU = "OFF";
                        gpioConfig.PUItems = new List<string> { "OFF", "ON" };
                        // Only these four families get a selectable pull-down; every other family
                        // in the outer list shows "n/a".
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            gpioConfig.PD = "OFF";
                            gpioConfig.PDItems = new List<string> { "OFF", "ON" };
                        }
                        else
                        {
                            gpioConfig.PD = "n/a";
                            gpioConfig.PDItems = new List<string> { "n/a" };
                        }
                        // PinAe uses the same four-family rule as pull-down above.
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            gpioConfig.PinAe = "OFF";
                            gpioConfig.PinAeItems = new List<string> { "OFF", "ON" };
                        }
                        else
                        {
                            gpioConfig.PinAe = "n/a";
                            gpioConfig.PinAeItems = new List<string> { "n/a" };
                        }
                        gpioConfig.Latch = "n/a";
                        gpioConfig.LatchItems = new List<string> { "n/a" };
                        gpioConfig.Drive = "n/a";
                        gpioConfig.DriveItems = new List<string> { "n/a" };
                        gpioConfig.Invt = "OFF";
                        gpioConfig.InvtItems = new List<string> { "OFF", "ON" };
                        gpioConfig.ExtI = "OFF";
                        gpioConfig.ExtIItems = new List<string> { "OFF", "ON" };
                        // The input-mode choice (default "SMT") is offered for every outer-list
                        // family except HC32F460 and HC32A460, which get "n/a".
                        if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448")
                            || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2")
                            || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.InputMode = "SMT";
                            gpioConfig.InputModeItems = new List<string> { "SMT", "CMOS" };
                        }
                        else
                        {
                            gpioConfig.InputMode = "n/a";
                            gpioConfig.InputModeItems = new List<string> { "n/a" };
                        }
                        // For digital pins the DDIS field is fixed to "DIGITAL", mirroring the
                        // "ANALOG" value used for analog pins.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                            || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                            || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.DDIS = "DIGITAL";
                            gpioConfig.DDISItems = new List<string> { "DIGITAL" };
                        }
                        else
                        {
                            gpioConfig.DDIS = "n/a";
                            gpioConfig.DDISItems = new List<string> { "n/a" };
                        }
                    }
                    else if (gpioConfig.Signal == "GPIO-Output")
                    {
                        // Output pins get direction, mode and level choices, while pull-up,
                        // pull-down and PinAe are "n/a".
                        gpioConfig.Dir = "OUT";
                        gpioConfig.DirItems = new List<string> { "OUT" };
                        gpioConfig.OutputMode = "CMOS";
                        gpioConfig.OutputModeItems = new List<string> { "CMOS", "NMOS" };
                        // The output level starts at "RST", with "SET" as the only alternative.
                        gpioConfig.OutputLevel = "RST";
                        gpioConfig.OutputLevelItems = new List<string> { "RST", "SET" };
                        gpioConfig.PD = "n/a";
                        gpioConfig.PDItems = new List<string> { "n/a" };
                        gpioConfig.PU = "n/a";
                        gpioConfig.PUItems = new List<string> { "n/a" };
                        gpioConfig.PinAe = "n/a";
                        gpioConfig.PinAeItems = new List<string> { "n/a" };
                        gpioConfig.Latch = "OFF";
                        gpioConfig.LatchItems = new List<string> { "OFF", "ON" };
                        // Drive strength offers three levels for these families; the else branch
                        // with "NOR"/"HIGH" applies only if a footprint reaches here without
                        // matching this list.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                            || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                            || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.Drive = "LOW";
                            gpioConfig.DriveItems = new List<string> { "LOW", "MID", "HIGH" };
                        }
                        else
                        {
                            gpioConfig.Drive = "NOR";
                            gpioConfig.DriveItems = new List<string> { "NOR", "HIGH" };
                        }
                        gpioConfig.Invt = "OFF";
                        gpioConfig.InvtItems = new List<string> { "OFF", "ON" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                        gpioConfig.InputMode = "n/a";
                        gpioConfig.InputModeItems = new List<string> { "n/a" };
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                            || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                            || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.DDIS = "DIGITAL";
                            gpioConfig.DDISItems = new List<string> { "DIGITAL" };
                        }
                        else
                        {
                            gpioConfig.DDIS = "n/a";
                            gpioConfig.DDISItems = new List<string> { "n/a" };
                        }
                    }
                    else if (gpioConfig.Signal.Contains("EIRQ"))
                    {
                        // A signal containing "EIRQ" anywhere is treated as an input with external
                        // interrupt forced on; the input options match the GPIO-Input branch
                        // except Invt, which is fixed at "n/a".
                        gpioConfig.Dir = "IN";
                        gpioConfig.DirItems = new List<string> { "IN" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "OFF";
                        gpioConfig.PUItems = new List<string> { "OFF", "ON" };
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            gpioConfig.PD = "OFF";
                            gpioConfig.PDItems = new List<string> { "OFF", "ON" };
                        }
                        else
                        {
                            gpioConfig.PD = "n/a";
                            gpioConfig.PDItems = new List<string> { "n/a" };
                        }
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            gpioConfig.PinAe = "OFF";
                            gpioConfig.PinAeItems = new List<string> { "OFF", "ON" };
                        }
                        else
                        {
                            gpioConfig.PinAe = "n/a";
                            gpioConfig.PinAeItems = new List<string> { "n/a" };
                        }
                        gpioConfig.Latch = "n/a";
                        gpioConfig.LatchItems = new List<string> { "n/a" };
                        gpioConfig.Drive = "n/a";
                        gpioConfig.DriveItems = new List<string> { "n/a" };
                        gpioConfig.Invt = "n/a";
                        gpioConfig.InvtItems = new List<string> { "n/a" };
                        // ExtI is fixed to "ON" with no alternative, because the pin exists here
                        // only to feed the external interrupt.
                        gpioConfig.ExtI = "ON";
                        gpioConfig.ExtIItems = new List<string> { "ON" };
                        if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448")
                            || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2")
                            || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.InputMode = "SMT";
                            gpioConfig.InputModeItems = new List<string> { "SMT", "CMOS" };
                        }
                        else
                        {
                            gpioConfig.InputMode = "n/a";
                            gpioConfig.InputModeItems = new List<string> { "n/a" };
                        }
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                            || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                            || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                            || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")
                            || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            gpioConfig.DDIS = "DIGITAL";
                            gpioConfig.DDISItems = new List<string> { "DIGITAL" };
                        }
                        else
                        {
                            gpioConfig.DDIS = "n/a";
                            gpioConfig.DDISItems = new List<string> { "n/a" };
                        }
                        // Registers the interrupt source by prefixing the signal, e.g. signal
                        // "EIRQ3" becomes "INT_SRC_PORT_EIRQ3"; the removal path later passes the
                        // same string with false, so the naming must stay identical in both
                        // places.
                        UpdateINTCConfigOB("INT_SRC_PORT_" + gpioConfig.Signal, true);
                        UpdateEIRQConfigOB(gpioConfig.Signal, true);
                    }
                    else
                    {
                        // Any other signal (a peripheral function) is marked so no GPIO init code
                        // is generated, and most options collapse to "n/a".
                        gpioConfig.GenCode = "NO";
                        gpioConfig.Dir = "n/a";
                        gpioConfig.DirItems = new List<string> { "n/a" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PD = "n/a";
                        gpioConfig.PDItems = new List<string> { "n/a" };
                        gpioConfig.PU = "n/a";
                        gpioConfig.PUItems = new List<string> { "n/a" };
                        gpioConfig.PinAe = "n/a";
                        gpioConfig.PinAeItems = new List<string> { "n/a" };
                        gpioConfig.Latch = "n/a";
                        gpioConfig.LatchItems = new List<string> { "n/a" };
                        gpioConfig.Drive = "n/a";
                        gpioConfig.DriveItems = new List<string> { "n/a" };
                        // On HC32F334 only, a signal containing both "HRPWM-" and "-PWM" keeps a
                        // selectable inversion; every other peripheral signal gets "n/a".
                        if (selectedFootPrint.Name.Contains("HC32F334") && gpioConfig.Signal.Contains("HRPWM-")
                            && gpioConfig.Signal.Contains("-PWM"))
                        {
                            gpioConfig.Invt = "OFF";
                            gpioConfig.InvtItems = new List<string> { "OFF", "ON" };
                        }
                        else
                        {
                            gpioConfig.Invt = "n/a";
                            gpioConfig.InvtItems = new List<string> { "n/a" };
                        }
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                        gpioConfig.InputMode = "n/a";
                        gpioConfig.InputModeItems = new List<string> { "n/a" };
                        gpioConfig.DDIS = "n/a";
                        gpioConfig.DDISItems = new List<string> { "n/a" };
                    }
                }
                else if (selectedFootPrint.Name.Contains("HC32F002"))
                {
                    // The HC32F002 family uses its own option vocabulary ("INPUT"/"OUTPUT",
                    // "PP"/"OD", "NONE"/"UP") and its own set of signal branches.
                    gpioConfig.UserLabel = "";
                    // Analog pins here set only the options this family uses; Latch, Drive, Invt,
                    // InputMode and DDIS are set to "n/a" after the branch for every signal.
                    if (isAnalog)
                    {
                        gpioConfig.Dir = "n/a";
                        gpioConfig.DirItems = new List<string> { "n/a" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "n/a";
                        gpioConfig.PUItems = new List<string> { "n/a" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal == "GPIO-Input")
                    {
                        gpioConfig.Dir = "INPUT";
                        gpioConfig.DirItems = new List<string> { "INPUT" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "NONE";
                        // Only the pin named "PA00" starts with pull-up "UP" instead of "NONE";
                        // the choice list is the same for all pins.
                        if (selectedFootPrint.Name.Contains("HC32F002") && gpioConfig.Name == "PA00")
                            gpioConfig.PU = "UP";
                        gpioConfig.PUItems = new List<string> { "NONE", "UP" };
                        gpioConfig.ExtI = "NONE";
                        // A plain input may also be used as an interrupt, so all trigger kinds are
                        // offered, defaulting to "NONE".
                        gpioConfig.ExtIItems = new List<string> { "NONE", "RISING", "FALLING", "RISING_FALLING", "HIGH", "LOW" };
                    }
                    else if (gpioConfig.Signal == "GPIO-Output")
                    {
                        gpioConfig.Dir = "OUTPUT";
                        gpioConfig.DirItems = new List<string> { "OUTPUT" };
                        gpioConfig.OutputMode = "PP";
                        gpioConfig.OutputModeItems = new List<string> { "PP", "OD" };
                        gpioConfig.OutputLevel = "n/a";
                        // The level list starts with "n/a" and the level defaults to it.
                        gpioConfig.OutputLevelItems = new List<string> { "n/a", "Low", "High" };
                        gpioConfig.PU = "NONE";
                        gpioConfig.PUItems = new List<string> { "NONE", "UP" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("-TOG") || gpioConfig.Signal.Contains("-OUT")
                        || gpioConfig.Signal.Contains("-RTS"))
                    {
                        // Branches are tested in order with substring matches, so a signal
                        // containing several keywords takes the first matching branch. For
                        // example, a signal with both "-OUT" and "SPI-" is handled here, not in
                        // the SPI branch.
                        gpioConfig.Dir = "OUTPUT";
                        gpioConfig.DirItems = new List<string> { "OUTPUT" };
                        gpioConfig.OutputMode = "PP";
                        gpioConfig.OutputModeItems = new List<string> { "PP" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "NONE";
                        gpioConfig.PUItems = new List<string> { "NONE" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("-TXD"))
                    {
                        // Transmit lines are fixed to push-pull output with pull-up "UP" and no
                        // alternatives.
                        gpioConfig.Dir = "OUTPUT";
                        gpioConfig.DirItems = new List<string> { "OUTPUT" };
                        gpioConfig.OutputMode = "PP";
                        gpioConfig.OutputModeItems = new List<string> { "PP" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "UP";
                        gpioConfig.PUItems = new List<string> { "UP" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("-ETR") || gpioConfig.Signal.Contains("-BK")
                        || gpioConfig.Signal.Contains("-CTS"))
                    {
                        // Timer external trigger, break and CTS-style inputs are fixed to input
                        // without pull-up.
                        gpioConfig.Dir = "INPUT";
                        gpioConfig.DirItems = new List<string> { "INPUT" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "NONE";
                        gpioConfig.PUItems = new List<string> { "NONE" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("-RXD"))
                    {
                        // Receive lines are fixed to input with pull-up "UP", mirroring the
                        // transmit branch.
                        gpioConfig.Dir = "INPUT";
                        gpioConfig.DirItems = new List<string> { "INPUT" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "UP";
                        gpioConfig.PUItems = new List<string> { "UP" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("I2C-"))
                    {
                        // I2C signals are fixed to open-drain output with pull-up, with no other
                        // choice offered.
                        gpioConfig.Dir = "OUTPUT";
                        gpioConfig.DirItems = new List<string> { "OUTPUT" };
                        gpioConfig.OutputMode = "OD";
                        gpioConfig.OutputModeItems = new List<string> { "OD" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "UP";
                        gpioConfig.PUItems = new List<string> { "UP" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("SPI-"))
                    {
                        // SPI pins default to input but may be switched to output, with push-pull
                        // as the only output mode.
                        gpioConfig.Dir = "INPUT";
                        gpioConfig.DirItems = new List<string> { "INPUT", "OUTPUT" };
                        gpioConfig.OutputMode = "PP";
                        gpioConfig.OutputModeItems = new List<string> { "PP" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "NONE";
                        gpioConfig.PUItems = new List<string> { "NONE", "UP" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else if (gpioConfig.Signal.Contains("-CH"))
                    {
                        // Channel signals may be input or output; the output mode starts at "n/a"
                        // and "PP" is the only other choice.
                        gpioConfig.Dir = "INPUT";
                        gpioConfig.DirItems = new List<string> { "INPUT", "OUTPUT" };
                        gpioConfig.OutputMode = "n/a";
                        gpioConfig.OutputModeItems = new List<string> { "n/a", "PP" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a" };
                        gpioConfig.PU = "NONE";
                        gpioConfig.PUItems = new List<string> { "NONE" };
                        gpioConfig.ExtI = "n/a";
                        gpioConfig.ExtIItems = new List<string> { "n/a" };
                    }
                    else
                    {
                        // Any remaining signal gets the full option set: direction, both output
                        // modes, all levels and every interrupt trigger.
                        gpioConfig.Dir = "INPUT";
                        gpioConfig.DirItems = new List<string> { "INPUT", "OUTPUT" };
                        gpioConfig.OutputMode = "PP";
                        gpioConfig.OutputModeItems = new List<string> { "PP", "OD" };
                        gpioConfig.OutputLevel = "n/a";
                        gpioConfig.OutputLevelItems = new List<string> { "n/a", "Low", "High" };
                        gpioConfig.PU = "NONE";
                        // The choice list here puts "UP" before "NONE", unlike the other branches,
                        // while the default is still "NONE".
                        gpioConfig.PUItems = new List<string> { "UP", "NONE" };
                        gpioConfig.ExtI = "NONE";
                        gpioConfig.ExtIItems = new List<string> { "NONE", "RISING", "FALLING", "RISING_FALLING", "HIGH", "LOW" };
                    }
                    // These options are not used on HC32F002, so they are set to "n/a" after
                    // whichever signal branch ran.
                    gpioConfig.Latch = "n/a";
                    gpioConfig.LatchItems = new List<string> { "n/a" };
                    gpioConfig.Drive = "n/a";
                    gpioConfig.DriveItems = new List<string> { "n/a" };
                    gpioConfig.Invt = "n/a";
                    gpioConfig.InvtItems = new List<string> { "n/a" };
                    gpioConfig.InputMode = "n/a";
                    gpioConfig.InputModeItems = new List<string> { "n/a" };
                    gpioConfig.DDIS = "n/a";
                    gpioConfig.DDISItems = new List<string> { "n/a" };
                }
                // Only a newly created entry is added; a reused entry was changed in place and is
                // already in the collection.
                if (!exists)
                    gpioCongfigOb.Add(gpioConfig);
            }
            else
            {
                // Deselecting a pin that has no entry does nothing to the collection; the grouping
                // and the TCLK/ADC calls below still run.
                if (exists)
                {
                    // Removed before releasing the interrupt registration; the signal is read
                    // afterwards from the same object, which still holds it.
                    gpioCongfigOb.Remove(gpioConfig);
                    // Releases the INTC source and the EIRQ entry with the same strings the
                    // selection path used, e.g. "INT_SRC_PORT_EIRQ3" and "EIRQ3".
                    if (gpioConfig.Signal.Contains("EIRQ"))
                    {
                        UpdateINTCConfigOB("INT_SRC_PORT_" + gpioConfig.Signal, false);
                        UpdateEIRQConfigOB(gpioConfig.Signal, false);
                    }
                }
            }
            // Gets the default view over the list's ItemsSource; it is null when no ItemsSource is
            // set, which the check below skips.
            var view = (CollectionView)CollectionViewSource.GetDefaultView(gpioConfigListView.ItemsSource);
            // Groups rows by their Signal value via the converter, so each signal's pins are
            // listed together.
            var groupDescription = new PropertyGroupDescription("Signal", new ListViewGroupConverter());
            if (view != null)
            {
                // Clearing first keeps repeated calls from stacking duplicate group and sort
                // descriptions on the shared view.
                view.GroupDescriptions.Clear();
                view.GroupDescriptions.Add(groupDescription);
                view.SortDescriptions.Clear();
                // Ordinal-style name order within groups, e.g. "PA00" before "PA01" before "PB00".
                view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            }
            // Runs on both the add and the remove path, so the callee gets the pin and can read
            // its selection state itself.
            if (gpioConfig.Signal == "TCLK-OUT") UpdateTCLKConfigOB(pin);
            // Guards the Contains calls below against a Signal that was never set, as can happen
            // on a fresh entry created for a deselected pin.
            if (gpioConfig.Signal != null)
            {
                // These are substring tests and are not exclusive: "ADC12..." also contains
                // "ADC1", and "ADC123..." contains all three. So "ADC123-IN0" is passed to the
                // ADC1, ADC2 and ADC3 channel collections, and "ADC12-IN4" to ADC1 and ADC2.
                if (gpioConfig.Signal.Contains("ADC1")) UpdateADCChOB(pin, gpioConfig, adc1ChCongfigOb);
                // A signal shared by ADC1 and ADC2 reaches the ADC2 channel collection through
                // this check, in addition to the ADC1 call above.
                if (gpioConfig.Signal.Contains("ADC12")) UpdateADCChOB(pin, gpioConfig, adc2ChCongfigOb);
                // ADC3 takes both signals shared by all three ADCs and signals for ADC3 alone.
                if (gpioConfig.Signal.Contains("ADC123") || gpioConfig.Signal.Contains("ADC3"))
                    UpdateADCChOB(pin, gpioConfig, adc3ChCongfigOb);
            }
        }
    }
}
