// Stands in for the app's backend: the main API (POST /api/{route}), the white-label album API
// (POST /wl/api/{command}), the payment vendor's pages (/payment/...), the help pages (/help/...) and the
// content files the answers point at (/content/...: images, albums, template pages, fonts).
// Start it on a loopback port: dotnet ApiServer.dll --urls http://127.0.0.1:5000 (start.sh does, with Azurite).
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;

namespace ApiServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>The configured server, not yet started (the tests start it on a loopback port).</summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppContext.BaseDirectory,
            });
            var settings = ServerSettings.Load(builder.Configuration);
            var catalogue = Catalogue.Load(settings.DataFolder);
            var blobs = new BlobStore(settings);
            var api = new MainApi(settings, catalogue, blobs, new JwtIssuer(settings));
            var whiteLabel = new WhiteLabelApi(settings, catalogue, blobs);
            var payment = new PaymentPages(blobs);

            var app = builder.Build();

            app.MapGet("/health", () => Results.Text("ok"));
            app.MapPost("/api/{**route}", (HttpContext context, string route) => api.Handle(context, route));
            app.MapPost("/wl/api/{command}", (HttpContext context, string command) => whiteLabel.Handle(context, command));

            app.MapPost("/payment/token", (Delegate)((HttpContext context) => payment.Token(context)));
            app.MapGet("/payment/HostedPage", (Delegate)((HttpContext context) => payment.HostedPage(context)));
            app.MapGet("/payment/vendor/login", (Delegate)((HttpContext context) => payment.VendorLogin(context)));
            app.MapPost("/payment/vendor/pay", (Delegate)((HttpContext context) => payment.Pay(context)));
            app.MapGet("/payment/Return", (HttpContext context) => payment.Return(context));

            var helpFolder = Path.Combine(settings.DataFolder, "help");
            app.MapGet("/help/{culture}/Home/{page}", (string culture, string page) => HelpPage(helpFolder, culture, page));

            var types = new FileExtensionContentTypeProvider();
            types.Mappings[".ttf"] = "font/ttf";
            foreach (var folder in new[] { "images", "albums", "templates", "fonts" })
            {
                app.UseStaticFiles(new StaticFileOptions
                {
                    FileProvider = new PhysicalFileProvider(Path.Combine(settings.DataFolder, folder)),
                    RequestPath = "/content/" + folder,
                    ContentTypeProvider = types,
                });
            }

            return app;
        }

        private static IResult HelpPage(string folder, string culture, string page)
        {
            if (!Regex.IsMatch(page, "^[A-Za-z]+$") || !File.Exists(Path.Combine(folder, page + ".html")))
                return Results.NotFound();
            var html = File.ReadAllText(Path.Combine(folder, page + ".html")).Replace("{culture}", WebUtility.HtmlEncode(culture));
            return Results.Content(html, "text/html");
        }
    }
}
