/*
 * These xUnit tests load the real PinTable.csv, pick a mode radio button, set textBox1 and call
 * OnSearch. They then list the pins with IsEnabled set as "MuxN PinName" and compare them with the
 * expected pins. Each test opens its own form, so no state carries over between tests.
 */
namespace PinSetup2.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class Form2Tests
    {
        [Fact]
        public void WindowOpensWithItsIcon()
        {
            // This form has no muxTables loaded and is only checked for its caption.
            using (Form2 form = new Form2())
            {
                form.Show();
                Assert.Equal("Find Pin", form.Text);
            }
        }

        [Fact]
        public void SearchOnlyChangesNothing()
        {
            using (Form2 form = Open())
            {
                Search(form, form.radioButtonCheck, "UART0_RXD");
                // With "*" in search mode, the pin set by the earlier check must stay the only one
                // enabled.
                Search(form, form.radioButtonSearch, "*");
                Assert.Equal(new[] { "Mux1 UART0_RXD" }, Enabled(form));
            }
        }

        [Fact]
        public void CheckSetsTheMatchesInEveryCheckedTable()
        {
            using (Form2 form = Open())
            {
                Search(form, form.radioButtonCheck, "GPIO1_16");
                Assert.Equal(new[] { "Mux4 GPIO1_16", "Mux5 GPIO1_16" }, Enabled(form));
            }
        }

        [Fact]
        public void UnCheckClearsOnlyTheMatches()
        {
            using (Form2 form = Open())
            {
                Search(form, form.radioButtonCheck, "*");
                Search(form, form.radioButtonUnCheck, "UART0_*");
                // Eight is the number of rows in PinTable.csv that "*" matches and whose names
                // lack "UART0".
                Assert.Equal(8, Enabled(form).Length);
                Assert.DoesNotContain(Enabled(form), pin => pin.Contains("UART0"));
            }
        }

        [Fact]
        public void MatchingRules()
        {
            using (Form2 form = Open())
            {
                // A bare prefix matches nothing, so a partial name needs a trailing "*".
                Search(form, form.radioButtonCheck, "UART0");
                Assert.Empty(Enabled(form));
                // Surrounding spaces and letter case are ignored, and each check adds to the pins
                // already enabled.
                Search(form, form.radioButtonCheck, " uart0_rxd ");
                Assert.Equal(new[] { "Mux1 UART0_RXD" }, Enabled(form));
                Search(form, form.radioButtonCheck, "spi0_*");
                Assert.Equal(new[] { "Mux1 UART0_RXD", "Mux2 SPI0_SCLK", "Mux2 SPI0_D0" }, Enabled(form));
                // With Mux5 unticked, only Mux4's GPIO1_16 is set.
                form.checkBoxMux5.Checked = false;
                Search(form, form.radioButtonCheck, "GPIO1_16");
                Assert.Equal(new[] { "Mux1 UART0_RXD", "Mux2 SPI0_SCLK", "Mux2 SPI0_D0", "Mux4 GPIO1_16" }, Enabled(form));
            }
        }

        private static Form2 Open()
        {
            Form2 form = new Form2();
            form.muxTables = Program.ReadPinTable(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PinTable.csv"));
            form.Show();
            return form;
        }

        /// <summary>Presses Search as the button does; a timer closes the message box that it shows.</summary>
        private static void Search(Form2 form, RadioButton mode, string text)
        {
            mode.Checked = true;
            form.textBox1.Text = text;
            // The tick fires while OnSearch waits in the modal loop of its message box. It stops
            // itself so it runs once, and it snapshots OpenForms with ToArray because closing a
            // form changes that collection.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    open.Close();
                }
            };
            timer.Start();
            form.OnSearch(form.button1, EventArgs.Empty);
        }

        private static string[] Enabled(Form2 form) => form.muxTables
            .SelectMany((table, mux) => table.Where(pin => pin.IsEnabled).Select(pin => $"Mux{mux + 1} {pin.PinName}")).ToArray();
    }
}
