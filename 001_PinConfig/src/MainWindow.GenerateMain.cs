/*
 * Fills one Velocity template context from the window's configuration state and renders the
 * template files of the selected chip into a target folder, returning the HRC and XTAL clock
 * strings to the caller. GenerateMain first picks a template source folder from the footprint
 * name, with scheme mode overriding that choice. It then runs one footprint-specific branch, which
 * calls the Get helpers, reduces their lists to boolean feature flags and puts the flags and lists
 * into the shared context. Finally every file in the source folder is rendered, copied or skipped
 * according to its name and the scheme mode.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NVelocity;
using NVelocity.App;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Xml.XPath;

namespace PinConfig
{
	public partial class MainWindow : Window, IComponentConnector
	{
		/// <summary>
		/// targetPath must be an existing folder, since each output is opened directly under it.
		/// hrc and xtal are set only in the five branches that call GetL010ClockConfigure.
		/// Footprint names are tested with case-sensitive Contains, and the first match in each
		/// chain wins. Each name is classified twice, once to pick the template folder and once to
		/// pick the context branch, so a new part has to be added to both chains.
		/// </summary>
		public void GenerateMain(string targetPath, out string hrc, out string xtal)
		{
			// Out parameters must be assigned on every path. The HC32F002, HC32F052 and unmatched
			// cases return these empty strings.
			hrc = string.Empty;
			xtal = string.Empty;
			// This default stays in effect when no name below matches. In that case no context
			// branch matches either, so the templates in this folder are merged against an empty
			// context. BaseDirectory is joined without adding a separator, so the path relies on
			// that value already ending in one.
			string sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m0p\\Source\\HC32F002";
			if (this.selectedFootPrint.Name.Contains("HC32F460"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F460";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32A460"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32A460";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F4A0"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F4A0";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F4A2"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F4A2";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F467"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F467";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32A4A0"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32A4A0";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F448"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F448";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32A448"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32A448";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32M441"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32M441";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F334")) //F334
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F334";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F002"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m0p\\Source\\HC32F002";
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F052"))
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m0p\\Source\\HC32F052";
			}
            else if (this.selectedFootPrint.Name.Contains("HC32F4A8"))
            {
                sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32F4A8";
            }
            else if (this.selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\HC32A4A8";
            }
            // Scheme mode replaces whatever folder was chosen above with a folder under the scheme
            // subtree named by selectedScheme, always ending in HC32F334. The scheme-only context
            // keys are added only in the HC32F334 branch. The output loop, however, switches to
            // its scheme rules for any footprint.
            if (this.isScheme)
			{
				sourcePath = AppDomain.CurrentDomain.BaseDirectory + "scheme\\Template\\" + this.selectedScheme + "\\Source\\HC32F334";
			}

			// The folder is only enumerated in the final loop. If sourcePath does not exist,
			// GetFiles throws there, after all the context work has been done.
			DirectoryInfo srcDir = new DirectoryInfo(sourcePath);
			// A fresh engine is created for each call and configured to load templates from the
			// file system under sourcePath. That is why GetTemplate later needs only the bare file
			// name. The properties are set before Init so the engine starts with them.
			VelocityEngine velocity = new VelocityEngine();
			velocity.SetProperty("resource.loader", "file");
			velocity.SetProperty("file.resource.loader.path", sourcePath);
			velocity.Init();
			// One context is filled by whichever branch runs and is then used by every template
			// merged in the final loop. Keys a branch does not put are simply absent. In Velocity,
			// a reference to an absent key is written out literally unless the template uses the
			// quiet form.
			VelocityContext context = new VelocityContext();
			// This is a deferred LINQ query that drops entries whose GenCode is exactly "NO"; a
			// null GenCode is kept. It is never materialised, so Count and every template
			// enumeration re-run the filter over the live collection.
			IEnumerable<GPIOConfig> gpioConfigOb = from n in this.gpioCongfigOb
												   where n.GenCode != "NO"
												   select n;
			// HC32F460 and HC32A460 share this branch. It first gathers every object and flag and
			// then puts them all in one run of Put calls. Compared with the HC32F4A0 branch it
			// adds no usartLin, canXtalEn, comparator mode flags, DAC, DVP, SWDT or Timer2 keys.
			if (this.selectedFootPrint.Name.Contains("HC32F460") || this.selectedFootPrint.Name.Contains("HC32A460"))
			{
				List<string> pinFuncList = this.GetPinFuncList();
				L010ClockConfigure clockConfigure = this.GetL010ClockConfigure();
				// hrc and xtal are copied from the same clock object that is later put under
				// ClockConfigure.
				hrc = clockConfigure.HRC;
				xtal = clockConfigure.XTAL;
				DMAEn dmaEn = this.GetDmaEn();
				// Six ADC objects are built. Each unit's own config is paired with its channel
				// collection. Each sync variant pairs adc1SyncConfigOb with one unit's channel
				// collection. The HC32F4A0, HC32F448 and HC32F334 branches repeat the same six
				// calls and keys.
				M010ADCConfigParameter m010Adc1ConfigParameter = this.GetM010ADCConfigParameter(this.adc1ConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc1SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc2ConfigParameter = this.GetM010ADCConfigParameter(this.adc2ConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc2SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc3ConfigParameter = this.GetM010ADCConfigParameter(this.adc3ConfigOb, this.adc3ChCongfigOb);
				M010ADCConfigParameter m010Adc3SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc3ChCongfigOb);
				// The return value is discarded, and the loop then reads
				// this.m010TIMER4ConfigParametersList. Each Get...List call in this method that
				// discards its result is followed by a read of the same-named field. Moving a read
				// above its call would use whatever the field held before.
				this.GetM010Timer4ConfigParametersList();
				bool timer4OCEn = false;
				bool timer4OCLEn = false;
				bool timer4OCHEn = false;
				bool timer4PWMEn = false;
				bool timer4SCEn = false;
				// All Timer4 units are folded into five flags that only ever go from false to
				// true, so each flag is an OR across units. timer4OCEn is set by any enabled
				// output-compare entry. The L and H flags use case-sensitive substring tests on
				// OCName, so a name containing both letters sets both. For example, one enabled
				// entry whose OCName contains "H" but not "L" gives OCEn and OCHEn true and OCLEn
				// false.
				foreach (M010TIMER4ConfigParameter m010TimerConfigParameter4 in this.m010TIMER4ConfigParametersList)
				{
					foreach (M010TIMER4OCParaMeter m010OCPara4 in m010TimerConfigParameter4.OCConfigList)
					{
						if (m010OCPara4.OCEn)
						{
							timer4OCEn = true;
							if (m010OCPara4.OCName.Contains("L"))
							{
								timer4OCLEn = true;
							}
							if (m010OCPara4.OCName.Contains("H"))
							{
								timer4OCHEn = true;
							}
						}
					}
					// This break leaves only the PWM while loop, at the first enabled PWM entry of
					// the unit. The SC scan sits inside the same using block, so it still runs for
					// every unit whatever the PWM result.
					using (List<M010TIMER4PWMParameter>.Enumerator enumerator4 = m010TimerConfigParameter4.PWMConfigList.GetEnumerator())
					{
						while (enumerator4.MoveNext())
						{
							if (enumerator4.Current.PWMEn)
							{
								timer4PWMEn = true;
								break;
							}
						}
						// timer4SCEn turns on at the first entry with SCEn set in any unit. The
						// break only ends the current unit's scan.
						using (List<M010TIMER4SCParameter>.Enumerator enumerator5 = m010TimerConfigParameter4.SCConfigList.GetEnumerator())
						{
							while (enumerator5.MoveNext())
							{
								if (enumerator5.Current.SCEn)
								{
									timer4SCEn = true;
									break;
								}
							}
						}
					}
				}
				this.GetM010Timer6ConfigParametersList();
				Timer6HwTrigEvtParameter timer6HwTrigEvtParameter = this.GetTimer6HwTrigEvtParameter();
				bool timer6PWMEn = false;
				bool timer6DTEn = false;
				bool timer6VPEn = false;
				bool timer6ScmBufEn = false;
				bool timer6EMBEn = false;
				bool timer6ZMaskEn = false;
				// In this branch timer6ScmBufEn depends only on SCMBuf of entries with SCMEn set.
				// The HC32F4A0, HC32F448 and HC32F334 branches also set it from GCMBuf and PerBuf.
				// So a Timer6 whose only buffering is a general-compare or period buffer gives
				// false here and true there.
				foreach (M010TIMER6ConfigParameter m010TimerConfigParameter6 in this.m010TIMER6ConfigParametersList)
				{
					if (m010TimerConfigParameter6.DEn) timer6DTEn = true;
					// These string tests treat any value other than the sentinel as on, including
					// null. ZMaskCycle "FUNC_INVD" means off. timer6VPEn needs both VPerCnt not
					// "CNT_INVD" and VPerCon not "INVD"; one sentinel alone keeps it false.
					if (m010TimerConfigParameter6.ZMaskCycle != "FUNC_INVD") timer6ZMaskEn = true;
					if (m010TimerConfigParameter6.VPerCnt != "CNT_INVD" && m010TimerConfigParameter6.VPerCon != "INVD") timer6VPEn = true;
					foreach (M010TIMER6CmpConfigParameter m010TimerConfigParameter6Cmp in m010TimerConfigParameter6.M010TIMER6CmpConfigParameters)
					{
						// timer6PWMEn needs GCMEn together with FunMode "CMP_OUTPUT". EMBCtrl is
						// only examined in that case, so a non-"NORMAL" EMBCtrl on a compare that
						// is not outputting does not set timer6EMBEn.
						if (m010TimerConfigParameter6Cmp.GCMEn)
						{
							if (m010TimerConfigParameter6Cmp.FunMode == "CMP_OUTPUT")
							{
								timer6PWMEn = true;
								if (m010TimerConfigParameter6Cmp.EMBCtrl != "NORMAL") timer6EMBEn = true;
							}
						}
						if (m010TimerConfigParameter6Cmp.SCMEn)
						{
							if (m010TimerConfigParameter6Cmp.SCMBuf != "DISABLE") timer6ScmBufEn = true;
						}
					}
				}
				// timerAPWMEn becomes true when any TimerA unit has a compare entry with CMPEn set
				// and FunMode exactly "CMP". The break only stops the current unit's scan at its
				// first such entry.
				this.GetM010TimerAConfigParametersList();
				TimerAHwTrigEvtParameter timerAHwTrigEvtParameter = this.GetTimerAHwTrigEvtParameter();
				bool timerAPWMEn = false;
				foreach (M010TIMERAConfigParameter m010TIMERAConfigParameter in this.m010TIMERAConfigParametersList)
				{
					using (List<M010TIMERACmpConfigParameter>.Enumerator enumerator7 = m010TIMERAConfigParameter.M010TIMERACmpConfigParameters.GetEnumerator())
					{
						while (enumerator7.MoveNext())
						{
							if (enumerator7.Current.CMPEn && enumerator7.Current.FunMode == "CMP")
							{
								timerAPWMEn = true;
								break;
							}
						}
					}
				}
				// Timer0 gets no derived flags. Its list and its hardware trigger parameter go
				// into the context as returned.
				this.GetM010Timer0ConfigParametersList();
				Timer0HwTrigEvtParameter timer0HwTrigEvtParameter = this.GetTimer0HwTrigEvtParameter();
				this.GetM010USARTConfigParametersList();
				bool usartUart = false;
				bool usartMultiprocessor = false;
				bool usartSmartcard = false;
				bool usartClocksync = false;
				// Each enabled USART sets the flag named after its FunMode, by exact
				// case-sensitive comparison. A mode outside the four listed sets nothing, and
				// several units can set several flags. This branch has no Lin flag.
				foreach (M010USARTConfigParameter m010USARTConfigParameter in this.m010USARTConfigParametersList)
				{
					if (m010USARTConfigParameter.En)
					{
						if (m010USARTConfigParameter.FunMode == "UART")
						{
							usartUart = true;
						}
						if (m010USARTConfigParameter.FunMode == "Multiprocessor")
						{
							usartMultiprocessor = true;
						}
						if (m010USARTConfigParameter.FunMode == "Smartcard")
						{
							usartSmartcard = true;
						}
						if (m010USARTConfigParameter.FunMode == "Clocksync")
						{
							usartClocksync = true;
						}
					}
				}
				this.GetM010I2CConfigParametersList();
				this.GetM010I2SConfigParametersList();
				this.GetM010SPIConfigParametersList();
				bool spiDelay = false;
				// spiDelay is true when at least one enabled SPI has MasterSlave "MASTER". If
				// every SPI is a slave or disabled, it stays false.
				foreach (M010SPIConfigParameter m010SPIConfigParameter in this.m010SPIConfigParametersList)
				{
					if (m010SPIConfigParameter.En)
					{
						if (m010SPIConfigParameter.MasterSlave == "MASTER")
						{
							spiDelay = true;
						}
					}
				}
				QSPIConfig qspiConfigParameter = this.GetM010QSPIConfigParameters();
				this.GetM010PVDConfigParametersList();
				bool nmiEn = false;
				// nmiEn is true when any enabled PVD entry has ExceptionType "NMI". Disabled
				// entries are ignored whatever their type.
				foreach (M010PVDConfigParameter m010PVDConfigParameter in this.m010PVDConfigParametersList)
				{
					if (m010PVDConfigParameter.En)
					{
						if (m010PVDConfigParameter.ExceptionType == "NMI")
						{
							nmiEn = true;
						}
					}
				}
				RTCConfig m010RTCConfigParameters = this.GetM010RTCConfigParameters();
				// EMB mapping for this branch: an enabled entry named "0" sets emb0En, and enabled
				// "1", "2" or "3" set emb123En; other names are ignored. The HC32F4A0 and HC32F334
				// branches map the same names to different flags.
				bool emb0En = false;
				bool emb123En = false;
				this.GetM010EMBConfigParametersList();
				foreach (M010EMBConfigParameter m010EMBConfigParameter in this.m010EMBConfigParametersList)
				{
					if (m010EMBConfigParameter.Name == "0" && m010EMBConfigParameter.En) emb0En = true;
					if (m010EMBConfigParameter.Name == "1" && m010EMBConfigParameter.En) emb123En = true;
					if (m010EMBConfigParameter.Name == "2" && m010EMBConfigParameter.En) emb123En = true;
					if (m010EMBConfigParameter.Name == "3" && m010EMBConfigParameter.En) emb123En = true;
				}
				this.GetM010CMPConfigParametersList();
				this.GetM010CANConfigParametersList();
				// GetIPList is called without arguments here. The HC32F002 branch uses the
				// overload that takes the configured module list.
				List<ModulePins> iPList = this.GetIPList();
				context.Put("PinFuncList", pinFuncList);
				context.Put("ClockConfigure", clockConfigure);
				context.Put("intcCongfigObNum", this.intcCongfigOb.Count<INTCConfig>());
				// This flag is true when any interrupt entry has IRQnType "Global" or "Group", and
				// the loop stops at the first hit. The HC32F448 and HC32F334 branches test only
				// "Global".
				bool intcConfigObNoneShareExist = false;
				foreach (INTCConfig config in this.intcCongfigOb)
				{
					if (config.IRQnType == "Global" || config.IRQnType == "Group")
					{
						intcConfigObNoneShareExist = true;
						break;
					}
				}
				context.Put("intcConfigObNoneShareExist", intcConfigObNoneShareExist);
				// Keeps one INTCConfig per distinct IRQn among the "Share" entries, the first in
				// collection order. For example, Share entries with IRQn "5", "7", "5" give a list
				// of the first "5" and the "7". The Where/Count test rescans the growing list for
				// every entry.
				List<INTCConfig> shareIntOb = new List<INTCConfig>();
				foreach (INTCConfig intcConfig in this.intcCongfigOb)
				{
					if (intcConfig.IRQnType == "Share")
					{
						if (shareIntOb.Where((INTCConfig intc) => intc.IRQn == intcConfig.IRQn).Count<INTCConfig>() == 0) shareIntOb.Add(intcConfig);
					}
				}
				// The full interrupt list goes in beside the deduplicated one, so templates can
				// iterate either.
				context.Put("intcCongfigOb", this.intcCongfigOb);
				context.Put("shareIntOb", shareIntOb);
				context.Put("dmaEn", dmaEn);
				context.Put("dmaCongfigOb", this.dmaCongfigOb);
				context.Put("IPList", iPList);
				context.Put("gpioCongfigObNum", gpioConfigOb.Count<GPIOConfig>());
				context.Put("gpioCongfigOb", gpioConfigOb);
				context.Put("eirqCongfigObNum", this.eirqCongfigOb.Count<EIRQConfig>());
				context.Put("eirqCongfigOb", this.eirqCongfigOb);
				context.Put("m010Adc1ConfigParameter", m010Adc1ConfigParameter);
				context.Put("m010Adc1SyncConfigParameter", m010Adc1SyncConfigParameter);
				context.Put("m010Adc2ConfigParameter", m010Adc2ConfigParameter);
				context.Put("m010Adc2SyncConfigParameter", m010Adc2SyncConfigParameter);
				context.Put("m010Adc3ConfigParameter", m010Adc3ConfigParameter);
				context.Put("m010Adc3SyncConfigParameter", m010Adc3SyncConfigParameter);
				context.Put("adc1ChCongfigOb", this.adc1ChCongfigOb);
				context.Put("adc2ChCongfigOb", this.adc2ChCongfigOb);
				context.Put("adc3ChCongfigOb", this.adc3ChCongfigOb);
				context.Put("timer4OCEn", timer4OCEn);
				context.Put("timer4OCLEn", timer4OCLEn);
				context.Put("timer4OCHEn", timer4OCHEn);
				context.Put("timer4PWMEn", timer4PWMEn);
				context.Put("timer4SCEn", timer4SCEn);
				context.Put("m010TIMER4ConfigParametersList", this.m010TIMER4ConfigParametersList);
				context.Put("timer6PWMEn", timer6PWMEn);
				context.Put("timer6DTEn", timer6DTEn);
				context.Put("timer6VPEn", timer6VPEn);
				context.Put("timer6ScmBufEn", timer6ScmBufEn);
				context.Put("timer6EMBEn", timer6EMBEn);
				context.Put("timer6ZMaskEn", timer6ZMaskEn);
				context.Put("m010TIMER6ConfigParametersList", this.m010TIMER6ConfigParametersList);
				context.Put("timer6HwTrigEvtParameter", timer6HwTrigEvtParameter);
				context.Put("timerAPWMEn", timerAPWMEn);
				context.Put("m010TIMERAConfigParametersList", this.m010TIMERAConfigParametersList);
				context.Put("timerAHwTrigEvtParameter", timerAHwTrigEvtParameter);
				context.Put("m010TIMER0ConfigParametersList", this.m010TIMER0ConfigParametersList);
				context.Put("timer0HwTrigEvtParameter", timer0HwTrigEvtParameter);
				context.Put("usartUart", usartUart);
				context.Put("usartMultiprocessor", usartMultiprocessor);
				context.Put("usartSmartcard", usartSmartcard);
				context.Put("usartClocksync", usartClocksync);
				context.Put("m010USARTConfigParametersList", this.m010USARTConfigParametersList);
				context.Put("m010I2CConfigParametersList", this.m010I2CConfigParametersList);
				context.Put("m010I2SConfigParametersList", this.m010I2SConfigParametersList);
				context.Put("spiDelay", spiDelay);
				context.Put("m010SPIConfigParametersList", this.m010SPIConfigParametersList);
				context.Put("m010QSPIConfigParameters", qspiConfigParameter);
				context.Put("nmiEn", nmiEn);
				context.Put("m010PVDConfigParametersList", this.m010PVDConfigParametersList);
				context.Put("m010RTCConfigParameters", m010RTCConfigParameters);
				context.Put("emb0En", emb0En);
				context.Put("emb123En", emb123En);
				context.Put("m010EMBConfigParametersList", this.m010EMBConfigParametersList);
				context.Put("m010CMPConfigParametersList", this.m010CMPConfigParametersList);
				// canEn follows En only. canFDEn and canTTEn read every entry, enabled or not, so
				// a disabled CAN with FD or TTCAN ticked still sets them.
				bool canEn = false;
				bool canFDEn = false;
				bool canTTEn = false;
				foreach (M010CANConfigParameter m010CANConfigParameter in this.m010CANConfigParametersList)
				{
					if(m010CANConfigParameter.En)
                    {
						canEn = true;
					}
					if(m010CANConfigParameter.FDEn)
                    {
						canFDEn = true;
					}
					if(m010CANConfigParameter.TTCANEn)
                    {
						canTTEn = true;
                    }
				}
				context.Put("canEn", canEn);
				context.Put("canFDEn", canFDEn);
				context.Put("canTTEn", canTTEn);
				context.Put("m010CANConfigParametersList", this.m010CANConfigParametersList);
				M010WDTConfigParameter m010WDTConfigParameter = this.GetM010WDTConfigParametersList();
				context.Put("m010WDTConfigParameter", m010WDTConfigParameter);
				// Date is the local date at generation time in year-month-day form. Every branch
				// except HC32F002 and HC32F052 puts it.
				context.Put("Date", DateTime.Now.ToString("yyyy-MM-dd"));
			}
			else if(this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32F4A2")
					|| this.selectedFootPrint.Name.Contains("HC32F467"))
			{					
				// HC32F4A0, HC32A4A0, HC32F4A2 and HC32F467 share this branch. It interleaves each
				// Get call with its Put calls. On top of the HC32F460 key set it adds usartLin,
				// canXtalEn, comparator mode flags, DAC, DVP and SWDT keys. Timer2 keys are added
				// for every member except HC32F467.
				List<string> pinFuncList = this.GetPinFuncList();
				context.Put("PinFuncList", pinFuncList);
				context.Put("gpioCongfigObNum", gpioConfigOb.Count<GPIOConfig>());
				context.Put("gpioCongfigOb", gpioConfigOb);
				L010ClockConfigure clockConfigure = this.GetL010ClockConfigure();
				hrc = clockConfigure.HRC;
				xtal = clockConfigure.XTAL;
				context.Put("ClockConfigure", clockConfigure);
				context.Put("intcCongfigObNum", this.intcCongfigOb.Count<INTCConfig>());
				bool intcConfigObNoneShareExist = false;
				foreach (INTCConfig config in this.intcCongfigOb)
				{
					if (config.IRQnType == "Global" || config.IRQnType == "Group")
					{
						intcConfigObNoneShareExist = true;
						break;
					}
				}
				context.Put("intcConfigObNoneShareExist", intcConfigObNoneShareExist);
				List<INTCConfig> shareIntOb = new List<INTCConfig>();
				foreach (INTCConfig intcConfig in this.intcCongfigOb)
				{
					if (intcConfig.IRQnType == "Share")
					{
						if (shareIntOb.Where((INTCConfig intc) => intc.IRQn == intcConfig.IRQn).Count<INTCConfig>() == 0) shareIntOb.Add(intcConfig);
					}
				}
				context.Put("intcCongfigOb", this.intcCongfigOb);
				context.Put("shareIntOb", shareIntOb);
				DMAEn dmaEn = this.GetDmaEn();
				context.Put("dmaEn", dmaEn);
				context.Put("dmaCongfigOb", this.dmaCongfigOb);
				M010ADCConfigParameter m010Adc1ConfigParameter = this.GetM010ADCConfigParameter(this.adc1ConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc1SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc2ConfigParameter = this.GetM010ADCConfigParameter(this.adc2ConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc2SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc3ConfigParameter = this.GetM010ADCConfigParameter(this.adc3ConfigOb, this.adc3ChCongfigOb);
				M010ADCConfigParameter m010Adc3SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc3ChCongfigOb);
				context.Put("m010Adc1ConfigParameter", m010Adc1ConfigParameter);
				context.Put("m010Adc1SyncConfigParameter", m010Adc1SyncConfigParameter);
				context.Put("m010Adc2ConfigParameter", m010Adc2ConfigParameter);
				context.Put("m010Adc2SyncConfigParameter", m010Adc2SyncConfigParameter);
				context.Put("m010Adc3ConfigParameter", m010Adc3ConfigParameter);
				context.Put("m010Adc3SyncConfigParameter", m010Adc3SyncConfigParameter);
				context.Put("adc1ChCongfigOb", this.adc1ChCongfigOb);
				context.Put("adc2ChCongfigOb", this.adc2ChCongfigOb);
				context.Put("adc3ChCongfigOb", this.adc3ChCongfigOb);
				// This is the same Timer4 scan as the HC32F460 branch, including the SC scan
				// nested inside the PWM enumerator's using block.
				this.GetM010Timer4ConfigParametersList();
				bool timer4OCEn = false;
				bool timer4OCLEn = false;
				bool timer4OCHEn = false;
				bool timer4PWMEn = false;
				bool timer4SCEn = false;
				foreach (M010TIMER4ConfigParameter m010TimerConfigParameter4 in this.m010TIMER4ConfigParametersList)
				{
					foreach (M010TIMER4OCParaMeter m010OCPara4 in m010TimerConfigParameter4.OCConfigList)
					{
						if (m010OCPara4.OCEn)
						{
							timer4OCEn = true;
							if (m010OCPara4.OCName.Contains("L"))
							{
								timer4OCLEn = true;
							}
							if (m010OCPara4.OCName.Contains("H"))
							{
								timer4OCHEn = true;
							}
						}
					}
					using (List<M010TIMER4PWMParameter>.Enumerator enumerator4 = m010TimerConfigParameter4.PWMConfigList.GetEnumerator())
					{
						while (enumerator4.MoveNext())
						{
							if (enumerator4.Current.PWMEn)
							{
								timer4PWMEn = true;
								break;
							}
						}
						using (List<M010TIMER4SCParameter>.Enumerator enumerator5 = m010TimerConfigParameter4.SCConfigList.GetEnumerator())
						{
							while (enumerator5.MoveNext())
							{
								if (enumerator5.Current.SCEn)
								{
									timer4SCEn = true;
									break;
								}
							}
						}
					}
				}
				context.Put("timer4OCEn", timer4OCEn);
				context.Put("timer4OCLEn", timer4OCLEn);
				context.Put("timer4OCHEn", timer4OCHEn);
				context.Put("timer4PWMEn", timer4PWMEn);
				context.Put("timer4SCEn", timer4SCEn);
				context.Put("m010TIMER4ConfigParametersList", this.m010TIMER4ConfigParametersList);
				this.GetM010Timer6ConfigParametersList();
				Timer6HwTrigEvtParameter timer6HwTrigEvtParameter = this.GetTimer6HwTrigEvtParameter();
				bool timer6PWMEn = false;
				bool timer6DTEn = false;
				bool timer6VPEn = false;
				bool timer6ScmBufEn = false;
				bool timer6EMBEn = false;
				bool timer6ZMaskEn = false;
				// Here timer6ScmBufEn also turns on for an enabled general compare whose GCMBuf is
				// not "DISABLE", and for a unit whose PerBuf is not "DISABLE", in addition to the
				// SCMBuf case.
				foreach (M010TIMER6ConfigParameter m010TimerConfigParameter6 in this.m010TIMER6ConfigParametersList)
				{
					if (m010TimerConfigParameter6.DEn) timer6DTEn = true;
					if (m010TimerConfigParameter6.ZMaskCycle != "FUNC_INVD") timer6ZMaskEn = true;
					if (m010TimerConfigParameter6.VPerCnt != "CNT_INVD" && m010TimerConfigParameter6.VPerCon != "INVD") timer6VPEn = true;
					foreach (M010TIMER6CmpConfigParameter m010TimerConfigParameter6Cmp in m010TimerConfigParameter6.M010TIMER6CmpConfigParameters)
					{
						if (m010TimerConfigParameter6Cmp.GCMEn)
						{
							if (m010TimerConfigParameter6Cmp.FunMode == "CMP_OUTPUT")
							{
								timer6PWMEn = true;
								if (m010TimerConfigParameter6Cmp.EMBCtrl != "NORMAL") timer6EMBEn = true;
							}
							if (m010TimerConfigParameter6Cmp.GCMBuf != "DISABLE") timer6ScmBufEn = true;
						}
						if (m010TimerConfigParameter6Cmp.SCMEn)
						{
							if (m010TimerConfigParameter6Cmp.SCMBuf != "DISABLE") timer6ScmBufEn = true;
						}
					}
					// PerBuf is checked once per unit, after its compare entries, so a period
					// buffer alone is enough to set the flag.
					if (m010TimerConfigParameter6.PerBuf != "DISABLE") timer6ScmBufEn = true;
				}
				context.Put("timer6PWMEn", timer6PWMEn);
				context.Put("timer6DTEn", timer6DTEn);
				context.Put("timer6VPEn", timer6VPEn);
				context.Put("timer6ScmBufEn", timer6ScmBufEn);
				context.Put("timer6EMBEn", timer6EMBEn);
				context.Put("timer6ZMaskEn", timer6ZMaskEn);
				context.Put("m010TIMER6ConfigParametersList", this.m010TIMER6ConfigParametersList);
				context.Put("timer6HwTrigEvtParameter", timer6HwTrigEvtParameter);
				this.GetM010TimerAConfigParametersList();
				TimerAHwTrigEvtParameter timerAHwTrigEvtParameter = this.GetTimerAHwTrigEvtParameter();
				bool timerAPWMEn = false;
				foreach (M010TIMERAConfigParameter m010TIMERAConfigParameter in this.m010TIMERAConfigParametersList)
				{
					using (List<M010TIMERACmpConfigParameter>.Enumerator enumerator7 = m010TIMERAConfigParameter.M010TIMERACmpConfigParameters.GetEnumerator())
					{
						while (enumerator7.MoveNext())
						{
							if (enumerator7.Current.CMPEn && enumerator7.Current.FunMode == "CMP")
							{
								timerAPWMEn = true;
								break;
							}
						}
					}
				}
				context.Put("timerAPWMEn", timerAPWMEn);
				context.Put("m010TIMERAConfigParametersList", this.m010TIMERAConfigParametersList);
				context.Put("timerAHwTrigEvtParameter", timerAHwTrigEvtParameter);
				// This is a nested test: HC32F467 matches the outer branch but not this one, so
				// its templates get neither Timer2 key.
				if (this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32F4A2"))
				{
					this.GetM020Timer2ConfigParametersList();
					Timer2HwTrigEvtParameter timer2HwTrigEvtParameter = this.GetTimer2HwTrigEvtParameter();
					context.Put("m020TIMER2ConfigParametersList", this.m020TIMER2ConfigParametersList);
					context.Put("timer2HwTrigEvtParameter", timer2HwTrigEvtParameter);
				}
				this.GetM010Timer0ConfigParametersList();
				Timer0HwTrigEvtParameter timer0HwTrigEvtParameter = this.GetTimer0HwTrigEvtParameter();
				context.Put("m010TIMER0ConfigParametersList", this.m010TIMER0ConfigParametersList);
				context.Put("timer0HwTrigEvtParameter", timer0HwTrigEvtParameter);
				
				// This is the USART scan as above, plus a fifth flag, usartLin, set by FunMode
				// "Lin".
				this.GetM010USARTConfigParametersList();
				bool usartUart = false;
				bool usartMultiprocessor = false;
				bool usartSmartcard = false;
				bool usartClocksync = false;
				bool usartLin = false;
				foreach (M010USARTConfigParameter m010USARTConfigParameter in this.m010USARTConfigParametersList)
				{
					if (m010USARTConfigParameter.En)
					{
						if (m010USARTConfigParameter.FunMode == "UART")
						{
							usartUart = true;
						}
						if (m010USARTConfigParameter.FunMode == "Multiprocessor")
						{
							usartMultiprocessor = true;
						}
						if (m010USARTConfigParameter.FunMode == "Smartcard")
						{
							usartSmartcard = true;
						}
						if (m010USARTConfigParameter.FunMode == "Clocksync")
						{
							usartClocksync = true;
						}
						if (m010USARTConfigParameter.FunMode == "Lin")
						{
							usartLin = true;
						}
					}
				}
				context.Put("usartUart", usartUart);
				context.Put("usartMultiprocessor", usartMultiprocessor);
				context.Put("usartSmartcard", usartSmartcard);
				context.Put("usartClocksync", usartClocksync);
				context.Put("usartLin", usartLin);
				context.Put("m010USARTConfigParametersList", this.m010USARTConfigParametersList);
				this.GetM010I2CConfigParametersList();
				context.Put("m010I2CConfigParametersList", this.m010I2CConfigParametersList);
				this.GetM010I2SConfigParametersList();
				context.Put("m010I2SConfigParametersList", this.m010I2SConfigParametersList);
				this.GetM010SPIConfigParametersList();
				bool spiDelay = false;
				foreach (M010SPIConfigParameter m010SPIConfigParameter in this.m010SPIConfigParametersList)
				{
					if (m010SPIConfigParameter.En)
					{
						if (m010SPIConfigParameter.MasterSlave == "MASTER")
						{
							spiDelay = true;
						}
					}
				}
				context.Put("spiDelay", spiDelay);
				context.Put("m010SPIConfigParametersList", this.m010SPIConfigParametersList);
				QSPIConfig qspiConfigParameter = this.GetM010QSPIConfigParameters();
				context.Put("m010QSPIConfigParameters", qspiConfigParameter);
				this.GetM010PVDConfigParametersList();
				bool nmiEn = false;
				foreach (M010PVDConfigParameter m010PVDConfigParameter in this.m010PVDConfigParametersList)
				{
					if (m010PVDConfigParameter.En)
					{
						if (m010PVDConfigParameter.ExceptionType == "NMI")
						{
							nmiEn = true;
						}
					}
				}
				context.Put("nmiEn", nmiEn);
				context.Put("m010PVDConfigParametersList", this.m010PVDConfigParametersList);
				RTCConfig m010RTCConfigParameters = this.GetM010RTCConfigParameters();
				context.Put("m010RTCConfigParameters", m010RTCConfigParameters);
				bool emb0En = false;
				bool emb123En = false;
				// EMB numbering differs in this branch: enabled entries "0" to "3" set emb0En and
				// "4" to "6" set emb123En. So the same keys cover different entries than in the
				// HC32F460 and HC32F448 branches, and other names, such as "7", set nothing.
				this.GetM010EMBConfigParametersList();
				foreach (M010EMBConfigParameter m010EMBConfigParameter in this.m010EMBConfigParametersList)
				{
					if ((m010EMBConfigParameter.Name == "0" || m010EMBConfigParameter.Name == "1" ||
						m010EMBConfigParameter.Name == "2" || m010EMBConfigParameter.Name == "3") && m010EMBConfigParameter.En) emb0En = true;
					if ((m010EMBConfigParameter.Name == "4" || m010EMBConfigParameter.Name == "5" ||
						m010EMBConfigParameter.Name == "6") && m010EMBConfigParameter.En) emb123En = true;
				}
				context.Put("emb0En", emb0En);
				context.Put("emb123En", emb123En);
				context.Put("m010EMBConfigParametersList", this.m010EMBConfigParametersList);
				// normalStc and windowStc follow enabled entries' WorkMode by exact match, and
				// blankWindowStc follows BlankWindowEn. cmp12En and cmp34En follow enabled entries
				// named "1" or "2" and "3" or "4". There is no Scan flag here, so an enabled
				// "Scan" comparator sets no mode flag.
				bool normalStc = false;
				bool windowStc = false;
				bool blankWindowStc = false;
				bool cmp12En = false;
				bool cmp34En = false;
				this.GetM010CMPConfigParametersList();
				foreach (M010CMPConfigParameter m010CMPConfigParameter in this.m010CMPConfigParametersList)
				{
					if(m010CMPConfigParameter.En && m010CMPConfigParameter.WorkMode == "Normal") normalStc = true;
					if (m010CMPConfigParameter.En && m010CMPConfigParameter.WorkMode == "Window") windowStc = true;
					if (m010CMPConfigParameter.En && m010CMPConfigParameter.BlankWindowEn) blankWindowStc = true;
					if ((m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "1") || (m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "2")) cmp12En = true;
					if ((m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "3") || (m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "4")) cmp34En = true;
				}
				context.Put("normalStc", normalStc);
				context.Put("windowStc", windowStc);
				context.Put("blankWindowStc", blankWindowStc);
				context.Put("cmp12En", cmp12En);
				context.Put("cmp34En", cmp34En);
				context.Put("m010CMPConfigParametersList", this.m010CMPConfigParametersList);
				// chEn is true when any channel of any DAC unit is enabled. The break only leaves
				// the current unit's channel loop; later units are still walked, but the flag can
				// no longer change.
				bool chEn = false;
				this.GetM020DACConfigParametersList();
				foreach (M020DACConfigParameter m020DACConfigParameter in this.m020DACConfigParametersList)
				{
					foreach (M020DACChConfigParameter m020DACChConfigParameter in m020DACConfigParameter.M020DACChConfigParameters)
					{
						if (m020DACChConfigParameter.En)
						{
							chEn = true;
							break;
						}
					}
				}
				context.Put("chEn", chEn);
				context.Put("m020DACConfigParametersList", this.m020DACConfigParametersList);
				// canXtalEn needs an enabled entry whose ClkSrc is exactly "XTAL". canFDEn and
				// canTTEn, as in the HC32F460 branch, ignore En.
				bool canEn = false;
				bool canXtalEn = false;
				bool canFDEn = false;
				bool canTTEn = false;
				this.GetM010CANConfigParametersList();
				foreach (M010CANConfigParameter m010CANConfigParameter in this.m010CANConfigParametersList)
				{
					if (m010CANConfigParameter.En)
					{
						canEn = true;
					}
					if(m010CANConfigParameter.En && m010CANConfigParameter.ClkSrc == "XTAL")
                    {
						canXtalEn = true;

					}
					if (m010CANConfigParameter.FDEn)
					{
						canFDEn = true;
					}
					if (m010CANConfigParameter.TTCANEn)
					{
						canTTEn = true;
					}
				}
				context.Put("canEn", canEn);
				context.Put("canXtalEn", canXtalEn);
				context.Put("canFDEn", canFDEn);
				context.Put("canTTEn", canTTEn);
				context.Put("m010CANConfigParametersList", this.m010CANConfigParametersList);
				// DVP, WDT and SWDT come back as single objects rather than lists. WDT and SWDT
				// share one type but come from separate getters and go under separate keys.
				M020DVPConfigParameter m020DVPConfigParameter = this.GetM020DVPConfigParametersList();
				context.Put("m020DVPConfigParameter", m020DVPConfigParameter);
				M010WDTConfigParameter m010WDTConfigParameter = this.GetM010WDTConfigParametersList();
				context.Put("m010WDTConfigParameter", m010WDTConfigParameter);
				M010WDTConfigParameter m010SWDTConfigParameter = this.GetM010SWDTConfigParametersList();
				context.Put("m010SWDTConfigParameter", m010SWDTConfigParameter);
				context.Put("eirqCongfigObNum", this.eirqCongfigOb.Count<EIRQConfig>());
				context.Put("eirqCongfigOb", this.eirqCongfigOb);
				List<ModulePins> iPList = this.GetIPList();
				context.Put("IPList", iPList);
				context.Put("Date", DateTime.Now.ToString("yyyy-MM-dd"));
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32M441") || this.selectedFootPrint.Name.Contains("HC32A448"))
			{
				// HC32F448, HC32M441 and HC32A448 share this branch. It adds m4PC1415Selected and
				// builds an "Indep" interrupt list with IRQnStr names instead of the shared list.
				// It adds a Scan comparator flag and puts no I2S, DVP, Timer2 or M010 CAN keys.
				// HC32M441 also gets no QSPI or MCAN keys.
				List<string> pinFuncList = this.GetPinFuncList();
				context.Put("PinFuncList", pinFuncList);
				context.Put("gpioCongfigObNum", gpioConfigOb.Count<GPIOConfig>());
				context.Put("m4PC1415Selected", this.m4PC1415Selected);
				context.Put("gpioCongfigOb", gpioConfigOb);
				L010ClockConfigure clockConfigure = this.GetL010ClockConfigure();
				hrc = clockConfigure.HRC;
				xtal = clockConfigure.XTAL;
				context.Put("ClockConfigure", clockConfigure);
				context.Put("intcCongfigObNum", this.intcCongfigOb.Count<INTCConfig>());
				// Only "Global" counts here; "Group" entries do not set intcConfigObNoneShareExist
				// in this branch.
				bool intcConfigObNoneShareExist = false;
				foreach (INTCConfig config in this.intcCongfigOb)
				{
					if (config.IRQnType == "Global")
					{
						intcConfigObNoneShareExist = true;
						break;
					}
				}
				context.Put("intcConfigObNoneShareExist", intcConfigObNoneShareExist);
				// indepIntOb keeps the first "Indep" entry per distinct IRQn. Every Indep entry,
				// duplicates included, has IRQnStr overwritten before the duplicate test. These
				// are the same objects held in this.intcCongfigOb, so the names also appear
				// through the intcCongfigOb key and remain after this call.
				List<INTCConfig> indepIntOb = new List<INTCConfig>();
				foreach (INTCConfig intcConfig in this.intcCongfigOb)
				{
					if (intcConfig.IRQnType == "Indep")
					{
						if(this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32A448"))
                        {
							// IRQn is parsed as a decimal string. A non-numeric value throws
							// FormatException and a negative one throws OverflowException,
							// aborting generation, while null converts to 0. The number is cast to
							// the enum and ToString returns the member name, or just the digits
							// when no member has that value; "12" with no member of value 12 stays
							// "12".
							intcConfig.IRQnStr = ((F448INTCIRQn)Convert.ToUInt32(intcConfig.IRQn, 10)).ToString();
                        }
						if (this.selectedFootPrint.Name.Contains("HC32M441"))
						{
							intcConfig.IRQnStr = ((M441INTCIRQn)Convert.ToUInt32(intcConfig.IRQn, 10)).ToString();
						}

						// The duplicate test compares IRQn strings exactly, so "07" and "7" count
						// as different entries even though both parse to the same number.
						if (indepIntOb.Where((INTCConfig intc) => intc.IRQn == intcConfig.IRQn).Count<INTCConfig>() == 0) indepIntOb.Add(intcConfig);
					}
				}
				context.Put("intcCongfigOb", this.intcCongfigOb);
				context.Put("indepIntOb", indepIntOb);
				DMAEn dmaEn = this.GetDmaEn();
				context.Put("dmaEn", dmaEn);
				context.Put("dmaCongfigOb", this.dmaCongfigOb);
				M010ADCConfigParameter m010Adc1ConfigParameter = this.GetM010ADCConfigParameter(this.adc1ConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc1SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc2ConfigParameter = this.GetM010ADCConfigParameter(this.adc2ConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc2SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc3ConfigParameter = this.GetM010ADCConfigParameter(this.adc3ConfigOb, this.adc3ChCongfigOb);
				M010ADCConfigParameter m010Adc3SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc3ChCongfigOb);
				context.Put("m010Adc1ConfigParameter", m010Adc1ConfigParameter);
				context.Put("m010Adc1SyncConfigParameter", m010Adc1SyncConfigParameter);
				context.Put("m010Adc2ConfigParameter", m010Adc2ConfigParameter);
				context.Put("m010Adc2SyncConfigParameter", m010Adc2SyncConfigParameter);
				context.Put("m010Adc3ConfigParameter", m010Adc3ConfigParameter);
				context.Put("m010Adc3SyncConfigParameter", m010Adc3SyncConfigParameter);
				context.Put("adc1ChCongfigOb", this.adc1ChCongfigOb);
				context.Put("adc2ChCongfigOb", this.adc2ChCongfigOb);
				context.Put("adc3ChCongfigOb", this.adc3ChCongfigOb);
				this.GetM010Timer4ConfigParametersList();
				bool timer4OCEn = false;
				bool timer4OCLEn = false;
				bool timer4OCHEn = false;
				bool timer4PWMEn = false;
				bool timer4SCEn = false;
				foreach (M010TIMER4ConfigParameter m010TimerConfigParameter4 in this.m010TIMER4ConfigParametersList)
				{
					foreach (M010TIMER4OCParaMeter m010OCPara4 in m010TimerConfigParameter4.OCConfigList)
					{
						if (m010OCPara4.OCEn)
						{
							timer4OCEn = true;
							if (m010OCPara4.OCName.Contains("L"))
							{
								timer4OCLEn = true;
							}
							if (m010OCPara4.OCName.Contains("H"))
							{
								timer4OCHEn = true;
							}
						}
					}
					using (List<M010TIMER4PWMParameter>.Enumerator enumerator4 = m010TimerConfigParameter4.PWMConfigList.GetEnumerator())
					{
						while (enumerator4.MoveNext())
						{
							if (enumerator4.Current.PWMEn)
							{
								timer4PWMEn = true;
								break;
							}
						}
						using (List<M010TIMER4SCParameter>.Enumerator enumerator5 = m010TimerConfigParameter4.SCConfigList.GetEnumerator())
						{
							while (enumerator5.MoveNext())
							{
								if (enumerator5.Current.SCEn)
								{
									timer4SCEn = true;
									break;
								}
							}
						}
					}
				}
				context.Put("timer4OCEn", timer4OCEn);
				context.Put("timer4OCLEn", timer4OCLEn);
				context.Put("timer4OCHEn", timer4OCHEn);
				context.Put("timer4PWMEn", timer4PWMEn);
				context.Put("timer4SCEn", timer4SCEn);
				context.Put("m010TIMER4ConfigParametersList", this.m010TIMER4ConfigParametersList);
				this.GetM010Timer6ConfigParametersList();
				Timer6HwTrigEvtParameter timer6HwTrigEvtParameter = this.GetTimer6HwTrigEvtParameter();
				bool timer6PWMEn = false;
				bool timer6DTEn = false;
				bool timer6VPEn = false;
				bool timer6ScmBufEn = false;
				bool timer6EMBEn = false;
				bool timer6ZMaskEn = false;
				foreach (M010TIMER6ConfigParameter m010TimerConfigParameter6 in this.m010TIMER6ConfigParametersList)
				{
					if (m010TimerConfigParameter6.DEn) timer6DTEn = true;
					if (m010TimerConfigParameter6.ZMaskCycle != "FUNC_INVD") timer6ZMaskEn = true;
					if (m010TimerConfigParameter6.VPerCnt != "CNT_INVD" && m010TimerConfigParameter6.VPerCon != "INVD") timer6VPEn = true;
					foreach (M010TIMER6CmpConfigParameter m010TimerConfigParameter6Cmp in m010TimerConfigParameter6.M010TIMER6CmpConfigParameters)
					{
						if (m010TimerConfigParameter6Cmp.GCMEn)
						{
							if (m010TimerConfigParameter6Cmp.FunMode == "CMP_OUTPUT")
							{
								timer6PWMEn = true;
								if (m010TimerConfigParameter6Cmp.EMBCtrl != "NORMAL") timer6EMBEn = true;
							}
							if (m010TimerConfigParameter6Cmp.GCMBuf != "DISABLE") timer6ScmBufEn = true;
						}
						if (m010TimerConfigParameter6Cmp.SCMEn)
						{
							if (m010TimerConfigParameter6Cmp.SCMBuf != "DISABLE") timer6ScmBufEn = true;
						}
					}
					if (m010TimerConfigParameter6.PerBuf != "DISABLE") timer6ScmBufEn = true;
				}
				context.Put("timer6PWMEn", timer6PWMEn);
				context.Put("timer6DTEn", timer6DTEn);
				context.Put("timer6VPEn", timer6VPEn);
				context.Put("timer6ScmBufEn", timer6ScmBufEn);
				context.Put("timer6EMBEn", timer6EMBEn);
				context.Put("timer6ZMaskEn", timer6ZMaskEn);
				context.Put("m010TIMER6ConfigParametersList", this.m010TIMER6ConfigParametersList);
				context.Put("timer6HwTrigEvtParameter", timer6HwTrigEvtParameter);
				this.GetM010TimerAConfigParametersList();
				TimerAHwTrigEvtParameter timerAHwTrigEvtParameter = this.GetTimerAHwTrigEvtParameter();
				bool timerAPWMEn = false;
				foreach (M010TIMERAConfigParameter m010TIMERAConfigParameter in this.m010TIMERAConfigParametersList)
				{
					using (List<M010TIMERACmpConfigParameter>.Enumerator enumerator7 = m010TIMERAConfigParameter.M010TIMERACmpConfigParameters.GetEnumerator())
					{
						while (enumerator7.MoveNext())
						{
							if (enumerator7.Current.CMPEn && enumerator7.Current.FunMode == "CMP")
							{
								timerAPWMEn = true;
								break;
							}
						}
					}
				}
				context.Put("timerAPWMEn", timerAPWMEn);
				context.Put("m010TIMERAConfigParametersList", this.m010TIMERAConfigParametersList);
				context.Put("timerAHwTrigEvtParameter", timerAHwTrigEvtParameter);
				this.GetM010Timer0ConfigParametersList();
				Timer0HwTrigEvtParameter timer0HwTrigEvtParameter = this.GetTimer0HwTrigEvtParameter();
				context.Put("m010TIMER0ConfigParametersList", this.m010TIMER0ConfigParametersList);
				context.Put("timer0HwTrigEvtParameter", timer0HwTrigEvtParameter);
				this.GetM010USARTConfigParametersList();
				bool usartUart = false;
				bool usartMultiprocessor = false;
				bool usartSmartcard = false;
				bool usartClocksync = false;
				bool usartLin = false;
				foreach (M010USARTConfigParameter m010USARTConfigParameter in this.m010USARTConfigParametersList)
				{
					if (m010USARTConfigParameter.En)
					{
						if (m010USARTConfigParameter.FunMode == "UART")
						{
							usartUart = true;
						}
						if (m010USARTConfigParameter.FunMode == "Multiprocessor")
						{
							usartMultiprocessor = true;
						}
						if (m010USARTConfigParameter.FunMode == "Smartcard")
						{
							usartSmartcard = true;
						}
						if (m010USARTConfigParameter.FunMode == "Clocksync")
						{
							usartClocksync = true;
						}
						if (m010USARTConfigParameter.FunMode == "Lin")
						{
							usartLin = true;
						}
					}
				}
				context.Put("usartUart", usartUart);
				context.Put("usartMultiprocessor", usartMultiprocessor);
				context.Put("usartSmartcard", usartSmartcard);
				context.Put("usartClocksync", usartClocksync);
				context.Put("usartLin", usartLin);
				context.Put("m010USARTConfigParametersList", this.m010USARTConfigParametersList);
				this.GetM010I2CConfigParametersList();
				context.Put("m010I2CConfigParametersList", this.m010I2CConfigParametersList);
				this.GetM010SPIConfigParametersList();
				bool spiDelay = false;
				foreach (M010SPIConfigParameter m010SPIConfigParameter in this.m010SPIConfigParametersList)
				{
					if (m010SPIConfigParameter.En)
					{
						if (m010SPIConfigParameter.MasterSlave == "MASTER")
						{
							spiDelay = true;
						}
					}
				}
				context.Put("spiDelay", spiDelay);
				context.Put("m010SPIConfigParametersList", this.m010SPIConfigParametersList);

				// QSPI keys are added only for HC32F448 and HC32A448; HC32M441 templates get no
				// m010QSPIConfigParameters key.
				if (this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32A448"))
				{
					QSPIConfig qspiConfigParameter = this.GetM010QSPIConfigParameters();
					context.Put("m010QSPIConfigParameters", qspiConfigParameter);
				}
				this.GetM010PVDConfigParametersList();
				bool nmiEn = false;
				foreach (M010PVDConfigParameter m010PVDConfigParameter in this.m010PVDConfigParametersList)
				{
					if (m010PVDConfigParameter.En)
					{
						if (m010PVDConfigParameter.ExceptionType == "NMI")
						{
							nmiEn = true;
						}
					}
				}
				context.Put("nmiEn", nmiEn);
				context.Put("m010PVDConfigParametersList", this.m010PVDConfigParametersList);
				RTCConfig m010RTCConfigParameters = this.GetM010RTCConfigParameters();
				context.Put("m010RTCConfigParameters", m010RTCConfigParameters);
				bool emb0En = false;
				bool emb123En = false;
				// This uses the same EMB mapping as the HC32F460 branch: "0" sets emb0En, and "1"
				// to "3" set emb123En.
				this.GetM010EMBConfigParametersList();
				foreach (M010EMBConfigParameter m010EMBConfigParameter in this.m010EMBConfigParametersList)
				{
					if (m010EMBConfigParameter.Name == "0" && m010EMBConfigParameter.En) emb0En = true;
					if (m010EMBConfigParameter.Name == "1" && m010EMBConfigParameter.En) emb123En = true;
					if (m010EMBConfigParameter.Name == "2" && m010EMBConfigParameter.En) emb123En = true;
					if (m010EMBConfigParameter.Name == "3" && m010EMBConfigParameter.En) emb123En = true;
				}
				context.Put("emb0En", emb0En);
				context.Put("emb123En", emb123En);
				context.Put("m010EMBConfigParametersList", this.m010EMBConfigParametersList);
				bool normalStc = false;
				bool scanStc = false;
				bool windowStc = false;
				bool blankWindowStc = false;
				bool cmp12En = false;
				bool cmp34En = false;
				this.GetM010CMPConfigParametersList();
				foreach (M010CMPConfigParameter m010CMPConfigParameter in this.m010CMPConfigParametersList)
				{
					// Scan counts as normal here: an enabled "Scan" comparator sets both normalStc
					// and scanStc, while "Window" sets only windowStc.
					if (m010CMPConfigParameter.En && (m010CMPConfigParameter.WorkMode == "Normal" || m010CMPConfigParameter.WorkMode == "Scan")) normalStc = true;
					if (m010CMPConfigParameter.En && m010CMPConfigParameter.WorkMode == "Scan") scanStc = true;
					if (m010CMPConfigParameter.En && m010CMPConfigParameter.WorkMode == "Window") windowStc = true;
					if (m010CMPConfigParameter.En && m010CMPConfigParameter.BlankWindowEn) blankWindowStc = true;
					if ((m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "1") || (m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "2")) cmp12En = true;
					if ((m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "3") || (m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "4")) cmp34En = true;
				}
				context.Put("normalStc", normalStc);
				context.Put("scanStc", scanStc);
				context.Put("windowStc", windowStc);
				context.Put("blankWindowStc", blankWindowStc);
				context.Put("cmp12En", cmp12En);
				context.Put("cmp34En", cmp34En);
				context.Put("m010CMPConfigParametersList", this.m010CMPConfigParametersList);
				bool chEn = false;
				this.GetM020DACConfigParametersList();
				foreach (M020DACConfigParameter m020DACConfigParameter in this.m020DACConfigParametersList)
				{
					foreach (M020DACChConfigParameter m020DACChConfigParameter in m020DACConfigParameter.M020DACChConfigParameters)
					{
						if (m020DACChConfigParameter.En)
						{
							chEn = true;
							break;
						}
					}
				}
				context.Put("chEn", chEn);
				context.Put("m020DACConfigParametersList", this.m020DACConfigParametersList);

				// MCAN keys are added only for HC32F448 and HC32A448, after the same name test
				// used for QSPI.
				if (this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32A448"))
				{
					this.GetM032MCANConfigParametersList();
					context.Put("m032MCANConfigParametersList", this.m032MCANConfigParametersList);
				}
				M010WDTConfigParameter m010WDTConfigParameter = this.GetM010WDTConfigParametersList();
				context.Put("m010WDTConfigParameter", m010WDTConfigParameter);
				M010WDTConfigParameter m010SWDTConfigParameter = this.GetM010SWDTConfigParametersList();
				context.Put("m010SWDTConfigParameter", m010SWDTConfigParameter);
				context.Put("eirqCongfigObNum", this.eirqCongfigOb.Count<EIRQConfig>());
				context.Put("eirqCongfigOb", this.eirqCongfigOb);
				List<ModulePins> iPList = this.GetIPList();
				context.Put("IPList", iPList);
				context.Put("Date", DateTime.Now.ToString("yyyy-MM-dd"));
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F334")) //F334
			{
				// This is the HC32F334 branch and the only one that adds scheme parameters. On top
				// of HC32F448-style keys it derives HRPWM pin strings, EMB flags by timer family,
				// CAN RAM and MCAN settings, and HRPWM feature flags. It also writes SyncStart
				// onto each enabled HRPWM unit.
				List<string> pinFuncList = this.GetPinFuncList();

				List<string> HrpwmPinList = new List<string>();
				List<string> HrpwmPinSwapList = new List<string>();
				// This loop walks the unfiltered this.gpioCongfigOb, so pins whose GenCode is "NO"
				// are still included, unlike in gpioConfigOb. A signal qualifies only when it
				// contains both "HRPWM-" and "-PWM".
				foreach (GPIOConfig gpio in gpioCongfigOb)
				{
					if (gpio.Signal.Contains("HRPWM-")&& gpio.Signal.Contains("-PWM"))
					{
						// For example, the signal "HRPWM-1-PWMA" becomes "HRPWM1-PWMA" once the
						// first dash goes. The remaining dashes turn into underscores, giving
						// "HRPWM1_PWMA", and the prefix makes "GPIO_HRPWM1_PWMA". Pins with Invt
						// "ON" are also added to the swap list.
						string hrpwmPin = ("GPIO_" + gpio.Signal.Remove(gpio.Signal.IndexOf("-"), 1).Replace("-", "_")); //截掉“-”
						HrpwmPinList.Add(hrpwmPin);
						if (gpio.Invt == "ON")
						{
							HrpwmPinSwapList.Add(hrpwmPin);
						}
					}
				}

				context.Put("PinFuncList", pinFuncList);
				context.Put("gpioCongfigObNum", gpioConfigOb.Count<GPIOConfig>());	
				context.Put("m4PC1415Selected", this.m4PC1415Selected);
				context.Put("gpioCongfigOb", gpioConfigOb);	
				// Both keys hold a single string joined with " | ", not a list. An empty list
				// yields an empty string.
				context.Put("HrpwmPinList", String.Join(" | ", HrpwmPinList));		//String.Join 函数connect list
				context.Put("HrpwmPinSwapList", String.Join(" | ", HrpwmPinSwapList));	//String.Join 函数connect list

				L010ClockConfigure clockConfigure = this.GetL010ClockConfigure();
				hrc = clockConfigure.HRC;
				xtal = clockConfigure.XTAL;
				context.Put("ClockConfigure", clockConfigure);
				context.Put("intcCongfigObNum", this.intcCongfigOb.Count<INTCConfig>());
				
				// As in the HC32F448 branch, only "Global" sets intcConfigObNoneShareExist.
				bool intcConfigObNoneShareExist = false;
				foreach (INTCConfig config in this.intcCongfigOb)
				{
					if (config.IRQnType == "Global")
					{
						intcConfigObNoneShareExist = true;
						break;
					}
				}
				context.Put("intcConfigObNoneShareExist", intcConfigObNoneShareExist);

				List<INTCConfig> indepIntOb = new List<INTCConfig>();
				foreach (INTCConfig intcConfig in this.intcCongfigOb)
				{
					if (intcConfig.IRQnType == "Indep")
					{
						// Each Indep entry's IRQn is parsed as decimal and named through
						// F334INTCIRQn. It throws and falls back to digits exactly as in the
						// HC32F448 branch, and the name is written onto the shared INTCConfig
						// object.
						intcConfig.IRQnStr = ((F334INTCIRQn)Convert.ToUInt32(intcConfig.IRQn, 10)).ToString();						

						if (indepIntOb.Where((INTCConfig intc) => intc.IRQn == intcConfig.IRQn).Count<INTCConfig>() == 0) indepIntOb.Add(intcConfig);
					}
				}
				context.Put("intcCongfigOb", this.intcCongfigOb);
				context.Put("indepIntOb", indepIntOb);
                DMAEn dmaEn = this.GetDmaEn();
                context.Put("dmaEn", dmaEn);
                context.Put("dmaCongfigOb", this.dmaCongfigOb);
				M010ADCConfigParameter m010Adc1ConfigParameter = this.GetM010ADCConfigParameter(this.adc1ConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc1SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc1ChCongfigOb);
				M010ADCConfigParameter m010Adc2ConfigParameter = this.GetM010ADCConfigParameter(this.adc2ConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc2SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc2ChCongfigOb);
				M010ADCConfigParameter m010Adc3ConfigParameter = this.GetM010ADCConfigParameter(this.adc3ConfigOb, this.adc3ChCongfigOb);
				M010ADCConfigParameter m010Adc3SyncConfigParameter = this.GetM010ADCConfigParameter(this.adc1SyncConfigOb, this.adc3ChCongfigOb);
				context.Put("m010Adc1ConfigParameter", m010Adc1ConfigParameter);
                context.Put("m010Adc1SyncConfigParameter", m010Adc1SyncConfigParameter);
                context.Put("m010Adc2ConfigParameter", m010Adc2ConfigParameter);
                context.Put("m010Adc2SyncConfigParameter", m010Adc2SyncConfigParameter);
                context.Put("m010Adc3ConfigParameter", m010Adc3ConfigParameter);
                context.Put("m010Adc3SyncConfigParameter", m010Adc3SyncConfigParameter);
                context.Put("adc1ChCongfigOb", this.adc1ChCongfigOb);
                context.Put("adc2ChCongfigOb", this.adc2ChCongfigOb);
                context.Put("adc3ChCongfigOb", this.adc3ChCongfigOb);
                // This is the Timer4 scan again. The Timer6, TimerA, Timer0, USART, SPI and PVD
                // sections that follow match the HC32F448 branch, Lin flag and GCMBuf/PerBuf
                // buffering included.
                this.GetM010Timer4ConfigParametersList();
                bool timer4OCEn = false;
                bool timer4OCLEn = false;
                bool timer4OCHEn = false;
                bool timer4PWMEn = false;
                bool timer4SCEn = false;
                foreach (M010TIMER4ConfigParameter m010TimerConfigParameter4 in this.m010TIMER4ConfigParametersList)
                {
                    foreach (M010TIMER4OCParaMeter m010OCPara4 in m010TimerConfigParameter4.OCConfigList)
                    {
                        if (m010OCPara4.OCEn)
                        {
                            timer4OCEn = true;
                            if (m010OCPara4.OCName.Contains("L"))
                            {
                                timer4OCLEn = true;
                            }
                            if (m010OCPara4.OCName.Contains("H"))
                            {
                                timer4OCHEn = true;
                            }
                        }
                    }
                    using (List<M010TIMER4PWMParameter>.Enumerator enumerator4 = m010TimerConfigParameter4.PWMConfigList.GetEnumerator())
                    {
                        while (enumerator4.MoveNext())
                        {
                            if (enumerator4.Current.PWMEn)
                            {
                                timer4PWMEn = true;
                                break;
                            }
                        }
                        using (List<M010TIMER4SCParameter>.Enumerator enumerator5 = m010TimerConfigParameter4.SCConfigList.GetEnumerator())
                        {
                            while (enumerator5.MoveNext())
                            {
                                if (enumerator5.Current.SCEn)
                                {
                                    timer4SCEn = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                context.Put("timer4OCEn", timer4OCEn);
                context.Put("timer4OCLEn", timer4OCLEn);
                context.Put("timer4OCHEn", timer4OCHEn);
                context.Put("timer4PWMEn", timer4PWMEn);
                context.Put("timer4SCEn", timer4SCEn);
                context.Put("m010TIMER4ConfigParametersList", this.m010TIMER4ConfigParametersList);
                this.GetM010Timer6ConfigParametersList();
                Timer6HwTrigEvtParameter timer6HwTrigEvtParameter = this.GetTimer6HwTrigEvtParameter();
                bool timer6PWMEn = false;
                bool timer6DTEn = false;
                bool timer6VPEn = false;
                bool timer6ScmBufEn = false;
                bool timer6EMBEn = false;
                bool timer6ZMaskEn = false;
                foreach (M010TIMER6ConfigParameter m010TimerConfigParameter6 in this.m010TIMER6ConfigParametersList)
                {
                    if (m010TimerConfigParameter6.DEn) timer6DTEn = true;
                    if (m010TimerConfigParameter6.ZMaskCycle != "FUNC_INVD") timer6ZMaskEn = true;
                    if (m010TimerConfigParameter6.VPerCnt != "CNT_INVD" && m010TimerConfigParameter6.VPerCon != "INVD") timer6VPEn = true;
                    foreach (M010TIMER6CmpConfigParameter m010TimerConfigParameter6Cmp in m010TimerConfigParameter6.M010TIMER6CmpConfigParameters)
                    {
                        if (m010TimerConfigParameter6Cmp.GCMEn)
                        {
                            if (m010TimerConfigParameter6Cmp.FunMode == "CMP_OUTPUT")
                            {
                                timer6PWMEn = true;
                                if (m010TimerConfigParameter6Cmp.EMBCtrl != "NORMAL") timer6EMBEn = true;
                            }
                            if (m010TimerConfigParameter6Cmp.GCMBuf != "DISABLE") timer6ScmBufEn = true;
                        }
                        if (m010TimerConfigParameter6Cmp.SCMEn)
                        {
                            if (m010TimerConfigParameter6Cmp.SCMBuf != "DISABLE") timer6ScmBufEn = true;
                        }
                    }
                    if (m010TimerConfigParameter6.PerBuf != "DISABLE") timer6ScmBufEn = true;
                }
                context.Put("timer6PWMEn", timer6PWMEn);
                context.Put("timer6DTEn", timer6DTEn);
                context.Put("timer6VPEn", timer6VPEn);
                context.Put("timer6ScmBufEn", timer6ScmBufEn);
                context.Put("timer6EMBEn", timer6EMBEn);
                context.Put("timer6ZMaskEn", timer6ZMaskEn);
                context.Put("m010TIMER6ConfigParametersList", this.m010TIMER6ConfigParametersList);
                context.Put("timer6HwTrigEvtParameter", timer6HwTrigEvtParameter);
                this.GetM010TimerAConfigParametersList();
                TimerAHwTrigEvtParameter timerAHwTrigEvtParameter = this.GetTimerAHwTrigEvtParameter();
                bool timerAPWMEn = false;
                foreach (M010TIMERAConfigParameter m010TIMERAConfigParameter in this.m010TIMERAConfigParametersList)
                {
                    using (List<M010TIMERACmpConfigParameter>.Enumerator enumerator7 = m010TIMERAConfigParameter.M010TIMERACmpConfigParameters.GetEnumerator())
                    {
                        while (enumerator7.MoveNext())
                        {
                            if (enumerator7.Current.CMPEn && enumerator7.Current.FunMode == "CMP")
                            {
                                timerAPWMEn = true;
                                break;
                            }
                        }
                    }
                }
                context.Put("timerAPWMEn", timerAPWMEn);
                context.Put("m010TIMERAConfigParametersList", this.m010TIMERAConfigParametersList);
                context.Put("timerAHwTrigEvtParameter", timerAHwTrigEvtParameter);

                this.GetM010Timer0ConfigParametersList();
                Timer0HwTrigEvtParameter timer0HwTrigEvtParameter = this.GetTimer0HwTrigEvtParameter();
                context.Put("m010TIMER0ConfigParametersList", this.m010TIMER0ConfigParametersList);
                context.Put("timer0HwTrigEvtParameter", timer0HwTrigEvtParameter);
                this.GetM010USARTConfigParametersList();
                bool usartUart = false;
                bool usartMultiprocessor = false;
                bool usartSmartcard = false;
                bool usartClocksync = false;
                bool usartLin = false;
                foreach (M010USARTConfigParameter m010USARTConfigParameter in this.m010USARTConfigParametersList)
                {
                    if (m010USARTConfigParameter.En)
                    {
                        if (m010USARTConfigParameter.FunMode == "UART")
                        {
                            usartUart = true;
                        }
                        if (m010USARTConfigParameter.FunMode == "Multiprocessor")
                        {
                            usartMultiprocessor = true;
                        }
                        if (m010USARTConfigParameter.FunMode == "Smartcard")
                        {
                            usartSmartcard = true;
                        }
                        if (m010USARTConfigParameter.FunMode == "Clocksync")
                        {
                            usartClocksync = true;
                        }
                        if (m010USARTConfigParameter.FunMode == "Lin")
                        {
                            usartLin = true;
                        }
                    }
                }
                context.Put("usartUart", usartUart);
                context.Put("usartMultiprocessor", usartMultiprocessor);
                context.Put("usartSmartcard", usartSmartcard);
                context.Put("usartClocksync", usartClocksync);
                context.Put("usartLin", usartLin);
                context.Put("m010USARTConfigParametersList", this.m010USARTConfigParametersList);
                this.GetM010I2CConfigParametersList();
                context.Put("m010I2CConfigParametersList", this.m010I2CConfigParametersList);
                this.GetM010SPIConfigParametersList();
                bool spiDelay = false;
                foreach (M010SPIConfigParameter m010SPIConfigParameter in this.m010SPIConfigParametersList)
                {
                    if (m010SPIConfigParameter.En)
                    {
                        if (m010SPIConfigParameter.MasterSlave == "MASTER")
                        {
                            spiDelay = true;
                        }
                    }
                }
                context.Put("spiDelay", spiDelay);
                context.Put("m010SPIConfigParametersList", this.m010SPIConfigParametersList);
                this.GetM010PVDConfigParametersList();
                bool nmiEn = false;
                foreach (M010PVDConfigParameter m010PVDConfigParameter in this.m010PVDConfigParametersList)
                {
                    if (m010PVDConfigParameter.En)
                    {
                        if (m010PVDConfigParameter.ExceptionType == "NMI")
                        {
                            nmiEn = true;
                        }
                    }
                }
                context.Put("nmiEn", nmiEn);
                context.Put("m010PVDConfigParametersList", this.m010PVDConfigParametersList);
                RTCConfig m010RTCConfigParameters = this.GetM010RTCConfigParameters();
                context.Put("m010RTCConfigParameters", m010RTCConfigParameters);
			// EMB entries are split by family for this part. Enabled "0" to "5" set embHRPWMEn,
			// "6" or "7" set embTimer6En, and "8" sets embTimer4En. The emb0En and emb123En keys
			// used elsewhere are not put here.
			bool embHRPWMEn = false;
			bool embTimer6En = false;
			bool embTimer4En = false;
			this.GetM010EMBConfigParametersList();
			foreach (M010EMBConfigParameter m010EMBConfigParameter in this.m010EMBConfigParametersList)
			{
				if ((m010EMBConfigParameter.Name == "0" || m010EMBConfigParameter.Name == "1" ||
					m010EMBConfigParameter.Name == "2" || m010EMBConfigParameter.Name == "3" ||
					m010EMBConfigParameter.Name == "4" || m010EMBConfigParameter.Name == "5") && m010EMBConfigParameter.En) embHRPWMEn = true;
				if ((m010EMBConfigParameter.Name == "6" || m010EMBConfigParameter.Name == "7") && m010EMBConfigParameter.En) embTimer6En = true;
				if (m010EMBConfigParameter.Name == "8" && m010EMBConfigParameter.En) embTimer4En = true;
			}
			context.Put("embHRPWMEn", embHRPWMEn);
			context.Put("embTimer6En", embTimer6En);
			context.Put("embTimer4En", embTimer4En);
			context.Put("m010EMBConfigParametersList", this.m010EMBConfigParametersList);
			bool normalStc = false;
			bool scanStc = false;
			bool windowStc = false;
			bool blankWindowStc = false;
			bool cmp12En = false;
			bool cmp34En = false;
			// Comparator flags are computed as in the HC32F448 branch, with Scan counted as
			// normal.
			this.GetM010CMPConfigParametersList();
			foreach (M010CMPConfigParameter m010CMPConfigParameter in this.m010CMPConfigParametersList)
			{
				if (m010CMPConfigParameter.En && (m010CMPConfigParameter.WorkMode == "Normal" || m010CMPConfigParameter.WorkMode == "Scan")) normalStc = true;
				if (m010CMPConfigParameter.En && m010CMPConfigParameter.WorkMode == "Scan") scanStc = true;
				if (m010CMPConfigParameter.En && m010CMPConfigParameter.WorkMode == "Window") windowStc = true;
				if (m010CMPConfigParameter.En && m010CMPConfigParameter.BlankWindowEn) blankWindowStc = true;
				if ((m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "1") || (m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "2")) cmp12En = true;
				if ((m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "3") || (m010CMPConfigParameter.En && m010CMPConfigParameter.Name == "4")) cmp34En = true;
			}
			context.Put("normalStc", normalStc);
			context.Put("scanStc", scanStc);
			context.Put("windowStc", windowStc);
			context.Put("blankWindowStc", blankWindowStc);
			context.Put("cmp12En", cmp12En);
			context.Put("cmp34En", cmp34En);
			context.Put("m010CMPConfigParametersList", this.m010CMPConfigParametersList);
			bool chEn = false;
			this.GetM020DACConfigParametersList();
			foreach (M020DACConfigParameter m020DACConfigParameter in this.m020DACConfigParametersList)
			{
				foreach (M020DACChConfigParameter m020DACChConfigParameter in m020DACConfigParameter.M020DACChConfigParameters)
				{
					if (m020DACChConfigParameter.En)
					{
						chEn = true;
						break;
					}
				}
			}
			context.Put("chEn", chEn);
			context.Put("m020DACConfigParametersList", this.m020DACConfigParametersList);
			// CAN RAM configuration is fetched before the MCAN list, and both are put for this
			// part without conditions.
			F334CanRamConfigParameter f334CanRamConfigParameter = this.GetF334CanRamConfigParameter();
			this.GetM032MCANConfigParametersList();
			context.Put("f334CanRamConfigParameter", f334CanRamConfigParameter);
			context.Put("m032MCANConfigParametersList", this.m032MCANConfigParametersList);
			// The HRPWM result is one object, from which EEConfigList, PHSBCond and SWSyncStart
			// are read. Per-unit settings come from the field this.m039HRPWMConfigParameterList in
			// the loop below.
			M039HRPWMConfigParameter m039HRPWMConfigParameter = this.GetM039HRPWMConfigParametersList();
			// eeEn is true for any EE entry whose En string is exactly "ENABLE", and the scan
			// stops at the first.
			bool eeEn = false;
			foreach (M039HRPWMEEConfigParameter m039HRPWMEEConfigParameter in m039HRPWMConfigParameter.EEConfigList)
			{
				if (m039HRPWMEEConfigParameter.En == "ENABLE")
				{
					eeEn = true;
					break;
				}
			}
			bool pwmEn = false;
			bool dtEn = false;
			bool bufEn = false;
			bool dlyEn = false;
			bool vpEn = false;
			bool dacEn = false;
			bool phEn = false;
			bool phBEn = false;
			bool embEn = false;
			// phBEn depends only on the top-level PHSBCond, so it can be true even when every unit
			// is disabled.
			if (m039HRPWMConfigParameter.PHSBCond != "INVD")
				phBEn = true;
			// Disabled units are skipped entirely. They add no flags and keep whatever SyncStart
			// they already held, because the reset below is reached only for enabled units.
			foreach (M039HRPWMCMParameter m039HRPWMCMConfig in this.m039HRPWMConfigParameterList)
			{
				if (!m039HRPWMCMConfig.En)
					continue;
				if (m039HRPWMCMConfig.DTCEn == "ENABLE")
				{
					dtEn = true;
				}
				// bufEn is set when any of eight buffer settings is on. The two dead-time buffer
				// switches compare with "ON"; the other six compare with "ENABLE".
				if (m039HRPWMCMConfig.DTBENU == "ON" || m039HRPWMCMConfig.DTBEND == "ON" ||
					m039HRPWMCMConfig.AEBEN == "ENABLE" || m039HRPWMCMConfig.BFBEN == "ENABLE" ||
					m039HRPWMCMConfig.PERBEN == "ENABLE" || m039HRPWMCMConfig.CTLBEN == "ENABLE" ||
					m039HRPWMCMConfig.SPABEN == "ENABLE" || m039HRPWMCMConfig.SPBBEN == "ENABLE")
				{
					bufEn = true;
				}
				if (m039HRPWMCMConfig.DlyEn == "ENABLE")
				{
					dlyEn = true;
				}
				// vpEn and dacEn use sentinel tests like Timer6: any value other than "INVD", null
				// included, counts as on.
				if (m039HRPWMCMConfig.VPerPCNTE != "INVD")
				{
					vpEn = true;
				}
				if (m039HRPWMCMConfig.DACSRC != "INVD")
				{
					dacEn = true;
				}
				// Unit "1" never sets phEn, whatever its PHCMPSEL. Any other enabled unit sets it
				// when PHCMPSEL is not "NONE".
				if (m039HRPWMCMConfig.Name != "1")
				{
					if (m039HRPWMCMConfig.PHCMPSEL != "NONE")
						phEn = true;
				}
				// SyncStart is cleared and recomputed from SWSyncStart on every call, so the
				// template sees only the current selection. The unit objects live in the shared
				// list, so the value stays on them afterwards.
				m039HRPWMCMConfig.SyncStart = false;
				// SWSyncStart is split on '|' without trimming the start of each piece. Empty
				// pieces, such as the one after a trailing '|', are skipped.
				string[] sywStartCMlList = m039HRPWMConfigParameter.SWSyncStart.Split('|');
				foreach (string sywStartCMl in sywStartCMlList)
				{
					if (sywStartCMl == "")
					{
						continue;
					}
					// The unit name is taken from five characters past the first underscore.
					// IndexOf runs on the untrimmed piece, but TrimEnd only drops trailing
					// whitespace, so the offset still lines up. For example, "ABCD_EFGH3 " trims
					// to "ABCD_EFGH3", the underscore is at 4, the substring starts at 9 and
					// yields "3", matching unit "3". A piece without an underscore starts at 4,
					// and a piece shorter than the offset throws ArgumentOutOfRangeException.
					string cmlName = sywStartCMl.TrimEnd().Substring(sywStartCMl.IndexOf("_") + 5);
					if (cmlName == m039HRPWMCMConfig.Name)
					{
						m039HRPWMCMConfig.SyncStart = true;
						break;
					}
				}
				// Only enabled channels count. Mode "PWM" sets pwmEn, and an EMBC other than
				// "NONE" sets embEn.
				foreach (M039HRPWMCHParameter m039HRPWMChConfig in m039HRPWMCMConfig.ChConfigList)
				{
					if (m039HRPWMChConfig.En)
					{
						if (m039HRPWMChConfig.Mode == "PWM")
						{
							pwmEn = true;
						}
						if (m039HRPWMChConfig.EMBC != "NONE")
						{
							embEn = true;
						}
					}
				}
			}
			context.Put("eeEn", eeEn);
			context.Put("pwmEn", pwmEn);
			context.Put("dtEn", dtEn);
			context.Put("bufEn", bufEn);
			context.Put("dlyEn", dlyEn);
			context.Put("vpEn", vpEn);
			context.Put("dacEn", dacEn);
			context.Put("phEn", phEn);
			context.Put("phBEn", phBEn);
			context.Put("embEn", embEn);
			context.Put("m039HRPWMConfigParameter", m039HRPWMConfigParameter);
			M010WDTConfigParameter m010WDTConfigParameter = this.GetM010WDTConfigParametersList();
			context.Put("m010WDTConfigParameter", m010WDTConfigParameter);
			M010WDTConfigParameter m010SWDTConfigParameter = this.GetM010SWDTConfigParametersList();
			context.Put("m010SWDTConfigParameter", m010SWDTConfigParameter);
			context.Put("eirqCongfigObNum", this.eirqCongfigOb.Count<EIRQConfig>());
			context.Put("eirqCongfigOb", this.eirqCongfigOb);
			List<ModulePins> iPList = this.GetIPList();
			context.Put("IPList", iPList);
			context.Put("Date", DateTime.Now.ToString("yyyy-MM-dd"));
			// Scheme parameters are loaded only here and only when isScheme is set. Each known
			// scheme name loads its XML from a relative path made of the scheme folder, the name
			// and " para.xml", and puts the result under its own key. Three names must match
			// exactly, the LLC test only needs the prefix (trailing space included), and an
			// unknown name adds nothing.
			if (this.isScheme)
			{
				if (this.selectedScheme == "隔离DCDC DAB")
				{
					DAB dab = this.GetDABPara("scheme\\" + this.selectedScheme + " para.xml");
					context.Put("dab", dab);
				}
				if (this.selectedScheme == "AC-DC CCM")
				{
					ACDC acdc = this.GetACDCPara("scheme\\" + this.selectedScheme + " para.xml");
					context.Put("acdc", acdc);
				}
				if (this.selectedScheme.Contains("隔离DCDC 全桥LLC "))
				{
					LLC llc = this.GetLLCPara("scheme\\" + this.selectedScheme + " para.xml");
					context.Put("llc", llc);
				}
				if (this.selectedScheme == "非隔离DCDC 四开关buckboost")
				{
					FSBB fsbb = this.GetFSBBPara("scheme\\" + this.selectedScheme + " para.xml");
					context.Put("fsbb", fsbb);
				}
			}
			}else if (this.selectedFootPrint.Name.Contains("HC32F4A8") || this.selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // HC32F4A8 and HC32A4A8 get only the base set: pins, GPIO, clock, interrupts with
                // the shared list, DMA, external interrupts, IP list and Date. No peripheral
                // configuration keys are put.
                List<string> pinFuncList = this.GetPinFuncList();
                context.Put("PinFuncList", pinFuncList);
                context.Put("gpioCongfigObNum", gpioConfigOb.Count<GPIOConfig>());
                context.Put("gpioCongfigOb", gpioConfigOb);
                L010ClockConfigure clockConfigure = this.GetL010ClockConfigure();
                hrc = clockConfigure.HRC;
                xtal = clockConfigure.XTAL;
                context.Put("ClockConfigure", clockConfigure);
                context.Put("intcCongfigObNum", this.intcCongfigOb.Count<INTCConfig>());
                bool intcConfigObNoneShareExist = false;
                foreach (INTCConfig config in this.intcCongfigOb)
                {
                    if (config.IRQnType == "Global" || config.IRQnType == "Group")
                    {
                        intcConfigObNoneShareExist = true;
                        break;
                    }
                }
                context.Put("intcConfigObNoneShareExist", intcConfigObNoneShareExist);
                List<INTCConfig> shareIntOb = new List<INTCConfig>();
                foreach (INTCConfig intcConfig in this.intcCongfigOb)
                {
                    if (intcConfig.IRQnType == "Share")
                    {
                        if (shareIntOb.Where((INTCConfig intc) => intc.IRQn == intcConfig.IRQn).Count<INTCConfig>() == 0) shareIntOb.Add(intcConfig);
                    }
                }
                context.Put("intcCongfigOb", this.intcCongfigOb);
                context.Put("shareIntOb", shareIntOb);
                DMAEn dmaEn = this.GetDmaEn();
                context.Put("dmaEn", dmaEn);
                context.Put("dmaCongfigOb", this.dmaCongfigOb);
                context.Put("eirqCongfigObNum", this.eirqCongfigOb.Count<EIRQConfig>());
                context.Put("eirqCongfigOb", this.eirqCongfigOb);
                List<ModulePins> iPList = this.GetIPList();
                context.Put("IPList", iPList);
                context.Put("Date", DateTime.Now.ToString("yyyy-MM-dd"));
            }
            else if (this.selectedFootPrint.Name.Contains("HC32F002")) //F002
			{
				// HC32F002 uses its own L022-style getters and keys and puts no Date.
				// configuredIPList feeds both GetIncludeFileList and GetIPList, so it is fetched
				// first.
				List<ModulePins> configuredIPList = this.GetConfiguredIPList();
				List<string> includeFileList = this.GetIncludeFileList(configuredIPList);
				List<ModulePins> iPList = this.GetIPList(configuredIPList);
				List<string> configuredGPIOPortList = this.GetConfiguredGPIOPortList();
				List<string> pinFuncList = this.GetPinFuncList();
				List<string> sysCtrlFuncList = this.GetSysCtrlFuncList();
				L022ClockConfigure clockConfigure = this.GetL022ClockConfigure();
				L022ADCConfigParameter adcConfigParameter = this.GetL022ADCConfigParameter();
				LVDConfigParameter lvdConfigParameter = this.GetLVDConfigParameter();
				LPUARTConfigParameter lpuart0ConfigParameter = this.GetLPUARTConfigParameter(this.lpuart0ConfigOb);
				LPUARTConfigParameter lpuart1ConfigParameter = this.GetLPUARTConfigParameter(this.lpuart1ConfigOb);
				SPIConfigParameter spiConfigParameter = this.GetSPIConfigParameter(this.spiConfigOb);
				I2CConfigParameter i2cConfigParameter = this.GetI2CConfigParameter(this.i2cConfigOb);
				// All four ATIM objects start as fresh defaults and all four are put in the
				// context. The switch replaces only the one its mode uses. A Value matching no
				// case leaves all four at their defaults.
				ATIMTimerConfigParameter atimTimerConfigParameter = new ATIMTimerConfigParameter();
				ATIMPWCConfigParameter atimPWCConfigParameter = new ATIMPWCConfigParameter();
				ATIMCapConfigParameter atimCapConfigParameter = new ATIMCapConfigParameter();
				ATIMCmpConfigParameter atimCmpConfigParameter = new ATIMCmpConfigParameter();
				// The capture and compare cases come in pairs that fill the same object from
				// different collections. Capture reads atim3SawCapConfigOb or atim3TriCapConfigOb,
				// and compare reads atim3SawCmpConfigOb or atim3TriCmpConfigOb. Templates can tell
				// the variants apart only through atim3WorkModeParameter.
				switch (this.atim3WorkModeParameter.Value)
				{
				case "基本定时器":
					atimTimerConfigParameter = this.GetATIMTimerConfigParameter(this.atim3TimerConfigOb);
					break;
				case "PWC":
					atimPWCConfigParameter = this.GetATIMPWCConfigParameter(this.atim3PwcConfigOb);
					break;
				case "锯齿波捕获输入":
					atimCapConfigParameter = this.GetATIMCapConfigParameter(this.atim3SawCapConfigOb);
					break;
				case "锯齿波比较输出":
					atimCmpConfigParameter = this.GetATIMCmpConfigParameter(this.atim3SawCmpConfigOb);
					break;
				case "三角波捕获输入":
					atimCapConfigParameter = this.GetATIMCapConfigParameter(this.atim3TriCapConfigOb);
					break;
				case "三角波比较输出":
					atimCmpConfigParameter = this.GetATIMCmpConfigParameter(this.atim3TriCmpConfigOb);
					break;
				}
				GTIMConfigParameter gtimConfigParameter = this.GetGTIMConfigParameter();
				BTIMConfigParameter btim3ConfigParameter = this.GetBTIM3ConfigParameter();
				BTIMConfigParameter btim4ConfigParameter = this.GetBTIM4ConfigParameter();
				BTIMConfigParameter btim5ConfigParameter = this.GetBTIM5ConfigParameter();
				CTRIMConfigParameter ctrimConfigParameter = this.GetCTRIMConfigParameter();
				context.Put("includeFileList", includeFileList);
				context.Put("IPList", iPList);
				context.Put("PortList", configuredGPIOPortList);
				context.Put("PinFuncList", pinFuncList);
				context.Put("SysCtrlFuncList", sysCtrlFuncList);
				context.Put("ClockConfigure", clockConfigure);
				// Unlike the other branches, this one passes the unfiltered gpioCongfigOb, so
				// entries with GenCode "NO" reach the templates.
				context.Put("gpioCongfigOb", this.gpioCongfigOb);
				context.Put("tclkConfigOb", this.tclkConfigOb);
				context.Put("adcConfigParameter", adcConfigParameter);
				context.Put("lvdConfigParameter", lvdConfigParameter);
				context.Put("lpuart0ConfigParameter", lpuart0ConfigParameter);
				context.Put("lpuart1ConfigParameter", lpuart1ConfigParameter);
				context.Put("spiConfigParameter", spiConfigParameter);
				context.Put("i2cConfigParameter", i2cConfigParameter);
				context.Put("atim3WorkModeParameter", this.atim3WorkModeParameter);
				context.Put("atimTimerConfigParameter", atimTimerConfigParameter);
				context.Put("atimPWCConfigParameter", atimPWCConfigParameter);
				context.Put("atimCapConfigParameter", atimCapConfigParameter);
				context.Put("atimCmpConfigParameter", atimCmpConfigParameter);
				context.Put("gtimConfigParameter", gtimConfigParameter);
				context.Put("btim3ConfigParameter", btim3ConfigParameter);
				context.Put("btim4ConfigParameter", btim4ConfigParameter);
				context.Put("btim5ConfigParameter", btim5ConfigParameter);
				context.Put("ctrimConfigParameter", ctrimConfigParameter);
			}
			else if (this.selectedFootPrint.Name.Contains("HC32F052")) //F052
			{
				// HC32F052 puts only includeFileList, using the parameterless overload. hrc and
				// xtal stay empty.
				List<string> includeFileList = this.GetIncludeFileList();
				context.Put("includeFileList", includeFileList);
            }
            // Every top-level file in the template folder is handled by name. In normal mode only
            // some files are rendered and the rest are ignored. In scheme mode listed files are
            // rendered, hc32f3xx_conf.h is skipped, and all others are copied as they are.
            foreach (FileInfo file in srcDir.GetFiles())
			{
				if (!this.isScheme)
				{
					// Contains is case-sensitive and matches anywhere in the name, so any file
					// with "main" in its name, not only main.c, is rendered.
					if (file.Name.Contains("main") || file.Name == "ddl_device.h")
					{
						string fileName = file.Name;
						// The output keeps the template's file name, joined to targetPath with a
						// backslash.
						string targetFile = string.Format("{0}\\{1}", targetPath, fileName);
						// The template is loaded by bare name through the file loader rooted at
						// sourcePath and read as UTF-8.
						Template t = velocity.GetTemplate(file.Name, "UTF-8");
						// FileMode.Create truncates or replaces any existing file of that name.
						StreamWriter streamWriter = new StreamWriter(new FileStream(targetFile, FileMode.Create), System.Text.Encoding.GetEncoding("UTF-8"));
						t.Merge(context, streamWriter);
						// Closing the writer flushes the merged text and also closes the
						// FileStream beneath it.
						streamWriter.Close();
						// Each rendered file is logged in purple with its full target path and a
						// fixed suffix. Copied files are not logged.
						this.LogInfo(targetFile + "生成完成!", Brushes.Purple);
					}
				}
				else
				{
					string fileName = file.Name;
					string targetFile = string.Format("{0}\\{1}", targetPath, fileName);
					// Scheme main.c and the DAB files are read and written as UTF-8, like the
					// normal-mode templates.
					if (file.Name == "main.c" || file.Name == "DAB_Para_def.h" || file.Name == "DAB_Calibration.h" ||
						file.Name == "DAB_Protect.h" || file.Name == "DAB_Control.h")
					{
					
						Template t = velocity.GetTemplate(file.Name, "UTF-8");
						StreamWriter streamWriter = new StreamWriter(new FileStream(targetFile, FileMode.Create), System.Text.Encoding.GetEncoding("UTF-8"));
						t.Merge(context, streamWriter);
						streamWriter.Close();
						this.LogInfo(targetFile + "生成完成!", Brushes.Purple);
					}
					else if (file.Name == "POWER_Para_def.h" || file.Name == "POWER_Calibration.h" || file.Name == "POWER_Protect.h" ||
						file.Name == "POWER_Control.h" || file.Name == "POWER_Control.c" || file.Name == "table.c" 
						|| file.Name == "LLC_IL_Para_def.h" || file.Name == "LLC_IL_Calibration.h" || file.Name == "LLC_IL_Protect.h" 
						|| file.Name == "LLC_IL_Product.h" || file.Name == "LLC_IL_Control.h" 
						|| file.Name == "FSBB_Product.h" || file.Name == "FSBB_Calibration.h" || file.Name == "FSBB_control.h" || file.Name == "FSBB_Protect.h"
						|| file.Name == "FSBB_Para_def.h")
					{
						// The power-stage, LLC and FSBB files use GB2312 for both reading and
						// writing. On .NET Core and later, GetEncoding("GB2312") needs the
						// code-pages provider registered.
						Template t = velocity.GetTemplate(file.Name, "GB2312");//自己门输出用gb2312
						StreamWriter streamWriter = new StreamWriter(new FileStream(targetFile, FileMode.Create), System.Text.Encoding.GetEncoding("GB2312"));
						t.Merge(context, streamWriter);
						streamWriter.Close();
						this.LogInfo(targetFile + "生成完成!", Brushes.Purple);
					}	
					else
					{
						// hc32f3xx_conf.h is neither rendered nor copied in scheme mode, so any
						// existing copy in targetPath is left untouched.
						if (file.Name == "hc32f3xx_conf.h")
						{
							continue;
						}
						// Every other file is copied byte for byte, overwriting any file of the
						// same name in targetPath.
						File.Copy(file.FullName, targetFile, true);
					}
				}
			}
		}
	}
}
