using System.Drawing;
using System.Windows.Forms;

namespace Chess_Engine.Classses
{
    /// <summary>
    /// Countdown clock in tenths of a second; UpdateTime must be called every 100 ms for the
    /// display to be real time.
    /// </summary>
    public class PlayerTimer
    {
        private readonly Label timerLabel;
        private readonly Action onTimerDone;

        private int minutes = 0;
        private int secondes = 0;
        private int milisecondes = 0;

        public PlayerTimer()
        {

        }

        /// <summary>
        /// timeValues is "minutes:seconds:tenths", for example "05:00:0"; a missing part or
        /// non-numeric text throws.
        /// </summary>
        public PlayerTimer(Label _timerLabel, Action _onTimerDone, string timeValues)
        {
            minutes = int.Parse(timeValues.Split(":")[0]);
            secondes = int.Parse(timeValues.Split(":")[1]);
            milisecondes = int.Parse(timeValues.Split(":")[2]);

            timerLabel = _timerLabel;
            timerLabel.ForeColor = Color.FromArgb(173, 151, 148);
            onTimerDone = _onTimerDone;

            timerLabel.Text = $"{FormatTime(minutes)}:{FormatTime(secondes)}.{milisecondes}";
        }

        public void UpdateTime()
        {
            // Borrows downwards: 1:00.0 becomes 0:59.9.
            milisecondes--;
            if(milisecondes <= -1)
            {
                milisecondes = 9;
                secondes--;
            }
            if(secondes <= -1)
            {
                secondes = 59;
                minutes--;
            }

            timerLabel.Text = $"{FormatTime(minutes)}:{FormatTime(secondes)}.{milisecondes}";

            // Under 15 seconds the label turns red; the callback fires only when it reaches
            // exactly 0:00.0, after the label is written, so a clock that it starts keeps its own.
            if(minutes == 0 && secondes < 15)
            {
                timerLabel.ForeColor = Color.Red;
                if(secondes == 0 && milisecondes == 0)
                {
                    onTimerDone?.Invoke();
                }  
            }
        }

        /// <summary>
        /// Pads to two digits: 7 becomes "07".
        /// </summary>
        public static string FormatTime(int time) => time < 10 ? $"0{time}" : time.ToString();
    }
}
