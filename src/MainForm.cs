using System;
using System.Windows.Forms;

/// <summary>
/// The main window: counts the pages of the listing page whose address is typed in.
/// </summary>
public sealed class MainForm : Form
    {
        private readonly TextBox urlBox = new TextBox();
        private readonly Button countButton = new Button();
        private readonly Label pageCountLabel = new Label();
        public MainForm()
        {
            Text = "Program";
            ClientSize = new System.Drawing.Size(384, 72);
            urlBox.SetBounds(12, 12, 360, 20);
            countButton.SetBounds(12, 40, 100, 24);
            countButton.Text = "Count pages";
            countButton.Click += CountButton_Click;
            pageCountLabel.SetBounds(124, 44, 248, 20);
            Controls.AddRange(new Control[] { urlBox, countButton, pageCountLabel });
        }
        private void CountButton_Click(object sender, EventArgs e)
        {
            try
            {
                pageCountLabel.Text = SearchScraper.CountPagesFromUrl(urlBox.Text).ToString();
            }
            catch (Exception ex)
            {
                // The window stays usable; the user can correct the address and try again.
                MessageBox.Show(ex.Message);
            }
        }
    }
