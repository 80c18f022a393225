/*
 * Checks page counting from a local listing page and the static text helpers, each with literal
 * input and exact expected output.
 */
using System;
using System.IO;
using Xunit;

[Collection("Downloader")]
public class SearchScraperTests
{
    /// <summary>
    /// Each call overwrites the same fixed file and reads it back through its file URI.
    /// </summary>
    private static int CountPagesOf(string content)
    {
        string page = Path.GetFullPath("scraper-listing.html");
        File.WriteAllText(page, content);
        return SearchScraper.CountPagesFromUrl(new Uri(page).AbsoluteUri);
    }

    [Fact]
    public void CountPagesFromUrlReadsTheTotalOfTheListingPage()
    {
        // 1,234 results round up to 62 pages.
        Assert.Equal(62, CountPagesOf("<p>共 1,234 条</p>"));
        // Two totals are joined before parsing: "2" and "1" give 21 results, 2 pages.
        Assert.Equal(2, CountPagesOf("<p>共 2 条</p><p>共 1 条</p>"));
        // A page without a total throws FormatException rather than returning zero.
        Assert.Throws<FormatException>(() => CountPagesOf("<p>no total here</p>"));
    }

    /// <summary>
    /// 40 fills exactly two pages, 45 spills into a third, and zero results give zero pages.
    /// </summary>
    [Theory]
    [InlineData(45, 3)]
    [InlineData(40, 2)]
    [InlineData(0, 0)]
    public void CalculatePageCountRoundsUpToWholePages(int total, int pages)
    {
        Assert.Equal(pages, SearchScraper.CalculatePageCount(total));
    }

    [Fact]
    public void RegexHelpersJoinAndRemoveMatches()
    {
        Assert.Equal("1,22,3", SearchScraper.MatchValuesJoined("a1b22c3", "[0-9]+"));
        Assert.Equal("", SearchScraper.MatchValuesJoined("abc", "[0-9]+"));
        Assert.Equal("abc", SearchScraper.RemoveMatches(" a-b-c ", "-"));
    }

    [Fact]
    public void TextHelpersStripMarkersAndExtract()
    {
        Assert.Equal("xyz", SearchScraper.StripMarkers("x<em>y</em>z"));
        // Null and empty input both give an empty string.
        Assert.Equal("", SearchScraper.StripMarkers(null));
        Assert.Equal("", SearchScraper.StripMarkers(""));
        Assert.Equal("xyz", SearchScraper.ToCleanString("x<em>y</em>z"));
        Assert.Equal("", SearchScraper.ToCleanString(null));
        Assert.Equal("", SearchScraper.ToCleanString(""));
        // The start marker is kept and the end marker dropped.
        Assert.Equal("[cd", SearchScraper.ExtractBetween("ab[cd]ef", "[", "]"));
    }
}
