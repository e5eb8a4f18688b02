/*
 * Plays storyboard animations defined as resources and looked up once when the control
 * initializes; callers start the dust and fan animations, then the defender animation, which can
 * be swapped for a faster version only early in its run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DustDefender
{
    /// <summary>
    /// FanAnimation.xaml の相互作用ロジック
    /// </summary>
    public partial class FanAnimation : UserControl
    {

        /// <summary>
        /// These fields stay null until UserControl_Initialized assigns them.
        /// </summary>
        Storyboard ShowFan;
        Storyboard ShowDust;
        Storyboard ShowDustDefender;
        Storyboard ShowDustDefenderFast;

        public FanAnimation()
        {
            InitializeComponent();
        }

        public void ShowDustStart()
        {
            ShowDust.Begin();
        }

        public void ShowFanStart()
        {
            ShowFan.Begin();
        }

        public void ShowDustDefenderStart()
        {
            ShowFan.Stop();

            // Stopping first makes Begin restart the defender animation from its start even if it
            // is already playing.
            ShowDustDefender.Stop();

            ShowDustDefender.Begin();
        }

        public bool ShowDustDefenderFastStart()
        {
            // At 12 seconds it switches to the fast animation and returns true; at 20 seconds or
            // later it changes nothing and returns false.
            if (ShowDustDefender.GetCurrentTime().TotalSeconds < 20)
            {
                ShowDustDefender.Stop();

                ShowDustDefenderFast.Begin();

                return true;
            }

            return false;
        }



        private void UserControl_Initialized(object sender, EventArgs e)
        {
            // アニメーションの取得

            ShowFan = TryFindResource("ShowFan") as Storyboard;
            ShowDust = TryFindResource("ShowDust") as Storyboard;
            ShowDustDefender = TryFindResource("ShowDustDefender") as Storyboard;
            ShowDustDefenderFast = TryFindResource("ShowDustDefenderFast") as Storyboard;
        }
    }
}
