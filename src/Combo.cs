/*
 * Pairs a MyComboBox with a right-aligned label and holds the unit, bit and text data for one
 * selectable setting. The selection methods read each item's text with Val, pass that number and
 * the unit through Mfunction.GetBaseUnit, and compare the result with a requested value. They pick
 * either an exact match or the item whose value lies just below the requested one. Comparevalue
 * applies the same exact-or-interval test to the current text. EnableByValue drives the combo's
 * Enabled state, and Get_Display_Level combines displaylevel with the global instrument type.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
    public class Combo
    {
        public MyComboBox combo;
        public System.Windows.Forms.Label label;
        public Sbits bits;
        /// <summary>
        /// Methods below that take a parameter named value see that parameter, not this array.
        /// </summary>
        public string[] value;
        public int[] ReIndex;
        public string unit;
        public string description;
        /// <summary>
        /// Starts true, and the combo's Enabled property is changed only when this flips.
        /// </summary>
        bool _EnableByValue = true;
        byte _displaylevel = 0;
        public string visible;
        public byte index = 0;
        public byte Type;

        /// <summary>
        /// Only sizes, fonts and label alignment are set here; items, unit and bits are not.
        /// </summary>
        public Combo()
        {
            combo = new MyComboBox();
            label = new System.Windows.Forms.Label();
            label.Font = new System.Drawing.Font("arial", 9);
            label.Size = new System.Drawing.Size(185, 24);
            label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            combo.Size = new System.Drawing.Size(140, 24);
            combo.Font = new System.Drawing.Font("arial", 9);
        }

        public byte displaylevel
        {
            get { return _displaylevel; }
            // Plain store with no side effects, so nothing else reacts when the level changes.
            set { if (value != _displaylevel) { _displaylevel = value; } }
        }

        public bool EnableByValue
        {
            get { return _EnableByValue; }
            set
            {
                // UpdateEnable runs only on a real change, so assigning the same value again
                // leaves combo.Enabled untouched.
                if (_EnableByValue != value)
                {
                    _EnableByValue = value;
                    UpdateEnable();
                }
            }
        }

        // If EnableByValue is false, the combo is disabled
        private void UpdateEnable()
        {
            if (EnableByValue) combo.Enabled = true;
            else
            {
                combo.Enabled = false;
            }
        }

        /// <summary>
        /// Sets SelectedIndex and returns true for the first item whose converted value equals
        /// value. Failing that, it picks the first item i where value lies strictly between items i
        /// and i+1. For converted items 1, 2, 5 and value 3, the exact pass fails, (1,2) fails and
        /// (2,5) matches, so index 1 is chosen. Value 6, value 0.5 or an empty list return false
        /// and leave the selection unchanged.
        /// </summary>
        public bool SelectAt(double value)
        {
            if (combo.Items.Count - 1 >= 0)
            {
                for (int i = 0; i <= combo.Items.Count - 1; i++)
                {
                    // Val reads the leading number of the item text and yields 0 when there is
                    // none, so a non-numeric item compares as GetBaseUnit of 0.
                    if ((Mfunction.GetBaseUnit(unit, Microsoft.VisualBasic.Conversion.Val(combo.Items[i]))) == value)
                    {
                        combo.SelectedIndex = i;
                        return true;
                    }
                }
                // Stops one item early because each step also reads item i+1.
                for (int i = 0; i <= (combo.Items.Count - 1) - 1; i++)
                {
                    // & on two bools evaluates both sides, so GetBaseUnit runs for both neighbours
                    // on every step.
                    if (((value > (Mfunction.GetBaseUnit(unit, Microsoft.VisualBasic.Conversion.Val(combo.Items[i])))) & (value < Mfunction.GetBaseUnit(unit, Microsoft.VisualBasic.Conversion.Val(combo.Items[i + 1])))))
                    {
                        combo.SelectedIndex = i;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same search as SelectAt, but a success also sets the back color to white; on failure the
        /// back color is left as it was.
        /// </summary>
        public bool SelectAndSetBackcolorAt(double value)
        {
            if (combo.Items.Count - 1 >= 0)
            {
                for (int i = 0; i <= combo.Items.Count - 1; i++)
                {
                    if ((Mfunction.GetBaseUnit(unit, Microsoft.VisualBasic.Conversion.Val(combo.Items[i]))) == value)
                    {
                        combo.SelectedIndex = i;
                        combo.BackColor = Color.White;
                        return true;
                    }
                }
                for (int i = 0; i <= (combo.Items.Count - 1) - 1; i++)
                {
                    if (((value > (Mfunction.GetBaseUnit(unit, (Microsoft.VisualBasic.Conversion.Val(combo.Items[i]))))) & (value < Mfunction.GetBaseUnit(unit, (Microsoft.VisualBasic.Conversion.Val(combo.Items[i + 1]))))))
                    {
                        combo.SelectedIndex = i;
                        combo.BackColor = Color.White;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when the current text converts to exactly value, or to less than value
        /// while the next item converts to more. With text 2, next item 5 and value 3 it returns
        /// true; value 6, or the last item selected with a larger value, returns false.
        /// </summary>
        public bool Comparevalue(double value)
        {
            double test = Mfunction.GetBaseUnit(unit, Microsoft.VisualBasic.Conversion.Val(combo.Text));

            if (test == value)
            {
                return true;
            }
            else
            {
                if ((test < value))
                {
                    if ((combo.SelectedIndex < (combo.Items.Count - 1)))
                    {
                        if (Mfunction.GetBaseUnit(unit, Microsoft.VisualBasic.Conversion.Val(combo.Items[combo.SelectedIndex + 1])) > value)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns 1 whenever highestLevel is 0. Otherwise it returns 0 when displaylevel is 1, and
        /// also when it is 3 for instruments other than FUSION; any other displaylevel gives 1.
        /// </summary>
        public byte Get_Display_Level(byte highestLevel)
        {
            if (Globals.Instrument == Globals.Enum_INSTRUMENT.FUSION)
            {
                if (highestLevel == 0)
                {
                    return 1;
                }
                else
                {
                    if (displaylevel != 1)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            else
            {
                if (highestLevel == 0)
                {
                    return 1;
                }
                else
                {
                    if ((displaylevel != 1) & (displaylevel != 3))
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
    }
}
