/*
 * Renders the Index page with bUnit and checks its sections, tabs, contact form and images, then
 * drives the Send Now button. MailServiceHandler sits under the HttpClient, so no network is used:
 * it records each request URI and replies with a status the test chooses. xUnit builds a new
 * instance per test, so each test gets a fresh context and handler, and the constructor clears the
 * static MailParams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Index = software_factory.Pages.Index;
using Xunit;

namespace software_factory.Tests;

// Index.MailParams is static: every test that renders Index stands in this one class, so they run one after another.
public class IndexTests : BunitContext
{
    private readonly MailServiceHandler mailService = new();

    public IndexTests()
    {
        // MailParams is static and outlives each render, so its fields are reset here; otherwise
        // values left by one test would prefill the form in the next.
        Index.MailParams.Fullname = Index.MailParams.Email = Index.MailParams.PhoneNumber = Index.MailParams.Message = Index.MailParams.Response = null;
        // Relative request paths resolve against this base address, which the send test checks in
        // the request URI.
        Services.AddSingleton(new HttpClient(mailService) { BaseAddress = new Uri("https://mail.example:1910/") });
    }

    [Fact]
    public void HomePageShowsItsSectionsAndTheContactForm()
    {
        var page = Render<Index>();

        Assert.Equal(new[] { "home", "services", "service", "contact" }, page.FindAll("section").Select(s => s.Id));
        Assert.Contains("WELCOME", page.Find("#home").TextContent);
        Assert.Equal(new[] { "#business", "#digital", "#market" }, page.FindAll("#myTab a[data-toggle=tab]").Select(a => a.GetAttribute("href")));
        Assert.Equal(new[] { "business", "digital", "market" }, page.FindAll("#myTabContent .tab-pane").Select(p => p.Id));
        Assert.Equal(new[] { "name", "email", "phone", "message" }, page.FindAll("#contact input, #contact textarea").Select(f => f.GetAttribute("name")));
        Assert.Equal("Send Now", page.Find("#contact button").TextContent);
        // Every img src must resolve through the manifest to an existing file; a src missing from
        // the manifest makes Served throw.
        Assert.All(page.FindAll("img"), image => Assert.True(File.Exists(HostPageTests.Served(image.GetAttribute("src")))));
    }

    [Fact]
    public async Task SendNowNamesTheFirstEmptyFieldInOrderAndSendsNothing()
    {
        var page = Render<Index>();

        // Each click shows one alert naming the first empty field, in the order name, email,
        // phone, message; filling that field moves the alert on to the next one.
        await SendNow(page);
        Assert.Equal("Please enter your name", page.Find(".alert").TextContent);
        page.Find("input[name=name]").Change("Ann Smith");
        await SendNow(page);
        Assert.Equal("Please enter a valid E-mail address", page.Find(".alert").TextContent);
        page.Find("input[name=email]").Change("ann@example.com");
        await SendNow(page);
        Assert.Equal("Please enter a valid phone number we can contact you with", page.Find(".alert").TextContent);
        page.Find("input[name=phone]").Change("123");
        await SendNow(page);
        Assert.Equal("Please enter a short description of your intended project", page.Find(".alert").TextContent);
        // None of the four rejected clicks reached the handler.
        Assert.Empty(mailService.Requests);
    }

    [Fact]
    public async Task SendNowSendsTheInquiryAndEmptiesTheForm()
    {
        var page = Render<Index>();
        Fill(page);

        await SendNow(page);

        var request = Assert.Single(mailService.Requests);
        Assert.Equal("https://mail.example:1910/json_enrollee_services.aspx", request.GetLeftPart(UriPartial.Path));
        var query = HttpUtility.ParseQueryString(request.Query);
        Assert.Equal("sendmail", query["op"]);
        Assert.Equal("ann+1@example.com", query["mails"]);
        // The message is the description, two spaces, then "Phone Number:" and the phone. The +
        // and & survive only because the client encoded them and ParseQueryString decodes them; an
        // unencoded + would come back as a space.
        Assert.Equal("A shop & a blog.  Phone Number:+44 20 7946 0001", query["message"]);
        Assert.Equal("SSF E-Mail Inquiry from Ann Smith", query["displaymessage"]);
        Assert.StartsWith("E-Mail sent successfully!", page.Find(".alert").TextContent);
        // After a successful send, all four fields render with empty value attributes.
        Assert.Equal(new[] { "", "", "", "" }, FieldValues(page));
    }

    [Fact]
    public async Task SendNowShowsTheErrorAndKeepsTheFieldsWhenTheServiceFails()
    {
        // Set before the click so that the send gets a 500 reply.
        mailService.Status = HttpStatusCode.InternalServerError;
        var page = Render<Index>();
        Fill(page);

        await SendNow(page);

        Assert.StartsWith("Error:", page.Find(".alert").TextContent);
        // On failure, the entered values stay in the fields.
        Assert.Equal(new[] { "Ann Smith", "ann+1@example.com", "+44 20 7946 0001", "A shop & a blog" }, FieldValues(page));
    }

    private static void Fill(IRenderedComponent<Index> page)
    {
        page.Find("input[name=name]").Change("Ann Smith");
        page.Find("input[name=email]").Change("ann+1@example.com");
        page.Find("input[name=phone]").Change("+44 20 7946 0001");
        page.Find("textarea[name=message]").Change("A shop & a blog");
    }

    /// <summary>
    /// The returned task completes only after the click handler, including its awaited send, has
    /// finished.
    /// </summary>
    private static Task SendNow(IRenderedComponent<Index> page) => page.Find("#contact button").ClickAsync(new MouseEventArgs());

    /// <summary>
    /// Reads the value attributes of the form's four fields in document order: name, email, phone,
    /// message.
    /// </summary>
    private static IEnumerable<string> FieldValues(IRenderedComponent<Index> page) =>
        page.FindAll("#contact input, #contact textarea").Select(f => f.GetAttribute("value"));

    /// <summary>
    /// Records each request URI and answers every request with Status and the same JSON body
    /// reporting sent as true, even when Status is an error code.
    /// </summary>
    private class MailServiceHandler : HttpMessageHandler
    {
        public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
        public List<Uri> Requests { get; } = new();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(request.RequestUri);
            return Task.FromResult(new HttpResponseMessage(Status) { Content = new StringContent("{\"sent\":true}") });
        }
    }
}
