using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace SwitchLock
{
  /// <summary>一个用户控件。</summary>
  public class Loading : UserControl, IComponentConnector
  {
    private Storyboard ShowLoading;
    internal Border border_Loading;
    private bool _contentLoaded;

    public Loading()
    {
      this.InitializeComponent();
      this.ShowLoading = this.TryFindResource("ShowLoading") as Storyboard;
    }

    public void Start()
    {
      this.ShowLoading.Begin();
    }

    public void Stop()
    {
      this.ShowLoading.Stop();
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
      Application.LoadComponent(this, new Uri("/SwitchLock;component/loading.xaml", UriKind.Relative));
    }

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void IComponentConnector.Connect(int connectionId, object target)
    {
      if (connectionId == 1)
        this.border_Loading = (Border) target;
      else
        this._contentLoaded = true;
    }
  }
}
