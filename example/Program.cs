/*
 * Sets up a product allowing 12 V plus 0.6 V and 5 A plus 0.5 A, lets the user add one step
 * through EditOnline and quits unless OK is chosen. It then hands that same step to a second
 * EditOnline and prints the step before and after the edit.
 */
using System;
using System.Windows.Forms;
using Program_Software;

namespace Example
{
    /// <summary>
    /// Adds one online test step with EditOnline, then edits it, and prints the step and the
    /// supply commands for its output.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Product p = new Product();
            p.SpecVolt = 12;
            p.RemainderVolt = 0.6;
            p.SpecCurr = 5;
            p.RemainderCurr = 0.5;
            p.MinVolt = 1;
            p.MinCurr = 0.1;
            p.VoltPoint = 2;
            p.CurrPoint = 3;

            EditOnline add = new EditOnline(p);
            if (add.ShowDialog() != DialogResult.OK) return;
            OnlineTestSetting ots = add.ots;
            Print(p, ots);

            EditOnline edit = new EditOnline(p, ots);
            Console.WriteLine(edit.ShowDialog());
            Print(p, ots);
        }

        private static void Print(Product p, OnlineTestSetting ots)
        {
            Console.WriteLine("{0} = {1} s, {2} V, {3} A", ots.TimeIntegrate, ots.RunSeconde, ots.Volt, ots.Curr);
            // The format string comes from the product's decimals, so VoltPoint 2 gives "F2" and
            // prints 12 as 12.00 after the command text.
            Console.WriteLine(DUTClass.Command.VOUT_SET + ots.Volt.ToString("F" + p.VoltPoint));
            Console.WriteLine(DUTClass.Command.IOUT_SET + ots.Curr.ToString("F" + p.CurrPoint));
        }
    }
}
