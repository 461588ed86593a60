/*
 * Checks that the host page index.html loads Bootstrap and jQuery from files that the site
 * actually serves. Served paths are resolved to disk files through the static web assets runtime
 * manifest, which is read once from beside the test binary.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace software_factory.Tests;

public class HostPageTests
{
    // The files that the dev server serves, as the site's build lists them.
    private static readonly JsonElement Manifest = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "software_factory.staticwebassets.runtime.json"))).RootElement;

    /// <summary>
    /// Walks the manifest's Root tree one path segment at a time through Children, then joins the
    /// asset's content root, chosen by ContentRootIndex, with its SubPath; an unknown segment makes
    /// GetProperty throw KeyNotFoundException.
    /// </summary>
    internal static string Served(string path)
    {
        var node = Manifest.GetProperty("Root");
        foreach (var segment in path.Split('/'))
            node = node.GetProperty("Children").GetProperty(segment);
        var asset = node.GetProperty("Asset");
        return Path.Combine(Manifest.GetProperty("ContentRoots")[asset.GetProperty("ContentRootIndex").GetInt32()].GetString(), asset.GetProperty("SubPath").GetString());
    }

    [Fact]
    public void HostPageLoadsBootstrapAndJQueryThatTheSiteServes()
    {
        var hostPage = File.ReadAllText(Served("index.html"));
        // Captures only lib/ references in href or src attributes, in page order, so the expected
        // array also fixes the order jQuery then the Bootstrap bundle.
        var libraries = Regex.Matches(hostPage, "(?:href|src)=\"(lib/[^\"]+)\"").Select(m => m.Groups[1].Value).ToArray();

        Assert.Equal(new[] { "lib/bootstrap.min.css", "lib/jquery.min.js", "lib/bootstrap.bundle.min.js" }, libraries);
        Assert.All(libraries, library => Assert.True(new FileInfo(Served(library)).Length > 0));
    }
}
