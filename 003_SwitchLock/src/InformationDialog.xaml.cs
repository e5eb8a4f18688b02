using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace SwitchLock
{
  public class InformationDialog : Window, IComponentConnector
  {
    private double WindowHeight;
    private double WindowWidth;
    internal InformationDialog window_Main;
    internal TextBlock textblock_MainTitle;
    internal Button button_Mini;
    internal Button button_Close;
    internal Button button_OK;
    internal TextBlock TextBlock_Title;
    internal TextBlock TextBlock_Info;
    internal Grid Grid_Detail;
    internal Canvas Canvas_Icon;
    private bool _contentLoaded;

    public InformationDialog(InfoDialogStyle style = InfoDialogStyle.CheckInfo)
    {
      this.InitializeComponent();
      if (style == InfoDialogStyle.CheckInfoDetail)
      {
        this.TextBlock_Title.Text = this.TryFindResource("MUI_SLInfo1").ToString();
        this.TextBlock_Info.Visibility = Visibility.Hidden;
        this.Grid_Detail.Visibility = Visibility.Visible;
        this.Grid_Detail.Height = double.NaN;
      }
      else
      {
        if (style != InfoDialogStyle.WarningInfo)
          return;
        this.Canvas_Icon.Background = (System.Windows.Media.DrawingBrush) this.TryFindResource("WarningIcon");
        this.TextBlock_Title.Text = this.TryFindResource("MUI_SLInfo3").ToString();
        this.TextBlock_Info.Text = this.TryFindResource("MUI_QAInfo3").ToString();
      }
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

    private void button_OK_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// InitializeComponent
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
        return;
      this._contentLoaded = true;
      Application.LoadComponent(this, new Uri("/SwitchLock;component/informationdialog.xaml", UriKind.Relative));
    }

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void IComponentConnector.Connect(int connectionId, object target)
    {
      switch (connectionId)
      {
        case 1:
          this.window_Main = (InformationDialog) target;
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
          this.button_OK = (Button) target;
          this.button_OK.Click += new RoutedEventHandler(this.button_OK_Click);
          break;
        case 7:
          this.TextBlock_Title = (TextBlock) target;
          break;
        case 8:
          this.TextBlock_Info = (TextBlock) target;
          break;
        case 9:
          this.Grid_Detail = (Grid) target;
          break;
        case 10:
          this.Canvas_Icon = (Canvas) target;
          break;
        default:
          this._contentLoaded = true;
          break;
      }
    }
  }
}
