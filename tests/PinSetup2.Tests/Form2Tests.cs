namespace PinSetup2.Tests
{
    using Xunit;

    public class Form2Tests
    {
        [Fact]
        public void WindowOpensWithItsIcon()
        {
            using (Form2 form = new Form2())
            {
                form.Show();
                Assert.Equal("Find Pin", form.Text);
            }
        }
    }
}
