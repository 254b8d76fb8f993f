/*
 * Checkbox handlers that keep Timer6 interrupt sources in step with the enable boxes of four
 * Timer6 panels: count, general compare, dead-time and special compare. Each handler reads its
 * panel's DataContext, takes the unit digit from the end of its Name, and builds source names of
 * the form INT_SRC_TMR6_{digit}_{suffix}. Unchecking calls UpdateINTCConfigOB with false for every
 * source the panel owns. Checking calls it with true only for sources whose parameter Value is
 * "ENABLE" and, where tested, whose block flag (En or En1) is set. Sources that fail those tests
 * get no call, so they keep whatever state earlier calls left.
 */
namespace PinConfig 
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Linq;
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Count panel handler. Its sources cover the whole unit, so checking it also consults the
        /// compare A and B objects in ipConfigObList, not only the panel's own DataContext.
        /// </summary>
        private void Timer6CntEnCheckChanged(object sender, RoutedEventArgs e) 
        {
            CheckBox chk = sender as CheckBox;

            // A change on a disabled checkbox makes no calls and leaves every source untouched.
            if (!chk.IsEnabled)
                return;
            var obj = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
            // Precondition: the panel named above must exist and carry a GARLATIXOb<IPParameter>
            // DataContext, otherwise this line throws.
            var dc = (GARLATIXOb<IPParameter>)obj.DataContext;
            // Only the last character is kept, so the unit number must be a single digit; a Name
            // ending in 1 gives "1" and sources such as INT_SRC_TMR6_1_OVF.
            string timer6Num = dc.Name.Substring(dc.Name.Length - 1);
            // IsChecked is a nullable bool, and an indeterminate box would make this cast throw.
            // Unchecking clears all eleven sources without looking at the compare objects' En and
            // En1 flags.
            if (!(bool)chk.IsChecked)
            {
                //更新多MCU调度模块
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_UDF", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_OVF", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_A", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_C", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_E", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_B", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_D", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_F", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_DTE", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_SCMP_A", false);
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_SCMP_B", false);
            }
            else
            {
                // First throws if no parameter has this Name, so every looked-up parameter must
                // exist in the object; the match against "ENABLE" is exact and case-sensitive.
                if (dc.Where(ip => ip.Name == "下溢中断使能").First().Value == "ENABLE")
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_UDF", true);
                }
                if (dc.Where(ip => ip.Name == "上溢中断使能").First().Value == "ENABLE")
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_OVF", true);
                }
                // The compare A object is found by building its Name from the same digit, for
                // example Timer6CmpA1 for unit 1; it must exist or First throws.
                GARLATIXOb<IPParameter> cmpACX = ipConfigObList.Where(ip => ip.Name == $"Timer6CmpA{timer6Num}").First();
                // En gates the three general compare sources A, C and E, while En1 below gates the
                // special compare source, so one object feeds two independent groups.
                if (cmpACX.En)
                {
                    if (cmpACX.Where(ip => ip.Name == "计数匹配中断使能A").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_A", true);
                    }
                    if (cmpACX.Where(ip => ip.Name == "计数匹配中断使能C").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_C", true);
                    }
                    if (cmpACX.Where(ip => ip.Name == "计数匹配中断使能E").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_E", true);
                    }
                }
                if (cmpACX.En1)
                {
                    // SCMP_A needs only one of the two count-direction parameters set to ENABLE.
                    if (cmpACX.Where(ip => ip.Name == "向下计数中断使能").First().Value == "ENABLE" || cmpACX.Where(ip => ip.Name == "向上计数中断使能").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_SCMP_A", true);
                    }
                }
                // Mirrors the A block: compare B supplies GCMP B, D, F and SCMP_B under the same
                // En and En1 rules.
                GARLATIXOb<IPParameter> cmpBCX = ipConfigObList.Where(ip => ip.Name == $"Timer6CmpB{timer6Num}").First();
                if (cmpBCX.En)
                {

                    if (cmpBCX.Where(ip => ip.Name == "计数匹配中断使能B").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_B", true);
                    }
                    if (cmpBCX.Where(ip => ip.Name == "计数匹配中断使能D").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_D", true);
                    }
                    if (cmpBCX.Where(ip => ip.Name == "计数匹配中断使能F").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_F", true);
                    }
                }
                if (cmpBCX.En1)
                {
                    if (cmpBCX.Where(ip => ip.Name == "向下计数中断使能").First().Value == "ENABLE" || cmpBCX.Where(ip => ip.Name == "向上计数中断使能").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_SCMP_B", true);
                    }
                }

                // Dead-time here is gated by the count panel's own En1 flag, whereas the dead-time
                // panel handler below tests En on its own DataContext.
                if (dc.Where(ip => ip.Name == "死区时间错误中断使能").First().Value == "ENABLE" && dc.En1)
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_DTE", true);
                }
            }
        }
        /// <summary>
        /// General compare panel handler; one panel serves either compare A or compare B depending
        /// on which object is bound to it.
        /// </summary>
        private void Timer6GCMEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (!chk.IsEnabled)
                return;
            var obj = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
            var dc = (GARLATIXOb<IPParameter>)obj.DataContext;
            string timer6Num = dc.Name.Substring(dc.Name.Length-1);
            if (!(bool)chk.IsChecked)
            {
                // Any Name that does not contain Timer6CmpA falls into the B, D, F group, so the
                // else branch covers compare B by elimination.
                if (dc.Name.Contains("Timer6CmpA"))
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_A", false);
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_C", false);
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_E", false);
                }
                else
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_B", false);
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_D", false);
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_F", false);
                }
            }
            // 计数匹配与中断
            else
            {
                // Unlike the count handler, no En flag is tested here; only the three parameter
                // Values decide which sources of the group are set.
                if (dc.Name.Contains("Timer6CmpA"))
                {
                    if (dc.Where(ip => ip.Name == "计数匹配中断使能A").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_A", true);
                    }
                    if (dc.Where(ip => ip.Name == "计数匹配中断使能C").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_C", true);
                    }
                    if (dc.Where(ip => ip.Name == "计数匹配中断使能E").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_E", true);
                    }
                }
                else
                {
                    if (dc.Where(ip => ip.Name == "计数匹配中断使能B").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_B", true);
                    }
                    if (dc.Where(ip => ip.Name == "计数匹配中断使能D").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_D", true);
                    }
                    if (dc.Where(ip => ip.Name == "计数匹配中断使能F").First().Value == "ENABLE")
                    {
                        //更新多MCU调度模块
                        UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_GCMP_F", true);
                    }
                }
            }
        }
        /// <summary>
        /// Dead-time panel handler, owning only the DTE source.
        /// </summary>
        private void Timer6DCONREnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (!chk.IsEnabled)
                return;
            var obj = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
            var dc = (GARLATIXOb<IPParameter>)obj.DataContext;
            string timer6Num = dc.Name.Substring(dc.Name.Length - 1);
            if (!(bool)chk.IsChecked)
            {
                //更新多MCU调度模块
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_DTE", false);
            }
            else
            {
                // Both the dead-time parameter and this object's En flag must hold for DTE to be
                // set.
                if (dc.Where(ip => ip.Name == "死区时间错误中断使能").First().Value == "ENABLE" && dc.En)
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_DTE", true);
                }
            }
        }
        /// <summary>
        /// Special compare panel handler; the source letter is taken from the Name instead of a
        /// fixed branch.
        /// </summary>
        private void Timer6SCMEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (!chk.IsEnabled)
                return;
            var obj = (DockPanel)this.FindName("dockPanel_Timer6Scm");
            var dc = (GARLATIXOb<IPParameter>)obj.DataContext;
            // The second-to-last character selects the compare letter: for a Name such as
            // Timer6CmpB2, timer6Num is "2" and that character is "B", giving
            // INT_SRC_TMR6_2_SCMP_B.
            string timer6Num = dc.Name.Substring(dc.Name.Length - 1);
            if (!(bool)chk.IsChecked)
            {

                //更新多MCU调度模块
                UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_SCMP_{dc.Name.Substring(dc.Name.Length - 2, 1)}", false);
            }
            else
            {
                // Either count direction set to ENABLE is enough, the same rule the count handler
                // applies to SCMP_A and SCMP_B.
                if (dc.Where(ip => ip.Name == "向下计数中断使能").First().Value == "ENABLE" || dc.Where(ip => ip.Name == "向上计数中断使能").First().Value == "ENABLE")
                {
                    //更新多MCU调度模块
                    UpdateINTCConfigOB($"INT_SRC_TMR6_{timer6Num}_SCMP_{dc.Name.Substring(dc.Name.Length - 2, 1)}", true);
                }
            }
        }
    }
}
