using Library;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace SwitchLock
{
  public class SwitchLockWindow : Window, IComponentConnector
  {
    private const string NAMEDPIPE_SERVICE_CCOMMAND = "QASvcCommand";
    private static string QA_REG_PATH = "Software\\OEM\\Quick Access";
    private double WindowHeight;
    private double WindowWidth;
    private uint cMsg;
    internal SwitchLockWindow window_Main;
    internal TextBlock textblock_MainTitle;
    internal Button button_Mini;
    internal Button button_Close;
    internal Button button_TurnOn;
    internal Button button_NotNow;
    internal CheckBox CheckBox_DontShow;
    internal Border Border_Loading;
    internal Loading Loading_Namepipe;
    private bool _contentLoaded;

    public SwitchLockWindow()
    {
      this.InitializeComponent();
      this.CheckBox_DontShow.IsChecked = 1 == CSMethods.RegistryCheckLM(SwitchLockWindow.QA_REG_PATH, "DontShowHDDLock");
      this.cMsg = NativeMethods.RegisterWindowMessage("QAEVENT");
    }

    private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      this.DragMove();
    }

    private void window_StateChanged(object sender, EventArgs e)
    {
      this.WindowState = this.WindowState != WindowState.Minimized ? WindowState.Normal : WindowState.Minimized;
    }

    private void button_Close_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void button_Mini_Click(object sender, RoutedEventArgs e)
    {
      this.StateChanged -= new EventHandler(this.window_StateChanged);
      this.WindowState = WindowState.Minimized;
      this.StateChanged += new EventHandler(this.window_StateChanged);
    }

    private void window_Main_SourceInitialized(object sender, EventArgs e)
    {
      this.WindowWidth = this.Width;
      this.WindowHeight = this.Height;
      this.SizeChanged += new SizeChangedEventHandler(this.window_Main_SizeChanged);
    }

    private void window_Main_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      this.Width = this.WindowWidth;
      this.Height = this.WindowHeight;
    }

    private async void button_TurnOn_Click(object sender, RoutedEventArgs e)
    {
      this.Border_Loading.Visibility = Visibility.Visible;
      this.Loading_Namepipe.Start();
      NAMEDPIPE_COMMAND infodata = new NAMEDPIPE_COMMAND();
      infodata.Command = Convert.ToInt32(SERVICE_COMMAND.CMD_HDD_SECURITY);
      infodata.State = 1;
      infodata = await Task.Run(() =>
      {
        CSMethods.SendNamedPipeCommand(ref infodata, NAMEDPIPE_SERVICE_CCOMMAND);
        return infodata;
      });
      if (infodata.Command == 0)
      {
        IntPtr hWnd = NativeMethods.FindWindow(null, "Quick Access ");
        NativeMethods.PostMessage(hWnd, this.cMsg, new IntPtr(14), new IntPtr(1));
        new InformationDialog(InfoDialogStyle.CheckInfo).Show();
      }
      else
        new InformationDialog(InfoDialogStyle.WarningInfo).Show();
      this.Close();
    }

    private void button_NotNow_Click(object sender, RoutedEventArgs e)
    {
      new InformationDialog(InfoDialogStyle.WarningInfo).Show();
      this.Close();
    }

    private async void CheckBox_DontShow_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        NAMEDPIPE_COMMAND infodata = new NAMEDPIPE_COMMAND();
        infodata.Command = Convert.ToInt32(SERVICE_COMMAND.CMD_SET_LM_REGISTRY);
        infodata.State = this.CheckBox_DontShow.IsChecked.Value ? 1 : 0;
        NAMEDPIPE_STRING regInfo = new NAMEDPIPE_STRING();
        regInfo.sKey = SwitchLockWindow.QA_REG_PATH;
        regInfo.sValue = "DontShowHDDLock";
        infodata = await Task.Run(() =>
        {
          CSMethods.SendNamedPipeCommand(ref infodata, NAMEDPIPE_SERVICE_CCOMMAND, regInfo, 10000);
          return infodata;
        });
        if (infodata.Command != 0)
          this.CheckBox_DontShow.IsChecked = !this.CheckBox_DontShow.IsChecked.Value;
      }
      catch
      {
      }
    }

    /// <summary>
    /// InitializeComponent
    /// </summary>
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
        return;
      this._contentLoaded = true;
      Application.LoadComponent(this, new Uri("/SwitchLock;component/switchlockwindow.xaml", UriKind.Relative));
    }

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal Delegate _CreateDelegate(Type delegateType, string handler)
    {
      return Delegate.CreateDelegate(delegateType, this, handler);
    }

    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    void IComponentConnector.Connect(int connectionId, object target)
    {
      switch (connectionId)
      {
        case 1:
          this.window_Main = (SwitchLockWindow) target;
          this.window_Main.StateChanged += new EventHandler(this.window_StateChanged);
          this.window_Main.SourceInitialized += new EventHandler(this.window_Main_SourceInitialized);
          break;
        case 2:
          ((Border) target).MouseLeftButtonDown += new MouseButtonEventHandler(this.Border_MouseLeftButtonDown);
          break;
        case 3:
          this.textblock_MainTitle = (TextBlock) target;
          break;
        case 4:
          this.button_Mini = (Button) target;
          this.button_Mini.Click += new RoutedEventHandler(this.button_Mini_Click);
          break;
        case 5:
          this.button_Close = (Button) target;
          this.button_Close.Click += new RoutedEventHandler(this.button_Close_Click);
          break;
        case 6:
          this.button_TurnOn = (Button) target;
          this.button_TurnOn.Click += new RoutedEventHandler(this.button_TurnOn_Click);
          break;
        case 7:
          this.button_NotNow = (Button) target;
          this.button_NotNow.Click += new RoutedEventHandler(this.button_NotNow_Click);
          break;
        case 8:
          this.CheckBox_DontShow = (CheckBox) target;
          this.CheckBox_DontShow.Click += new RoutedEventHandler(this.CheckBox_DontShow_Click);
          break;
        case 9:
          this.Border_Loading = (Border) target;
          break;
        case 10:
          this.Loading_Namepipe = (Loading) target;
          break;
        default:
          this._contentLoaded = true;
          break;
      }
    }
  }
}
