/*
 * Drives the main window end to end against a listing page written to local disk.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// SearchScraper.Downloader is one WebClient, which takes one download at a time.
[Collection("Downloader")]
public class MainFormTests
{
    [Fact]
    public void CountButtonShowsThePageCountOfTheTypedAddress()
    {
        string page = Path.GetFullPath("mainform-listing.html");
        File.WriteAllText(page, "<p>共 2,001 条</p>");
        using (MainForm form = new MainForm())
        {
            form.Show();
            // A file URI lets the downloader read the page without a server.
            form.Controls.OfType<TextBox>().Single().Text = new System.Uri(page).AbsoluteUri;
            form.Controls.OfType<Button>().Single().PerformClick();
            // 2,001 results, rounded up at 20 a page, give 101 pages.
            Assert.Equal("101", form.Controls.OfType<Label>().Single().Text);
        }
    }
}
