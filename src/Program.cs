/*
 * Boots the Blazor WebAssembly app, mounting App into #app and a HeadOutlet after the head
 * element.
 */
using System;
using System.Net.Http;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using software_factory;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

// The HttpClient's base address comes from the MailServiceAddress setting, and new Uri throws if
// that setting is missing.
builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.Configuration["MailServiceAddress"]) });

await builder.Build().RunAsync();
