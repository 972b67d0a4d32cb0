using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace TheBrain.Network
{
    /// <summary>
    /// NumericUpDown whose value is always snapped to a perfect square within Minimum and Maximum.
    /// </summary>
    public class SquareNumberInputControl : NumericUpDown
    {
        private bool suppressChange;
        /// <summary>
        /// Previous value, used to tell a single up/down step from a typed value.
        /// </summary>
        private decimal m_LastValue = 2500;

        public SquareNumberInputControl()
            : base()
        {

        }

        /// <summary>
        /// Hides the base property, so the rounding applies only through this type. Example: 30
        /// gives sqrt 5.48, rounded to 5, so 25.
        /// </summary>
        public decimal Minimum
        {
            get
            {
                return base.Minimum;
            }            

            set
            {
                double d = Math.Round(Math.Sqrt((double)value));
                value = (int)(d * d);
                base.Minimum = value;
            }
        }

        public decimal Maximum
        {
            get
            {
                return base.Maximum;
            }

            set
            {
                double d = Math.Round(Math.Sqrt((double)value));
                value = (int)(d * d);
                base.Maximum = value;
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // Setting Value below re-enters this method, and the flag stops that recursion.
            if (suppressChange)
            {
                return;
            }

            // nearest square root of the value
             double d = Math.Round(Math.Sqrt((double)Value));
            // root of the previous square, which a single step moves from
            double last = Math.Round(Math.Sqrt((double)m_LastValue));

            int NewVal = 0;
            // One Increment up jumps to the next square. Example: 25 to 26 gives last=5, so 36.
            if (Value == (m_LastValue + this.Increment))
            {
                NewVal = (int)((last + 1) * (last + 1)); // next square
            }
            else if (Value == (m_LastValue - this.Increment))
            {
                // One Increment down: 25 to 24 gives last=5, so 16.
                NewVal = (int)((last - 1) * (last - 1)); // previous square
            }
            else
            {
                NewVal = (int)(d * d); // nearest square
            }

            suppressChange = true;
            // Clamped because the Value setter throws outside Minimum and Maximum.
            this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, NewVal));
            suppressChange = false;
            m_LastValue = Value;
            // Subscribers hear of the value only once it is a square.
            base.OnValueChanged(e);
        }        
    }
}
