/*
 * Renders the home page at the root route as a hand-built render tree: a page title, three blocks
 * of fixed HTML, then a contact form built element by element. The form's four fields are bound
 * both ways to static properties of the nested MailParams class, so typed values live in
 * process-wide state rather than on the component instance. Clicking the send button runs
 * SendMail. SendMail checks the four values in order, sends them as query-string parameters in a
 * GET request through the injected HttpClient, and writes a status text into MailParams.Response.
 * It then sets showAlert, so the next render shows that text above the button.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace software_factory.Pages;

/// <summary>
/// The route attribute makes this component answer the app's root path. Because it is a plain C#
/// ComponentBase rather than markup, the whole page is produced by overriding BuildRenderTree by
/// hand.
/// </summary>
[Route("/")]
public class Index : ComponentBase
{   
    /// <summary>
    /// The DI container sets this before the first render. The relative URL passed to
    /// GetStringAsync in SendMail is resolved against this client's BaseAddress.
    /// </summary>
    [Inject]
    private HttpClient httpClient { get; set; }
    /// <summary>
    /// Holds the raw response body after a successful send, or "Error: " plus the exception message
    /// after a failure. Only the failure text is copied into MailParams.Response and so reaches the
    /// page.
    /// </summary>
    private string apiResponse = "";
    /// <summary>
    /// Gates the alert div in BuildRenderTree. Every exit path of SendMail sets it to true, and
    /// nothing in this class sets it back to false. Once any message has shown, the alert stays
    /// visible and displays whatever Response last held.
    /// </summary>
    private bool showAlert = false;

    /// <summary>
    /// Every member is static, so one set of values is shared by every Index instance in the
    /// process, and the class is never instantiated here. The values start as null, which
    /// FormatValue renders as an empty field and string.IsNullOrEmpty treats as missing.
    /// </summary>
    public class MailParams{
        public static string Email {get; set;}
        public static string Fullname {get; set;}
        public static string Message {get; set;}
        /// <summary>
        /// The text shown inside the alert div. It is written only by SendMail: a validation
        /// prompt, the success message, or the error text.
        /// </summary>
        public static string Response {get; set;}
        public static string PhoneNumber {get; set;}
    }

    /// <summary>
    /// Every sequence number is a literal, unique and increasing in source order. The renderer
    /// diffs successive renders by matching these numbers, so new elements need fresh literal
    /// numbers in order, never computed or reused ones, or the diff will pair the wrong frames.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The fragment's own builder writes "Home" as the PageTitle's child content. Its sequence
        // 2 belongs to that fragment and does not clash with the outer numbering.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Home")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n\n");

        // This outer div is closed by the very last CloseElement call in the method.
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "style", "margin-bottom:5px;");

        // AddMarkupContent inserts the string as raw, unescaped HTML in a single frame. It is
        // cheap to diff, but nothing inside it can be bound to C# state or events.
        builder.AddMarkupContent(6, "<section id=\"home\" class=\"about-area pt-115\"><div class=\"container\"><div class=\"row justify-content-center\"><div class=\"col-lg-9\"><div class=\"about-title text-center wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.3s\"><h6 class=\"welcome\">WELCOME</h6>\n                        <h3 class=\"title\"><span>Startup Software Factory is your one stop shop to get your projects off the ground! </span></h3><br><h4>why hire and put a full team on staff when you can outsource all of that and focus on what matters, your business!</h4></div></div></div> \n            <div class=\"row\"><div class=\"col-lg-12\"><div class=\"about-image mt-60 wow fadeIn\" data-wow-duration=\"1s\" data-wow-delay=\"0.5s\"><img src=\"assets/images/home-image-two.png\" alt=\"about\"></div></div></div> \n            <div class=\"row justify-content-center\"><div class=\"col-lg-10\"><div class=\"about-content pt-45\"><p class=\"text wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.4s\" style=\"font-size:20px;\">We provide custom software development, web applications and portals, website development, shared cloud hosting services, data analysis (using SSRS, Power BI)  for projects on a local and global scale.</p>\n\n                        <div class=\"about-counter pt-60\"><div class=\"row\"><div class=\"col-sm-4\"><div class=\"single-counter counter-color-1 mt-30 d-flex wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.3s\"><div class=\"counter-shape\"><span class=\"shape-1\"></span>\n                                            <span class=\"shape-2\"></span></div>\n                                        <div class=\"counter-content media-body\"><span class=\"counter-count\"><span class=\"counter\">18</span></span>\n                                            <p class=\"text\">Clients</p></div></div></div>\n                                <div class=\"col-sm-4\"><div class=\"single-counter counter-color-2 mt-30 d-flex wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.6s\"><div class=\"counter-shape\"><span class=\"shape-1\"></span>\n                                            <span class=\"shape-2\"></span></div>\n                                        <div class=\"counter-content media-body\"><span class=\"counter-count\"><span class=\"counter\">99</span>%</span>\n                                            <p class=\"text\">Satisfaction</p></div></div></div>\n                                <div class=\"col-sm-4\"><div class=\"single-counter counter-color-3 mt-30 d-flex wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.9s\"><div class=\"counter-shape\"><span class=\"shape-1\"></span>\n                                            <span class=\"shape-2\"></span></div>\n                                        <div class=\"counter-content media-body\"><span class=\"counter-count\"><span class=\"counter\">50</span></span>\n                                            <p class=\"text\">Projects</p></div></div></div></div></div></div></div></div></div></section>\n\n    ");

        builder.AddMarkupContent(7, "<section id=\"services\" class=\"our-services-area pt-115\"><div class=\"container\"><div class=\"row justify-content-center\"><div class=\"col-xl-5 col-lg-6 col-md-8 col-sm-9\"><div class=\"section-title text-center wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.2s\"><h6 class=\"sub-title\">Our services</h6>\n                        <h4 class=\"title\">A cost effective approach to IT Projects <span>backed by our promise of timely delivery</span></h4></div></div></div> \n            <div class=\"row\"><div class=\"col-lg-12\"><div class=\"our-services-tab pt-30\"><ul class=\"nav justify-content-center wow fadeIn\" data-wow-duration=\"1s\" data-wow-delay=\"0.5s\" id=\"myTab\" role=\"tablist\"><li class=\"nav-item\"><a class=\"active\" id=\"business-tab\" data-toggle=\"tab\" href=\"#business\" role=\"tab\" aria-controls=\"business\" aria-selected=\"true\"><i class=\"lni-laptop-phone\"></i> <span>Software <br> Development</span></a></li>\n                            <li class=\"nav-item\"><a id=\"digital-tab\" data-toggle=\"tab\" href=\"#digital\" role=\"tab\" aria-controls=\"digital\" aria-selected=\"false\"><i class=\"lni-bar-chart\"></i> <span>Data <br> Analysis</span></a></li>\n\n                            <li class=\"nav-item\"><a id=\"market-tab\" data-toggle=\"tab\" href=\"#market\" role=\"tab\" aria-controls=\"market\" aria-selected=\"false\"><i class=\"lni-stats-up\"></i> <span>Business Intelligence <br> (SSRS, Tableau, Power BI)</span></a></li></ul>\n                        <div class=\"tab-content\" id=\"myTabContent\"><div class=\"tab-pane fade show active\" id=\"business\" role=\"tabpanel\" aria-labelledby=\"business-tab\"><div class=\"row\"><div class=\"col-lg-6\"><div class=\"our-services-image mt-50\"><img src=\"assets/images/our-service.jpg\" alt=\"service\"></div></div>\n                                    <div class=\"col-lg-6\"><div class=\"our-services-content mt-45\"><h3 class=\"services-title\">Bespoke Software Development <span>that transform ideas to software.</span></h3>\n                                            <p class=\"text\">Our expert team of skilled developers is committed to turning your ideas into reality  <br>  <br> From conceptualization to deployment, we provide comprehensive software development services that align with your unique needs. With a focus on innovation and quality, we combine the latest technologies and best practices to deliver robust, scalable, and user-friendly applications. </p></div></div></div></div>\n\n                            <div class=\"tab-pane fade\" id=\"digital\" role=\"tabpanel\" aria-labelledby=\"digital-tab\"><div class=\"row\"><div class=\"col-lg-6\"><div class=\"our-services-image mt-50\"><img src=\"assets/images/our-service.jpg\" alt=\"service\"></div></div>\n                                    <div class=\"col-lg-6\"><div class=\"our-services-content mt-45\"><h3 class=\"services-title\">Data Analysis  <span>to easily analyze data from various sources.</span></h3>\n                                            <p class=\"text\">Adopt data analysis to inform decisions, enhance efficiency, and identify opportunities. Through comprehensive analysis and predictive models, we aim to streamline operations, drive innovation, and proactively manage risks. This strategic initiative promises improved decision-making and sustainable growth.</p></div></div></div></div>\n\n                            <div class=\"tab-pane fade\" id=\"market\" role=\"tabpanel\" aria-labelledby=\"market-tab\"><div class=\"row\"><div class=\"col-lg-6\"><div class=\"our-services-image mt-50\"><img src=\"assets/images/our-service.jpg\" alt=\"service\"></div></div>\n                                    <div class=\"col-lg-6\"><div class=\"our-services-content mt-45\"><h3 class=\"services-title\">Business Intelligence  <span>to drive Business growth with data.</span></h3>\n                                            <p class=\"text\">Real-time insights, customer understanding, and competitive advantages. BI aids risk management, optimize resources, and predicts trends. Foster collaboration, ensures compliance, and enhances customer service. Ultimately, transforms data into actionable insights, fueling innovation and growth</p></div></div></div></div></div></div></div></div></div></section>\n\n    ");

        builder.AddMarkupContent(8, "<section id=\"service\" class=\"service-area pt-105\"><div class=\"container\"><div class=\"row\"><div class=\"col-lg-6 col-md-8\"><div class=\"section-title wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.2s\"><h6 class=\"sub-title\">Why Us</h6>\n                        <h4 class=\"title\">The reasons to choose us <span>as your business partner</span></h4></div></div></div> \n            <div class=\"service-wrapper mt-60 wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.6s\"><div class=\"row no-gutters justify-content-center\"><div class=\"col-lg-4 col-md-7\"><div class=\"single-service d-flex\"><div class=\"service-icon\"><img src=\"assets/images/service-1.png\" alt=\"Icon\"></div>\n                            <div class=\"service-content media-body\"><h4 class=\"service-title\">Experienced Team</h4>\n                                <p class=\"text\">We have delivered several projects to the delight of our clients</p></div>\n                            <div class=\"shape shape-1\"><img src=\"assets/images/shape/shape-1.svg\" alt=\"shape\"></div>\n                            <div class=\"shape shape-2\"><img src=\"assets/images/shape/shape-2.svg\" alt=\"shape\"></div></div></div>\n                    <div class=\"col-lg-4 col-md-7\"><div class=\"single-service service-border d-flex\"><div class=\"service-icon\"><img src=\"assets/images/service-2.png\" alt=\"Icon\"></div>\n                            <div class=\"service-content media-body\"><h4 class=\"service-title\">Quality Work</h4>\n                                <p class=\"text\">We put our best foot forward with each of our Projects. Clients satisfaction comes first</p></div>\n                            <div class=\"shape shape-3\"><img src=\"assets/images/shape/shape-3.svg\" alt=\"shape\"></div></div></div>\n                    <div class=\"col-lg-4 col-md-7\"><div class=\"single-service d-flex\"><div class=\"service-icon\"><img src=\"assets/images/service-3.png\" alt=\"Icon\"></div>\n                            <div class=\"service-content media-body\"><h4 class=\"service-title\">Ongoing Support</h4>\n                                <p class=\"text\">Let your projects evolve continuously with your business with our dedicated support</p></div>\n                            <div class=\"shape shape-4\"><img src=\"assets/images/shape/shape-4.svg\" alt=\"shape\"></div>\n                            <div class=\"shape shape-5\"><img src=\"assets/images/shape/shape-5.svg\" alt=\"shape\"></div></div></div></div> \n                <div class=\"row\"><div class=\"col-lg-12\"><div class=\"service-btn text-center pt-25 pb-15\"><a class=\"main-btn main-btn-2\" href=\"#\">All Services</a></div></div></div></div></div></section>\n\n    ");

        // The contact section and its container div opened here stay open until the run of
        // CloseElement calls at the end of the method. That is why the form below is built element
        // by element rather than as one markup string.
        builder.OpenElement(9, "section");
        builder.AddAttribute(10, "id", "contact");
        builder.AddAttribute(11, "class", "contact-area pt-120 pb-120");
        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", "container");

        builder.AddMarkupContent(14, "<div class=\"row justify-content-center\"><div class=\"col-lg-4\"><div class=\"section-title text-center pb-20 wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.3s\"><h6 class=\"sub-title\">Contact Info</h6>\n                        <h4 class=\"title\">Let's Talk About <span>Your Project.</span></h4></div></div></div> \n            ");

        builder.AddMarkupContent(15, "<div class=\"contact-info pt-30\"><div class=\"row\"><div class=\"col-lg-4 col-md-6\"><div class=\"single-contact-info contact-color-1 mt-30 d-flex  wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.3s\"><div class=\"contact-info-icon\"><i class=\"lni-map-marker\"></i></div>\n                            <div class=\"contact-info-content media-body\"><p class=\"text\">1 Example Street <br> Sample Town.</p></div></div></div>\n                    <div class=\"col-lg-4 col-md-6\"><div class=\"single-contact-info contact-color-2 mt-30 d-flex  wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.6s\"><div class=\"contact-info-icon\"><i class=\"lni-envelope\"></i></div>\n                            <div class=\"contact-info-content media-body\"><p class=\"text\">hello@contact.example</p>\n                                <p class=\"text\">support@contact.example</p></div></div></div>\n                    <div class=\"col-lg-4 col-md-6\"><div class=\"single-contact-info contact-color-3 mt-30 d-flex  wow fadeInUp\" data-wow-duration=\"1s\" data-wow-delay=\"0.9s\"><div class=\"contact-info-icon\"><i class=\"lni-phone\"></i></div>\n                            <div class=\"contact-info-content media-body\"><p class=\"text\">+44 20 7946 0000</p></div></div></div></div></div> \n            ");

        // Opens three nested divs (row, column, form wrapper) that are closed near the end, after
        // the form's inner row.
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "row");
        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "class", "col-lg-12");
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "contact-wrapper-form pt-115  wow fadeInUpBig");
        builder.AddAttribute(22, "data-wow-duration", "1s");
        builder.AddAttribute(23, "data-wow-delay", "0.5s");
        builder.AddMarkupContent(24, "<h4 class=\"contact-title pb-10\"><i class=\"lni-envelope\"></i> Leave <span>A Message.</span></h4>\n\n\n                        ");

        // This inner row holds the three single-line field columns, the message column and the
        // alert-and-button column. It is the first of the seven containers closed at the end.
        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "row");

        // Name
        builder.OpenElement(27, "div");
        builder.AddAttribute(28, "class", "col-md-4");
        builder.OpenElement(29, "div");
        builder.AddAttribute(30, "class", "contact-form mt-45");
        builder.AddMarkupContent(31, "<label>Enter Your Name</label>\n                                    ");
        builder.OpenElement(32, "input");
        builder.AddAttribute(33, "type", "text");
        builder.AddAttribute(34, "name", "name");
        builder.AddAttribute(35, "placeholder", "Full Name");
        // FormatValue passes the string through unchanged, so a null or cleared property shows as
        // an empty field on the next render.
        builder.AddAttribute(36, "value", BindConverter.FormatValue(MailParams.Fullname));
        // The binder runs on the change event, which fires when the field loses focus after an
        // edit, not on each keystroke. It stores the text into the static property. Passing this
        // as the receiver makes the component re-render after the handler.
        builder.AddAttribute(37, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => MailParams.Fullname = value, MailParams.Fullname));
        // Tells the renderer that this onchange handler keeps "value" in sync. After the user
        // types, the renderer's stored value is updated instead of being written back over what
        // the user entered.
        builder.SetUpdatesAttributeName("value");
        // The three closes match the input, the contact-form div and the column div, in that
        // order. The other fields follow the same pattern.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(38, "\n                            ");

        // Email
        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "class", "col-md-4");
        builder.OpenElement(41, "div");
        builder.AddAttribute(42, "class", "contact-form mt-45");
        builder.AddMarkupContent(43, "<label>Enter Your Email</label>\n                                    ");
        builder.OpenElement(44, "input");
        // SendMail only checks that the bound string is non-empty. Nothing in this class checks
        // that it looks like an address.
        builder.AddAttribute(45, "type", "email");
        builder.AddAttribute(46, "name", "email");
        builder.AddAttribute(47, "placeholder", "Email");
        builder.AddAttribute(48, "value", BindConverter.FormatValue(MailParams.Email));
        builder.AddAttribute(49, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => MailParams.Email = value, MailParams.Email));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(50, "\n                            ");

        // Phone number
        builder.OpenElement(51, "div");
        builder.AddAttribute(52, "class", "col-md-4");
        builder.OpenElement(53, "div");
        builder.AddAttribute(54, "class", "contact-form mt-45");
        builder.AddMarkupContent(55, "<label>Phone Number</label>\n                                    ");
        builder.OpenElement(56, "input");
        // Any text is accepted here. SendMail only requires the phone string to be non-empty.
        builder.AddAttribute(57, "type", "tel");
        builder.AddAttribute(58, "name", "phone");
        builder.AddAttribute(59, "placeholder", "Phone Number");
        builder.AddAttribute(60, "value", BindConverter.FormatValue(MailParams.PhoneNumber));
        builder.AddAttribute(61, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => MailParams.PhoneNumber = value, MailParams.PhoneNumber));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(62, "\n                            ");

        // Message
        builder.OpenElement(63, "div");
        builder.AddAttribute(64, "class", "col-md-12");
        builder.OpenElement(65, "div");
        builder.AddAttribute(66, "class", "contact-form mt-45");
        builder.AddMarkupContent(67, "<label>Your Message</label>\n                                    ");
        // Binding the textarea through a "value" attribute works because Blazor maps it to the
        // element's value property, just as for the inputs.
        builder.OpenElement(68, "textarea");
        builder.AddAttribute(69, "name", "message");
        builder.AddAttribute(70, "placeholder", "Enter your message...");
        builder.AddAttribute(71, "value", BindConverter.FormatValue(MailParams.Message));
        builder.AddAttribute(72, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => MailParams.Message = value, MailParams.Message));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(73, "\n                            <p class=\"form-message\"></p>\n                            ");

        // Alert and submit button
        builder.OpenElement(74, "div");
        builder.AddAttribute(75, "class", "col-md-12");
        // When showAlert is false, sequences 76 to 79 are skipped entirely. Their fixed numbers
        // let the diff insert or remove just this div when the flag changes between renders.
        if (showAlert)
        {
            builder.OpenElement(76, "div");
            builder.AddAttribute(77, "class", "alert alert-primary");
            builder.AddAttribute(78, "role", "alert");
            // AddContent escapes text, so a Response holding an exception message renders as plain
            // text, not HTML.
            builder.AddContent(79, MailParams.Response);
            builder.CloseElement();
        }
        builder.AddMarkupContent(80, "<br>\n                                ");
        builder.OpenElement(81, "div");
        builder.AddAttribute(82, "class", "contact-form mt-45");
        builder.OpenElement(83, "button");
        builder.AddAttribute(84, "type", "submit");
        builder.AddAttribute(85, "class", "main-btn");
        // Blazor awaits the task SendMail returns and re-renders this component when it completes,
        // and also when it first yields at an await. The new showAlert and Response values
        // therefore appear without an explicit StateHasChanged call. The overload taking a
        // parameterless Func<Task> is used, so the mouse arguments are ignored.
        builder.AddAttribute(86, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SendMail));
        builder.AddContent(87, "Send Now");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // These seven closes, in order, end the inner row, the form wrapper, the column, the outer
        // row, the container, the contact section and the outermost div.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
    
    /// <summary>
    /// Returns after the first failed check without sending anything. On success it clears all four
    /// fields; on any exception it leaves them as typed. The only outputs are the static Response,
    /// apiResponse and showAlert, which the re-render after the click displays.
    /// </summary>
    public async Task SendMail()
        {
        try{

            // The checks run in the order name, email, phone, message, and the first empty one
            // sets its prompt and returns. For example, with a name of "Ann" and both email and
            // phone empty, only the email prompt appears. A value of only spaces passes, because
            // the test is IsNullOrEmpty.
            if(string.IsNullOrEmpty(MailParams.Fullname)){
                MailParams.Response = "Please enter your name";
                showAlert = true;
                return;
            }

            if(string.IsNullOrEmpty(MailParams.Email)){
                MailParams.Response = "Please enter a valid E-mail address";
                showAlert = true;
                return;
            }

            if(string.IsNullOrEmpty(MailParams.PhoneNumber)){
                MailParams.Response = "Please enter a valid phone number we can contact you with";
                showAlert = true;
                return;
            }
            if(string.IsNullOrEmpty(MailParams.Message)){
                MailParams.Response = "Please enter a short description of your intended project";
                showAlert = true;
                return;
            }
            apiResponse = await httpClient.GetStringAsync($"json_enrollee_services.aspx?mails={Uri.EscapeDataString(MailParams.Email)}&subject=New Software Factory Inquiry&op=sendmail&message={Uri.EscapeDataString(MailParams.Message)}.%20%20Phone Number:{Uri.EscapeDataString(MailParams.PhoneNumber)}&displaymessage=SSF E-Mail Inquiry from {Uri.EscapeDataString(MailParams.Fullname)}&authorization=YOUR_AUTHORIZATION_TOKEN"); 
            // Reached only when the request returned a success status. The response body is stored
            // in apiResponse but not inspected, so any success status counts as sent.
            MailParams.Response = "E-Mail sent successfully! A member of our team will reach out to you shortly.";
            showAlert = true;
            // Clearing to "" empties the inputs on the next render, and, since the properties are
            // static, for any other instance rendered later. Clicking again straight away stops at
            // the name check.
            MailParams.Email = "";
            MailParams.Fullname = "";
            MailParams.Message = "";
            MailParams.PhoneNumber = "";
            }
        catch (Exception ex)
            {
                // Catches any exception thrown during the request. The fields keep their values so
                // the user can press the button again, and the alert shows "Error: " followed by
                // the exception's message.
                apiResponse = "Error: " + ex.Message;
                MailParams.Response = apiResponse;
                showAlert = true;
            }
        }            
}
