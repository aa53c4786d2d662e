/*
 * Loads PinTable.csv from the application's base directory into five arrays, one per mux, and
 * hands them to Form2 before running it. ReadPinTable is also what the tests use to load the same
 * data.
 */
namespace PinSetup2
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Form2 form = new Form2();
            // The tables are assigned before Application.Run, so the form already holds its data
            // when it is first shown.
            form.muxTables = ReadPinTable(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PinTable.csv"));
            Application.Run(form);
        }

        /// <summary>
        /// Reads one muxstruct a line, "Mux,PinName,RegNum,Location,Value,Device", into the tables of Mux1 to Mux5.
        /// </summary>
        public static muxstruct[][] ReadPinTable(string path)
        {
            string[][] lines = File.ReadAllLines(path).Select(line => line.Split(',')).ToArray();
            // Each row goes to the table whose number equals its first field, so "2,SPI0_SCLK,..."
            // lands in index 1. Rows whose first field isn't exactly "1" to "5", such as a header
            // or " 2", are dropped. A matching row with fewer than six fields throws
            // IndexOutOfRangeException.
            return Enumerable.Range(1, 5).Select(mux => lines.Where(f => f[0] == mux.ToString())
                .Select(f => new muxstruct { PinName = f[1], RegNum = f[2], Location = f[3], Value = f[4], Device = f[5] })
                .ToArray()).ToArray();
        }
    }
}
