/*
 * Counts one player's clock down by a tenth of a second per UpdateTime call and shows it on a
 * label as mm:ss.t. The label turns red under 15 seconds, and the given action is called at zero.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Chess_Engine.Classses
{
    public class PlayerTimer
    {
        private readonly Label timerLabel;
        private readonly Action onTimerDone;

        /// <summary>
        /// Current time split into minutes, seconds and tenths, counted down with borrowing.
        /// </summary>
        private int minutes = 0;
        private int seconds = 0;
        private int tenths = 0;

        public PlayerTimer()
        {

        }

        /// <summary>
        /// timeValues holds three colon-separated numbers, minutes:seconds:tenths. "5:0:0" shows
        /// 05:00.0, and a part that is not a number makes int.Parse throw.
        /// </summary>
        public PlayerTimer(Label _timerLabel, Action _onTimerDone, string timeValues)
        {
            minutes = int.Parse(timeValues.Split(":")[0]);
            seconds = int.Parse(timeValues.Split(":")[1]);
            tenths = int.Parse(timeValues.Split(":")[2]);

            timerLabel = _timerLabel;
            timerLabel.ForeColor = Color.FromArgb(173, 151, 148);
            onTimerDone = _onTimerDone;

            timerLabel.Text = $"{FormatTime(minutes)}:{FormatTime(seconds)}.{tenths}";
        }

        public void UpdateTime()
        {
            // Borrows down the units: 1:00.0 becomes 0:59.9.
            tenths--;
            if(tenths <= -1)
            {
                tenths = 9;
                seconds--;
            }
            if(seconds <= -1)
            {
                seconds = 59;
                minutes--;
            }

            timerLabel.Text = $"{FormatTime(minutes)}:{FormatTime(seconds)}.{tenths}";

            // Under 15 seconds the label turns red; the callback fires only when it reaches
            // exactly 0:00.0, after the label is written, so a clock that it starts keeps its own.
            if(minutes == 0 && seconds < 15)
            {
                timerLabel.ForeColor = Color.Red;
                if(seconds == 0 && tenths == 0)
                {
                    onTimerDone?.Invoke();
                }  
            }
        }

        /// <summary>
        /// Pads to two digits: 7 gives "07" and 12 stays "12".
        /// </summary>
        public static string FormatTime(int time) => time < 10 ? $"0{time}" : time.ToString();
    }
}
