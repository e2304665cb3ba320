/*
 * Lets the user pick two episode numbers and passes them to OnRangeChanged when OK is pressed.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class RangeForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private Label label1;
    private NumericUpDown EpMinNumber;
    private NumericUpDown EpMaxNumber;
    private Label label2;
    private Button DialogOKButton;
    public delegate void RangeChangedHandler(int num1, int num2);
    public RangeChangedHandler OnRangeChanged;

    public RangeForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Both boxes get the same limits and start at the two ends. Nothing keeps the first value at
    /// or below the second, so choosing 5 and 3 hands over (5, 3).
    /// </summary>
    public RangeForm(int from, int to)
    {
        InitializeComponent();
        EpMinNumber.Minimum = from;
        EpMinNumber.Maximum = to;
        EpMinNumber.Value = from;
        EpMaxNumber.Minimum = from;
        EpMaxNumber.Maximum = to;
        EpMaxNumber.Value = to;
    }

    private void DialogOKButton_Click(object sender, System.EventArgs e)
    {
        if (OnRangeChanged != null)
            OnRangeChanged((int)EpMinNumber.Value, (int)EpMaxNumber.Value);
        // The form closes after the handler returns; closing it any other way reports nothing.
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
