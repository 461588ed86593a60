// Stand-in for the outside mail web service that the site's contact form calls (json_enrollee_services.aspx).
// Instead of relaying over SMTP, it writes each mail that it accepts as an .eml file into its outbox folder.
using System.Net.Mail;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy.AllowAnyOrigin().WithMethods("GET")));
var app = builder.Build();
app.UseCors();

var outbox = Path.Combine(app.Environment.ContentRootPath, app.Configuration["Outbox"]!);
Directory.CreateDirectory(outbox);

app.MapGet("/json_enrollee_services.aspx", (string? op, string? mails, string? subject, string? message, string? displaymessage) =>
{
    if (op != "sendmail" || string.IsNullOrEmpty(mails))
        return Results.BadRequest(new { sent = false, error = "op=sendmail and mails are required" });

    using var mail = new MailMessage { From = new MailAddress(app.Configuration["From"]!, displaymessage), Subject = subject, Body = message };
    mail.To.Add(mails);
    using var smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = outbox };
    smtp.Send(mail);
    app.Logger.LogInformation("Mail to {To} written to {Outbox}: {Subject}", mails, outbox, subject);
    return Results.Ok(new { sent = true, message = "E-Mail sent" });
});

app.Run();
