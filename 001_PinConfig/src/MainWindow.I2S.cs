/*
 * Builds the I2S settings panel for the supported HC32 footprints and keeps each I2S unit's
 * parameter collection, its interrupt-source entries and its code-generation record in step.
 * ShowI2SConfig builds the panel: a top row with a unit selector and an enable checkbox, then a
 * one-row work-mode list and a list for the other parameters. The three named controls are
 * registered so the handlers can find them with FindName. The top DockPanel's DataContext holds
 * the unit being edited, and every handler reads it back. GetM010I2SConfigParametersList later
 * copies each unit's values by parameter name into m010I2SConfigParametersList.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO.Compression;

// for hsp code gen
using NPOI.XSSF.UserModel;
namespace PinConfig
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : Window
	{
		private void ShowI2SConfig()
		{
			// Anything built earlier in the module area is dropped, so each call rebuilds the I2S
			// panel from scratch.
			stackPanel_ModuleConfig.Children.Clear();
			//I2S操作
			if(selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") 
			|| selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
			|| selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
			{
				i2sxConfigOb[0].Value = "I2S1";

				//刚开始构造一边的I2SX模块，让其配置URWP可以初始赋值
				try{
					//程序在正确执行过程中形式不会抛出异常，但是如果再动态图中配置后删除资源了就不会再加载时执行构造函数，从而导致如下两句没有注册名称的作用域。
					//出错误得防止一下，相当于初始化吧！这么弄很烦啊 0.0
					this.UnregisterName("dockPanel_I2S");
					// UnregisterName throws when a name is not registered, and the empty catch
					// swallows that. RegisterName below would throw on a name that is still
					// registered.
					this.UnregisterName("listView_I2SMode");
					this.UnregisterName("listView_I2S");
				}catch{}
				// The outer Grid's height follows the module area's ActualHeight through
				// ModuleConfigHeightConverter.
				System.Windows.Controls.Grid i2sGrid = new System.Windows.Controls.Grid();
				i2sGrid.Margin = new System.Windows.Thickness(3);
				Binding gridHeightBind = new Binding("ActualHeight");
				gridHeightBind.Source = stackPanel_ModuleConfig;
				gridHeightBind.Converter = new ModuleConfigHeightConverter();
				gridHeightBind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				i2sGrid.SetBinding(System.Windows.FrameworkElement.HeightProperty, gridHeightBind);
				
				
				//定义整体布局
				System.Windows.Controls.StackPanel sp_I2S = new System.Windows.Controls.StackPanel();
				
				//上边布局是模块切换布局
				System.Windows.Controls.DockPanel dp_InterfaceSelectConfing = new System.Windows.Controls.DockPanel();
				//给模块切换布局面板命名，为了区分出来后边I2S的布局面板，否则切换找名称无法区分
				this.RegisterName("dockPanel_I2S",dp_InterfaceSelectConfing);
				// Handlers read this DockPanel's DataContext as the current unit's collection. It
				// starts as i2s1ConfigOb, which matches the "I2S1" set in the selector above.
				dp_InterfaceSelectConfing.Background = Brushes.LightSteelBlue;
				dp_InterfaceSelectConfing.LastChildFill = false;
				dp_InterfaceSelectConfing.DataContext = i2s1ConfigOb;
				sp_I2S.Children.Add(dp_InterfaceSelectConfing);
				//构造上边模块切换内部控件，就是最上边那一行
				//先是文字提示标签
				System.Windows.Controls.TextBlock tb_context = new System.Windows.Controls.TextBlock();
				tb_context.FontSize = 14;	// 字体大小
				tb_context.Text = "模块单元：";	// 文本内容
				tb_context.Margin = new System.Windows.Thickness(3,0,3,0);
				DockPanel.SetDock(tb_context, Dock.Left);
				dp_InterfaceSelectConfing.Children.Add(tb_context);
				//模块单元ComboBox控件
				System.Windows.Controls.ComboBox cb_i2xx = new System.Windows.Controls.ComboBox();
				cb_i2xx.FontSize = 12;	// 字体大小
				cb_i2xx.Width = 76;
				cb_i2xx.Margin = new System.Windows.Thickness(3,0,3,0);
				DockPanel.SetDock(cb_i2xx, Dock.Left);
				cb_i2xx.DataContext = i2sxConfigOb[0];
				// Binding Name gives the ComboBox the parameter's Name.
				// I2SM010ConfigSelectionChanged uses that name to tell the unit selector from the
				// parameter cells.
				cb_i2xx.SetBinding(ComboBox.NameProperty, new Binding("Name"));
				cb_i2xx.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
				cb_i2xx.SetBinding(ComboBox.TextProperty, new Binding("Value"));
				// Passing true for handledEventsToo makes the handler run even when another
				// element has already marked the event handled.
				cb_i2xx.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2SM010ConfigSelectionChanged), true);
				dp_InterfaceSelectConfing.Children.Add(cb_i2xx);
				//使能启用文字提示标签
				System.Windows.Controls.TextBlock tb_context2 = new System.Windows.Controls.TextBlock();
				tb_context2.FontSize = 14;	// 字体大小
				tb_context2.Text = "使能：";	// 文本内容
				tb_context2.Margin = new System.Windows.Thickness(0,0,0,0);
				DockPanel.SetDock(tb_context2, Dock.Left);
				dp_InterfaceSelectConfing.Children.Add(tb_context2);
				//CheckBox使能启用checkbox
				System.Windows.Controls.CheckBox cb_Select = new System.Windows.Controls.CheckBox();
				DockPanel.SetDock(cb_Select, Dock.Left);
				cb_Select.Margin = new System.Windows.Thickness(0,2,3,0);
				// Checked and Unchecked share one handler, which reads IsChecked to tell them
				// apart.
				cb_Select.AddHandler(CheckBox.CheckedEvent, new System.Windows.RoutedEventHandler(I2SM010EnCheckChanged), true);
				cb_Select.AddHandler(CheckBox.UncheckedEvent, new System.Windows.RoutedEventHandler(I2SM010EnCheckChanged), true);
				// No DataContext is set on the checkbox, so it inherits the DockPanel's current
				// unit collection and binds to its En. IsChecked binds TwoWay by default, so
				// ticking it writes En.
				cb_Select.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));//TwoWay模式
				dp_InterfaceSelectConfing.Children.Add(cb_Select);
				
				
				//下边是I2S模块配置布局
				//工作模式选择
				System.Windows.Controls.ListView listView = new System.Windows.Controls.ListView();
				//给listView命名，为了区分出来后
				this.RegisterName("listView_I2SMode",listView);
				listView.Margin = new System.Windows.Thickness(0);
				listView.FontSize = 12;
				// A fixed height of 50 fits the header plus the single work-mode row.
				listView.Height = 50;
				//根据Item去索引对应ItemsSource的元素，那就构造一样规格的配置列表就可以了 
				listView.ItemsSource = new GARLATIXOb<IPParameter>(){i2s1ConfigOb[0]};
				//根据CB是否选中来控制对应模块的整体布局面板可用性
				listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked"){Source = cb_Select});
			
				//通过表格形式就可以构造出LVbaseOnDataGrid，那就构造一样规格的配置列表就可以了 
				GridView gridView = new GridView();
				//第一列参数名称
				GridViewColumn gridviewcol = new GridViewColumn();
				gridviewcol.Header = "名称";
				gridviewcol.Width = 200;
				gridviewcol.DisplayMemberBinding = new Binding("Name");
				gridView.Columns.Add(gridviewcol);
				//第二列参数配置值
				gridviewcol = new GridViewColumn();
				gridviewcol.Header = "配置" ;
				gridviewcol.Width = 233;
				//给第二列定义样式
				FrameworkElementFactory comboboxFactory = new FrameworkElementFactory(typeof(ComboBox));
				comboboxFactory.SetValue(FrameworkElement.WidthProperty, 220.0);
				comboboxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
				comboboxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
				comboboxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
				// ValueEn lets the handler lock a single cell; this happens to indices 11 and 13
				// when transmit or receive is disabled.
				comboboxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
				// Every cell ComboBox shares the handler of the unit selector, so one method
				// dispatches on the cell's Name.
				comboboxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2SM010ConfigSelectionChanged), true);
				DataTemplate combobxDataTemplate = new DataTemplate() { VisualTree = comboboxFactory };
				gridviewcol.CellTemplate = combobxDataTemplate;
				gridView.Columns.Add(gridviewcol);

				listView.Background = Brushes.LightSteelBlue;
				listView.View = gridView;
				sp_I2S.Children.Add(listView);

				listView = new System.Windows.Controls.ListView();
				//给listView命名，为了区分出来后
				this.RegisterName("listView_I2S",listView);
				listView.Margin = new System.Windows.Thickness(0);
				listView.FontSize = 12;
				gridHeightBind = new Binding("ActualHeight");
				gridHeightBind.Source = sp_I2S;
				// The list's height is derived from the parent StackPanel's ActualHeight, passing
				// 80 to the converter.
				gridHeightBind.Converter = new ModuleConfigHeightConverter(80);
				gridHeightBind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				listView.SetBinding(System.Windows.FrameworkElement.HeightProperty, gridHeightBind);
				//根据Item去索引对应ItemsSource的元素，那就构造一样规格的配置列表就可以了 
				listView.ItemsSource = new GARLATIXOb<IPParameter>(){i2s1ConfigOb[1]};
				//根据CB是否选中来控制对应模块的整体布局面板可用性
				listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked"){Source = cb_Select});
				
				//通过表格形式就可以构造出LVbaseOnDataGrid，那就构造一样规格的配置列表就可以了 
				gridView = new GridView();
				// The `as` cast yields null when the resource is missing or is not a Style, and
				// the column headers then use default styling.
				gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;//给列名的样式挂接自己定义的，使其看着正常
				//第一列参数名称
				gridviewcol = new GridViewColumn();
				gridviewcol.Header = "名称";
				gridviewcol.Width = 200;
				gridviewcol.DisplayMemberBinding = new Binding("Name");
				gridView.Columns.Add(gridviewcol);
				//第二列参数配置值
				gridviewcol = new GridViewColumn();
				gridviewcol.Header = "配置" ;
				gridviewcol.Width = 233;
				//给第二列定义样式
				comboboxFactory = new FrameworkElementFactory(typeof(ComboBox));
				comboboxFactory.SetValue(FrameworkElement.WidthProperty, 220.0);
				comboboxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
				comboboxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
				comboboxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
				comboboxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
				comboboxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2SM010ConfigSelectionChanged), true);
				combobxDataTemplate = new DataTemplate() { VisualTree = comboboxFactory };
				gridviewcol.CellTemplate = combobxDataTemplate;
				gridView.Columns.Add(gridviewcol);

				listView.View = gridView;
				sp_I2S.Children.Add(listView);

				i2sGrid.Children.Add(sp_I2S);
				stackPanel_ModuleConfig.Children.Add(i2sGrid);
			}
		}
		private void I2SM010EnCheckChanged(object sender, RoutedEventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			// The interrupt sources are only updated while the checkbox itself is enabled.
			if (cb.IsEnabled)
			{
				DockPanel dp = (DockPanel)this.FindName("dockPanel_I2S");
				// The current unit comes from the DockPanel, so after a unit switch the interrupts
				// of the newly selected unit are affected.
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)dp.DataContext;
				//未勾选的情况下也自动屏蔽使能选项
				if(cb.IsChecked.Value == false) 
				{
					// The unit number is the last character of the collection name; for example,
					// "I2Sx_3" gives "INT_SRC_I2S3_TXIRQOUT". Unticking clears all three sources
					// whatever the interrupt settings are.
					UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_TXIRQOUT",false);
					UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_RXIRQOUT",false);
					UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_ERRIRQOUT",false);
				}
				else
				{
					// Indices 11, 13 and 14 are read as the transmit, receive and error interrupt
					// switches. Only those set to ENABLE are registered again, so ticking the
					// checkbox does not turn on interrupts the user left off.
					if(i2sConfigOb[11].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_TXIRQOUT",true);
					if(i2sConfigOb[13].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_RXIRQOUT",true);
					if(i2sConfigOb[14].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_ERRIRQOUT",true);
				}
			}
		}
		private void I2SM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			// SelectionChanged can fire with nothing selected, for example when a cell's items are
			// replaced. There is nothing to act on then.
			if (cb.SelectedItem == null) return;
			//模块切换后更新决定当前面板显示的DockPanel的DataContext，其他都需要重新刷新ListView的数据
			if (cb.Name == "模块单元")
			{
				// Only the last character of the chosen item is used; for example, "I2S2" selects
				// the collection named "I2Sx_2". First() throws if no collection has that name.
				string i2cModule = cb.SelectedItem.ToString();
				//找与其名称对应的上下文数据，bind数据列出来
				GARLATIXOb<IPParameter> hdsOb= ipConfigObList.Where(ip => ip.Name == "I2Sx_" + i2cModule.Substring(i2cModule.Length-1)).First();
				((DockPanel)this.FindName("dockPanel_I2S")).DataContext = hdsOb;
				//源头绑定任然只有Item的配置值，后面更新的信息依然只在源头这个name的PIN Item中看着那样，Name实际上没有更改过，内存中的第一级对象ipConfigObList没有更改过，当前的Item数量还是固定内存上，只是源头替换了数据来源
				((ListView)this.FindName("listView_I2SMode")).ItemsSource = new GARLATIXOb<IPParameter>(){hdsOb[0]};
				((ListView)this.FindName("listView_I2S")).ItemsSource = new GARLATIXOb<IPParameter>(){hdsOb[1]};
			
			}
			//只有是主从模式时相应位置参数列表的可配置性需要同步，这个地方经修改动态绑定的是数据源的相应对象配置值集合的范围，数据设置后相应的配置位置参数配置选项也会变动
			if (cb.Name == "工作模式选择") 
			{
				// The parameter collection is taken from the DockPanel, so the list matches the
				// unit currently shown.
				string i2sMode = cb.SelectedItem.ToString();
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2S")).DataContext;
				// MASTER lists parameters 1 to 14, and SLAVE drops 1 to 3 and lists 4 to 14. Any
				// other value leaves the list as it was.
				if (i2sMode == "MASTER")
				{
					((ListView)this.FindName("listView_I2S")).ItemsSource = new GARLATIXOb<IPParameter>(){i2sConfigOb[1],i2sConfigOb[2],
					i2sConfigOb[3],i2sConfigOb[4],i2sConfigOb[5],i2sConfigOb[6],i2sConfigOb[7],i2sConfigOb[8],i2sConfigOb[9],
					i2sConfigOb[10],i2sConfigOb[11],i2sConfigOb[12],i2sConfigOb[13],i2sConfigOb[14]};
				}
				else if(i2sMode == "SLAVE")
				{
					((ListView)this.FindName("listView_I2S")).ItemsSource = new GARLATIXOb<IPParameter>(){i2sConfigOb[4],i2sConfigOb[5],
					i2sConfigOb[6],i2sConfigOb[7],i2sConfigOb[8],i2sConfigOb[9],i2sConfigOb[10],i2sConfigOb[11],i2sConfigOb[12],i2sConfigOb[13],i2sConfigOb[14]};
				}
			}
			if (cb.Name == "发送使能") 
			{
				string txFunc = cb.SelectedItem.ToString();
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2S")).DataContext;
				// Turning transmit off forces its interrupt (index 11) to DISABLE and locks that
				// cell. Turning it back on only unlocks the cell; the interrupt stays DISABLE
				// until the user changes it.
				if( txFunc == "DISABLE") {
					i2sConfigOb[11].Value = "DISABLE";
					i2sConfigOb[11].ValueEn = false;
				}
				else{
					i2sConfigOb[11].ValueEn = true;
				}
			}
			if (cb.Name == "发送中断使能") 
			{
				//只有使能时该中断才有效，不然直接复位
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2S")).DataContext;
				// While the unit is disabled the interrupt controller is left alone.
				// I2SM010EnCheckChanged brings it in line when the unit is enabled.
				if(i2sConfigOb.En == true)
				{
					if(cb.SelectedItem.ToString() == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_TXIRQOUT",true);
					else UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_TXIRQOUT",false);
				}
			}
			if (cb.Name == "接受使能") 
			{
				// The same rule applies to receive and its interrupt at index 13: disabling forces
				// DISABLE and locks the cell, and enabling only unlocks it.
				string rxFunc = cb.SelectedItem.ToString();
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2S")).DataContext;
				if( rxFunc == "DISABLE") {
					i2sConfigOb[13].Value = "DISABLE";
					i2sConfigOb[13].ValueEn = false;
				}
				else{
					i2sConfigOb[13].ValueEn = true;
				}
			}
			if (cb.Name == "接受中断使能") 
			{
				//只有使能时该中断才有效，不然直接复位
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2S")).DataContext;
				// As with transmit, the receive interrupt source is only updated while the unit's
				// En is true.
				if(i2sConfigOb.En == true)
				{
					if(cb.SelectedItem.ToString() == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_RXIRQOUT",true);
					else UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_RXIRQOUT",false);
				}
			}
			if (cb.Name == "通讯错误中断使能") 
			{
				//只有使能时该中断才有效，不然直接复位
				GARLATIXOb<IPParameter> i2sConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2S")).DataContext;
				if(i2sConfigOb.En == true)
				{
					// Both ENABLE and any other value are forwarded, so the error interrupt source
					// always mirrors the cell while the unit is enabled.
					if(cb.SelectedItem.ToString() == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_ERRIRQOUT",true);
					else UpdateINTCConfigOB("INT_SRC_I2S"+i2sConfigOb.Name.Substring(i2sConfigOb.Name.Length-1)+"_ERRIRQOUT",false);
				}
			}
		}
		/// <summary>
		/// Each record's Name is the unit suffix: a record named "1" reads the collection "I2Sx_1".
		/// Every lookup uses First(), so a missing collection or parameter name throws.
		/// </summary>
		private void GetM010I2SConfigParametersList()
		{
			foreach (var m010I2SConfigParameter in m010I2SConfigParametersList)
			{
				GARLATIXOb<IPParameter> i2sOb = ipConfigObList.Where(ip => ip.Name == ("I2Sx_" + m010I2SConfigParameter.Name)).First();
				m010I2SConfigParameter.En = i2sOb.En;
				m010I2SConfigParameter.Mode = i2sOb.Where(para => para.Name == "工作模式选择").First().Value;
				m010I2SConfigParameter.ClkSrc = i2sOb.Where(para => para.Name == "时钟源选择").First().Value;
				m010I2SConfigParameter.AudioFreq = i2sOb.Where(para => para.Name == "音频采样频率").First().Value;
				m010I2SConfigParameter.MckOE = i2sOb.Where(para => para.Name == "驱动时钟输出使能").First().Value;
				m010I2SConfigParameter.Protocol = i2sOb.Where(para => para.Name == "通讯协议选择").First().Value;
				m010I2SConfigParameter.TransMode = i2sOb.Where(para => para.Name == "通信方式选择").First().Value;
				m010I2SConfigParameter.ChWidth = i2sOb.Where(para => para.Name == "通道长度选择").First().Value;
				m010I2SConfigParameter.DataWidth = i2sOb.Where(para => para.Name == "数据长度选择").First().Value;
				m010I2SConfigParameter.TransFIFOLvl = i2sOb.Where(para => para.Name == "发送缓冲中断请求水平").First().Value;
				m010I2SConfigParameter.ReceiveFIFOLvl = i2sOb.Where(para => para.Name == "接受缓冲中断请求水平").First().Value;

				//不是很规范的编码，替换过来的,原本是设置好相应选项，直接取repalce替换就行了
				m010I2SConfigParameter.Func = string.Empty;
				// Each enabled flag adds a " | " prefix. With both enabled, " | I2S_FUNC_TX |
				// I2S_FUNC_RX" becomes "I2S_FUNC_TX | I2S_FUNC_RX" after the first three
				// characters are cut. With neither, Func stays empty.
				if(i2sOb.Where(para => para.Name == "发送使能").First().Value == "ENABLE") m010I2SConfigParameter.Func += " | I2S_FUNC_TX";
				if(i2sOb.Where(para => para.Name == "接受使能").First().Value == "ENABLE") m010I2SConfigParameter.Func += " | I2S_FUNC_RX";
				if(m010I2SConfigParameter.Func != string.Empty) m010I2SConfigParameter.Func = m010I2SConfigParameter.Func.Substring(3);
				
				m010I2SConfigParameter.IntType = string.Empty;
				// IntType is built the same way. With all three enabled, Substring(3) leaves
				// "I2S_INT_TX | I2S_INT_RX | I2S_INT_ERR"; with none, the empty string is kept.
				if(i2sOb.Where(para => para.Name == "发送中断使能").First().Value == "ENABLE") m010I2SConfigParameter.IntType += " | I2S_INT_TX";
				if(i2sOb.Where(para => para.Name == "接受中断使能").First().Value == "ENABLE") m010I2SConfigParameter.IntType += " | I2S_INT_RX";
				if(i2sOb.Where(para => para.Name == "通讯错误中断使能").First().Value == "ENABLE") m010I2SConfigParameter.IntType += " | I2S_INT_ERR";
				if(m010I2SConfigParameter.IntType != string.Empty) m010I2SConfigParameter.IntType = m010I2SConfigParameter.IntType.Substring(3);
			}
		}
	}
}
