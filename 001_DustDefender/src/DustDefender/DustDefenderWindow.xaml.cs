/*
 * Runs a WPF window that shows the fan's dust-cleaning state and lets the user start a clean. It
 * talks to a service over named pipes through CSMethods.SendNamedPipeCommand, always on a
 * background task, then updates the UI from the reply. At SourceInitialized the window asks for
 * the current fan state, builds two dispatcher timers, hooks window messages so it can ask again
 * after resume, and subscribes to a WMI event that reports when cleaning starts or ends. The
 * timers must exist before the WMI subscription, because the event handler can start ShowFanTimer.
 * On close the WMI watcher is stopped and released.
 */
using System;
using System.Threading.Tasks;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Library;
using Microsoft.Win32;

namespace DustDefender
{
    /// <summary>
    ///     Interaction logic for DustDefenderWindow.xaml
    /// </summary>
    public partial class DustDefenderWindow : Window
    {
        private static string QA_REG_PATH = @"Software\OEM\Quick Access";
        private const string NAMEDPIPE_SERVICE_CCOMMAND = "QASvcCommand";
        /// <summary>
        /// Not const because the constructor appends the session id, so each user session talks to
        /// its own event pipe.
        /// </summary>
        private string NAMEDPIPE_EVENT_CCOMMAND = "QAEventCommand";
        /// <summary>
        /// Win32 power notification message and its wParam for resume from suspend, checked in
        /// MessageProc.
        /// </summary>
        private const Int32 WM_POWERBROADCAST = 0x0218;
        private const Int32 PBT_APMRESUMESUSPEND = 0x0007;

        /// <summary>
        /// Null when WMI registration failed or after the window closed; Closed checks for null
        /// before stopping it.
        /// </summary>
        private ManagementEventWatcher wmiWatcher;
        /// <summary>
        /// Size captured at SourceInitialized; window_Main_SizeChanged restores it after every
        /// resize.
        /// </summary>
        private double WindowHeight;
        private double WindowWidth;
        /// <summary>
        /// Resets the error text colour 500 ms after a failed clean; ShowFanTimer starts the fan
        /// animation 2 s after cleaning ends.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer;
        private System.Windows.Threading.DispatcherTimer ShowFanTimer;

        public DustDefenderWindow()
        {
            InitializeComponent();
            // 取得Session ID
            NAMEDPIPE_EVENT_CCOMMAND = NAMEDPIPE_EVENT_CCOMMAND + "_" + System.Diagnostics.Process.GetCurrentProcess().SessionId;
        }

        private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void window_StateChanged(object sender, EventArgs e)
        {
            // Any state other than Minimized, such as Maximized, is forced back to Normal.
            WindowState = WindowState == WindowState.Minimized ? WindowState.Minimized : WindowState.Normal;
        }

        private void button_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends two commands in sequence: first CMD_SETNOTOAST to this session's event pipe, then
        /// CMD_WMI_SETFUNCTION to the service pipe. Each send runs on a worker task, and the
        /// updated struct is returned so the reply fields reach the UI thread.
        /// </summary>
        private async void button_CleanNow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var infodata = default(NAMEDPIPE_COMMAND);
                infodata.Command = Convert.ToInt32(SERVICE_COMMAND.CMD_SETNOTOAST);
                infodata = await Task.Run(() =>
                {
                    CSMethods.SendNamedPipeCommand(ref infodata, NAMEDPIPE_EVENT_CCOMMAND);
                    return infodata;
                });
                infodata = default(NAMEDPIPE_COMMAND);
                infodata.Command = Convert.ToInt32(SERVICE_COMMAND.CMD_WMI_SETFUNCTION);
                infodata.Data = 0x00010107;
                infodata = await Task.Run(() =>
                {
                    CSMethods.SendNamedPipeCommand(ref infodata, NAMEDPIPE_SERVICE_CCOMMAND);
                    return infodata;
                });
                // The reply fails when State is nonzero or the low byte of Data is nonzero, since
                // the State == 0 part adds nothing. Data 0x000001E5 with State 0 fails, and its
                // low byte 0xE5 also flashes the error text orange.
                if (infodata.State != 0 || (infodata.State == 0 && (infodata.Data & 0xFF) != 0x00))
                {
                    button_CleanNow.IsEnabled = true;
                    if ((infodata.Data & 0xFF) == 0xE5)
                    {
                        textblock_CleanNow_ErrorInfo.Foreground = new SolidColorBrush(Colors.Orange);
                        // The tick handler set up in SourceInitialized turns the text white again
                        // and stops the timer.
                        dispatcherTimer.Start();
                    }
                }
            }
            catch
            {
            }
            return;
        }

        private void button_Mini_Click(object sender, RoutedEventArgs e)
        {
            // The handler is detached for this one change so it does not run while the window
            // minimizes, then attached again.
            StateChanged -= window_StateChanged;
            WindowState = WindowState.Minimized;
            StateChanged += window_StateChanged;
        }

        private void WMIRegisterEvent()
        {
            try
            {
                // Listens to every APGeEvent instance in root\wmi, with no filter. If anything
                // fails, wmiWatcher stays null and the window runs without live updates.
                var scope = new ManagementScope("\\root\\wmi");
                scope.Connect();
                var query = new WqlEventQuery();
                query.EventClassName = "APGeEvent";
                query.Condition = @"";
                wmiWatcher = new ManagementEventWatcher(scope, query);
                wmiWatcher.EventArrived += new EventArrivedEventHandler(WaitForWMIEvent);
                wmiWatcher.Start();
            }
            catch
            {
                wmiWatcher = null;
            }
        }

        /// <summary>
        /// Acts only on EventDetail payloads that start with 0x06 0x01. A third byte of 0x00
        /// enables the clean button and starts the fan animation. When ShowDustDefenderFastStart
        /// returns true, that start waits 2 s on ShowFanTimer. Any other third byte disables the
        /// button and plays the cleaning animation. Any exception is swallowed, such as a missing
        /// property or a payload shorter than three bytes.
        /// </summary>
        private void WaitForWMIEvent(object sender, EventArrivedEventArgs e)
        {
            try
            {
                var data = (byte[])e.NewEvent.Properties["EventDetail"].Value;
                if (data[0] == 0x06 && data[1] == 0x01)
                {
                    if (data[2] == 0x00)
                    {
                        if (button_CleanNow.Dispatcher.CheckAccess() == true)
                        {
                            button_CleanNow.IsEnabled = true;
                            if (Animation_Fan.ShowDustDefenderFastStart() == true)
                            {
                                ShowFanTimer.Start();
                            }
                            else
                            {
                                Animation_Fan.ShowFanStart();
                            }
                        }
                        else
                        {
                            // WMI events can arrive off the UI thread, so the same work is queued
                            // to the button's dispatcher.
                            button_CleanNow.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                            {
                                button_CleanNow.IsEnabled = true;
                                if (Animation_Fan.ShowDustDefenderFastStart() == true)
                                {
                                    ShowFanTimer.Start();
                                }
                                else
                                {
                                    Animation_Fan.ShowFanStart();
                                }
                            }));
                        }
                    }
                    else
                    {
                        if (button_CleanNow.Dispatcher.CheckAccess() == true)
                        {
                            button_CleanNow.IsEnabled = false;
                            Animation_Fan.ShowDustDefenderStart();
                        }
                        else
                        {
                            button_CleanNow.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                            {
                                button_CleanNow.IsEnabled = false;
                                Animation_Fan.ShowDustDefenderStart();
                            }));
                        }
                    }
                }
            }
            catch { }
        }

        private void window_Main_Closed(object sender, EventArgs e)
        {
            try
            {
                if (wmiWatcher != null)
                {
                    // Stopping before unhooking keeps further events from reaching a closed
                    // window.
                    wmiWatcher.Stop();
                    wmiWatcher.EventArrived -= WaitForWMIEvent;
                    wmiWatcher = null;
                }
            }
            catch
            {
            }
        }

        private void window_Main_SourceInitialized(object sender, EventArgs e)
        {
            CheckFanStatus();
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            dispatcherTimer.Tick += (s, args) =>
                {
                    textblock_CleanNow_ErrorInfo.Foreground = new SolidColorBrush(Colors.White);
                    dispatcherTimer.Stop();
                };
            ShowFanTimer = new System.Windows.Threading.DispatcherTimer();
            ShowFanTimer.Interval = new TimeSpan(0, 0, 0, 2, 0);
            ShowFanTimer.Tick += (s, args) =>
            {
                Animation_Fan.ShowFanStart();
                ShowFanTimer.Stop();
            };
            // The window handle exists by SourceInitialized, so the hook can be attached here.
            var source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(MessageProc));
            // 初始化ADB Toast狀態
            CheckBox_Toast.IsChecked = CSMethods.RegistryCheckLM(QA_REG_PATH, "NoShowADBToast") < 1 ? true : false;
            // 註冊通知事件
            WMIRegisterEvent();
            // 設定長寬比例
            WindowWidth = Width;
            WindowHeight = Height;
            // Subscribed only after the size is recorded, so the stored values are the initial
            // ones.
            SizeChanged += new SizeChangedEventHandler(window_Main_SizeChanged);
        }

        private IntPtr MessageProc(IntPtr hwnd, Int32 msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            try
            {
                // After the system resumes from suspend, the fan state is asked for again, because
                // cleaning may have changed meanwhile.
                if (msg == WM_POWERBROADCAST && wParam.ToInt32() == PBT_APMRESUMESUSPEND)
                {
                    CheckFanStatus();
                }
            }
            catch
            {
            }
            // handled is left false, so WPF still processes every message.
            return IntPtr.Zero;
        }

        /// <summary>
        /// Asks the service for the fan state and picks an animation from the reply. Success needs
        /// State 0 and a low byte of 0. The second byte then decides: Data 0x00000100 gives 0x01,
        /// which disables the clean button and shows the cleaning animation. Any other value, or a
        /// failed reply, shows the dust animation.
        /// </summary>
        private async void CheckFanStatus()
        {
            try
            {
                var infodata = default(NAMEDPIPE_COMMAND);
                infodata.Command = Convert.ToInt32(SERVICE_COMMAND.CMD_WMI_GETFUNCTION);
                infodata.Data = 0x00000307;
                infodata = await Task.Run(() =>
                {
                    CSMethods.SendNamedPipeCommand(ref infodata, NAMEDPIPE_SERVICE_CCOMMAND);
                    return infodata;
                });
                if (infodata.State == 0 && (infodata.Data & 0xFF) == 0x00)
                {
                    if (((infodata.Data & 0xFF00) >> 8) == 0x01)
                    {
                        button_CleanNow.IsEnabled = false;
                        Animation_Fan.ShowDustDefenderStart();
                    }
                    else
                    {
                        Animation_Fan.ShowDustStart();
                    }
                }
                else
                {
                    Animation_Fan.ShowDustStart();
                }
            }
            catch
            {
            }
            return;
        }

        private async void CheckBox_Toast_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var infodata = default(NAMEDPIPE_COMMAND);
                infodata.Command = Convert.ToInt32(SERVICE_COMMAND.CMD_SETNOTOAST);
                // Checked sends State 0 and unchecked sends State 1.
                infodata.State = (CheckBox_Toast.IsChecked == true ? 0x00 : 0x01);
                infodata.Data = 0x00000001;
                infodata = await Task.Run(() =>
                {
                    CSMethods.SendNamedPipeCommand(ref infodata, NAMEDPIPE_SERVICE_CCOMMAND);
                    return infodata;
                });
                // A command left unchanged was never taken by the service, so the box goes back.
                if (infodata.Command != 0)
                {
                    CheckBox_Toast.IsChecked = !CheckBox_Toast.IsChecked;
                }
            }
            catch
            {
            }
            return;
        }

        private void window_Main_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.Width = this.WindowWidth;
            this.Height = this.WindowHeight;
        }
    }
}
