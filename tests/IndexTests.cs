using System.Linq;
using System.Net.Http;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using software_factory.Pages;
using Xunit;

namespace software_factory.Tests;

public class IndexTests : BunitContext
{
    [Fact]
    public void HomePageShowsItsSectionsAndTheContactForm()
    {
        Services.AddSingleton(new HttpClient());

        var page = Render<Index>();

        Assert.Equal(new[] { "home", "services", "service", "contact" }, page.FindAll("section").Select(s => s.Id));
        Assert.Contains("WELCOME", page.Find("#home").TextContent);
        Assert.Equal(new[] { "#business", "#digital", "#market" }, page.FindAll("#myTab a[data-toggle=tab]").Select(a => a.GetAttribute("href")));
        Assert.Equal(new[] { "business", "digital", "market" }, page.FindAll("#myTabContent .tab-pane").Select(p => p.Id));
        Assert.Equal(new[] { "name", "email", "phone", "message" }, page.FindAll("#contact input, #contact textarea").Select(f => f.GetAttribute("name")));
        Assert.Equal("Send Now", page.Find("#contact button").TextContent);
    }
}
