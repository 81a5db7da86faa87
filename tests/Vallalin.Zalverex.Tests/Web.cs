/*
 * Sets up an in-process web environment so the site's MVC controllers can run inside xUnit. Web
 * resolves controllers through the Ninject resolver and gives each one a ControllerContext. That
 * context wraps a real System.Web HttpContext aimed at the Pages listener's URL, signed in through
 * a forms cookie when a user is given, with test doubles for Request, Server, Session and Files.
 * Pages starts a loopback HttpListener on first use that records every requested path and answers
 * with a tiny HTML page; Begin reads Pages.Url, so the listener is up before any context exists.
 * Upload supplies posted files, including generated .xlsx workbooks, and Plant inserts database
 * rows for a work order scenario.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using Newtonsoft.Json.Linq;
using Vallalin.Core.CrossCuttingConcerns.Security.Web;
using Vallalin.Core.Utilities.Mvc.Infrastructure;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Business.DependencyResolvers.Ninject;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vallalin.Zalverex.Tests
{
    // Builds controllers the way the site does (NinjectBusinessModule through NinjectDependencyResolver),
    // with a real HttpContext signed in as Global.asax rebuilds it from the forms cookie.
    public static class Web
    {
        /// <summary>
        /// Built once per AppDomain; every Service and Get call resolves through it, so tests get
        /// the site's bindings.
        /// </summary>
        static readonly NinjectDependencyResolver Resolver = new NinjectDependencyResolver(new NinjectBusinessModule());
        /// <summary>
        /// The test output directory: Begin creates folders under it, MapPath resolves into it and
        /// Views is found relative to it.
        /// </summary>
        public static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Only an in-memory User, not saved by this code; Begin copies its id, names and email
        /// into the forms ticket.
        /// </summary>
        public static readonly User Admin = new User { Id = 1, UserName = "admin", Email = "admin@zalverex.local", FirstName = "Sistem", LastName = "Yöneticisi" };

        /// <summary>
        /// Ten uppercase hex characters from a fresh GUID, such as 3F2A9C01BE; rows go into a
        /// shared database and are never deleted here, so codes and names carry this suffix to stay
        /// distinct between runs.
        /// </summary>
        public static string U() => Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();

        /// <summary>
        /// Runs before the first use of Web, so the application paths are set before Begin builds
        /// any HttpContext.
        /// </summary>
        static Web()
        {
            // Where ASP.NET would put them: the application's virtual and physical root, so that System.Web reads Web.config here.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", Root);
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        /// <summary>
        /// Goes through the same resolver the site uses, so the object arrives with its
        /// dependencies wired as bound there.
        /// </summary>
        public static T Service<T>() => (T)Resolver.GetService(typeof(T));

        /// <summary>
        /// Each call builds a fresh context and replaces HttpContext.Current and the thread
        /// principal; the request path is the controller type name after Pages.Url, and RouteData
        /// is empty, so actions see no route values.
        /// </summary>
        public static T Get<T>(string query = "", User user = null, params HttpPostedFileBase[] files) where T : Controller
        {
            var controller = Service<T>();
            controller.ControllerContext = new ControllerContext(Begin(query, user, files, typeof(T).Name), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// CreateAuthCookie takes no context argument and the cookie is then read from this
        /// context's response, so HttpContext.Current is set before signing in.
        /// </summary>
        public static HttpContextBase Begin(string query = "", User user = null, HttpPostedFileBase[] files = null, string path = "")
        {
            // Both cultures are tr-TR on the test thread, which is why tests pass dates as
            // day.month.year; a test that changes the culture gets it reset by the next Begin.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr-TR");
            // Folders that controllers write into through MapPath, such as App_Data for generated
            // PDFs; CreateDirectory does nothing when a folder already exists.
            foreach (var dir in new[] { "Content", "Image/Thumb", "App_Data" })
                Directory.CreateDirectory(Path.Combine(Root, dir));
            // The response writes into a discarded StringWriter; the request URL points at the
            // Pages listener, so absolute URLs built from this request reach it.
            var context = new HttpContext(new HttpRequest("", Pages.Url + path, query), new HttpResponse(new StringWriter()));
            HttpContext.Current = context;
            if (user != null)
            {
                // Every signed-in user gets the roles Admin and Expert and a ticket that expires
                // an hour later, whatever the User passed in.
                AuthenticationHelper.CreateAuthCookie(Guid.NewGuid(), user.UserName, user.Email, DateTime.Now.AddHours(1), new[] { "Admin", "Expert" }, false, user.FirstName, user.LastName, "", user.Id, "Yönetici");
                var cookie = context.Response.Cookies[FormsAuthentication.FormsCookieName];
                // The issued cookie goes onto the request, as a browser would send it back on its
                // next request.
                context.Request.Cookies.Add(cookie);
                // The same principal goes to context.User and Thread.CurrentPrincipal, so code
                // reading either one sees the signed-in user.
                var identity = new SecurityUtilities().FormsAuthTicketToIdentity(FormsAuthentication.Decrypt(cookie.Value));
                context.User = Thread.CurrentPrincipal = new GenericPrincipal(identity, identity.Roles);
            }
            // Controllers receive this wrapper, while HttpContext.Current keeps the unwrapped
            // context; a null files argument becomes an empty array, so Files.Count is 0.
            return new Context(context, files ?? new HttpPostedFileBase[0]);
        }

        // A user of its own with a password, saved as the managers save one.
        public static User NewUser(string password, string firstName = null)
        {
            // The user name becomes u plus the lowercase suffix, and the email uses the same
            // suffix.
            var u = U().ToLowerInvariant();
            var user = new User { UserName = "u" + u, Email = u + "@test.local", FirstName = firstName ?? "Ad" + u, LastName = "Soyad", TitleId = 1 };
            // The password travels in PasswordHash as given, and the service decides what is
            // stored.
            Service<IUserService>().CreateNewUserPass(new UserInfoDTO { User = user, Password = new Password { PasswordHash = password } });
            // Callers read Id from this same instance, so they rely on the service filling it in.
            return user;
        }

        /// <summary>
        /// Throws InvalidCastException for anything but a JsonResult; Json.NET serialization lets
        /// tests index anonymous objects and DTOs alike by property name.
        /// </summary>
        public static JToken Json(ActionResult result) => JToken.FromObject(((JsonResult)result).Data);

        /// <summary>
        /// Five levels up from the build output, then into the web project's Views folder; this
        /// depends on the test assembly being built in that layout.
        /// </summary>
        static readonly string Views = Path.Combine(Root, "../../../../../Vallalin.Zalverex.MvcWebUI/Views/");

        // The page the action shows: its view file must be there; gives back its model.
        public static T Page<T>(ActionResult result, string view)
        {
            // Accepts ViewResult and PartialViewResult alike; the result's ViewName is never
            // compared, and only the file given here is checked.
            var viewResult = Assert.IsAssignableFrom<ViewResultBase>(result);
            Assert.True(File.Exists(Views + view + ".cshtml"), "missing view " + view);
            // The cast throws when the model has another type; a null model comes back as null.
            return (T)viewResult.Model;
        }

        /// <summary>
        /// Used for pages whose model the test does not inspect.
        /// </summary>
        public static object Page(ActionResult result, string view) => Page<object>(result, view);

        /// <summary>
        /// Only Request, Server and Session are replaced; every other member reaches the real
        /// HttpContext.
        /// </summary>
        class Context : HttpContextWrapper
        {
            readonly Request _request;
            /// <summary>
            /// One session per context; Clear does nothing, and any member this class leaves out
            /// throws NotImplementedException from the base class.
            /// </summary>
            readonly Session _session = new Session();
            public Context(HttpContext context, HttpPostedFileBase[] files) : base(context) { _request = new Request(context.Request, files); }
            public override HttpRequestBase Request => _request;
            /// <summary>
            /// A new Server on each access does no harm, because it holds no state.
            /// </summary>
            public override HttpServerUtilityBase Server => new Server();
            public override HttpSessionStateBase Session => _session;
        }

        class Request : HttpRequestWrapper
        {
            readonly Files _files;
            public Request(HttpRequest request, HttpPostedFileBase[] files) : base(request) { _files = new Files(files); }
            public override HttpFileCollectionBase Files => _files;
            /// <summary>
            /// The indexer and Params read only QueryString, so the query string given to Begin is
            /// the only request input; form fields and cookies are not consulted.
            /// </summary>
            public override string this[string key] => QueryString[key];
            public override NameValueCollection Params => QueryString;
        }

        class Server : HttpServerUtilityBase
        {
            /// <summary>
            /// TrimStart removes every leading ~ and /, so ~/App_Data/a.pdf becomes Root plus
            /// App_Data/a.pdf.
            /// </summary>
            public override string MapPath(string path) => Path.Combine(Root, path.TrimStart('~', '/'));
        }

        class Session : HttpSessionStateBase
        {
            public override void Clear() { }
        }

        /// <summary>
        /// Only Count and the int indexer are implemented; lookups by name throw
        /// NotImplementedException from the base class.
        /// </summary>
        class Files : HttpFileCollectionBase
        {
            readonly HttpPostedFileBase[] _files;
            public Files(HttpPostedFileBase[] files) { _files = files; }
            public override int Count => _files.Length;
            public override HttpPostedFileBase this[int index] => _files[index];
        }
    }

    public class Upload : HttpPostedFileBase
    {
        readonly byte[] _data;
        readonly string _name;
        public Upload(string name, byte[] data) { _name = name; _data = data; }
        public override string FileName => _name;
        public override int ContentLength => _data.Length;
        /// <summary>
        /// A new stream on each access starts at position 0, and disposing it leaves later reads
        /// unaffected.
        /// </summary>
        public override Stream InputStream => new MemoryStream(_data);
        public override void SaveAs(string filename) => File.WriteAllBytes(filename, _data);

        // A one-sheet .xlsx of text cells (26 columns at most), as Excel saves the rows.
        public static Upload Xlsx(string name, params object[][] rows)
        {
            var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != null)
                        sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + System.Security.SecurityElement.Escape((string)rows[r][c]) + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            // The smallest package a reader accepts: content types, a root relationship to the
            // workbook, a workbook naming one sheet, that sheet's relationship and the sheet
            // itself.
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sayfa1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = sheet.ToString()
            };
            var stream = new MemoryStream();
            // leaveOpen keeps the MemoryStream usable after the archive is disposed; disposal
            // writes the zip's central directory, so ToArray must run after the using block.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                foreach (var part in parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);
            return new Upload(name, stream.ToArray());
        }
    }

    // Stands where the site would answer wkhtmltopdf: the print pages that the PDF jobs send it to.
    public static class Pages
    {
        /// <summary>
        /// Shared by all tests in the process and never cleared, so tests count or look for their
        /// own paths instead of comparing the whole list.
        /// </summary>
        public static readonly List<string> Asked = new List<string>();
        public static readonly string Url;

        static Pages()
        {
            // Port 0 lets the OS choose a free loopback port, for example 51234, which is released
            // and then registered as the HttpListener prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread, so it does not keep the test process alive; it serves requests
            // one at a time for as long as the process runs.
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    lock (Asked) Asked.Add(context.Request.Url.PathAndQuery);
                    // The page body is the requested path, HTML-encoded, which gives a renderer a
                    // small valid page to convert.
                    var page = Encoding.UTF8.GetBytes("<html><body><h1>" + WebUtility.HtmlEncode(context.Request.Url.PathAndQuery) + "</h1></body></html>");
                    context.Response.ContentType = "text/html";
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }

    // One machine, shift, mold, semi-product with its detail and a monthly plan, and a work order of that plan.
    public class Plant
    {
        /// <summary>
        /// Falls in the plan's year and month; tests pass the same day to controllers as tr-TR
        /// text.
        /// </summary>
        public static readonly DateTime Day = new DateTime(2031, 3, 14);
        public Machine Machine;
        public Shift Shift;
        public Mold Mold;
        public SemiProduct Product;
        public MonthlyGeneralPlan Plan;
        public WorkOrder Order;
        public WorkOrderProduct Item;
        public Component Component;
        public Mixture Mixture;

        /// <summary>
        /// Each Plant inserts a fresh set of rows whose codes carry a U suffix, so tests never
        /// share a machine, shift or product.
        /// </summary>
        public Plant()
        {
            var u = Web.U();
            // The machine code takes only the first five of U's ten characters.
            Machine = new EfMachineDal().Add(new Machine { Code = "M" + u.Substring(0, 5), Name = "Pres " + u, Type = "Pres", Power = 50 });
            Shift = new EfShiftDal().Add(new Shift { Name = "V" + u, StartTime = TimeSpan.FromHours(8), FinishTime = TimeSpan.FromHours(16), Status = "1" });
            Mold = new EfMoldDal().Add(new Mold { Code = "K" + u, Name = "Kalıp " + u });
            Product = new EfSemiProductDal().Add(new SemiProduct { Code = "YM" + u, Name = "Conta " + u, MoldId = Mold.Id });
            // 800 pieces against 400 weight means 0.5 weight per piece, so the order's 100 planned
            // and 80 actual pieces show up in tests as weights 50 and 40, and a 15-piece sticker
            // as 7.5.
            new EfSemiProductDetailDal().Add(new SemiProductDetail { SemiProductId = Product.Id, ShiftMaxPiece = 800, ShiftMaxWeight = 400, MoldCellAmount = 4 });
            Plan = new EfMonthlyGeneralPlanDal().Add(new MonthlyGeneralPlan { Year = 2031, Month = 3, SemiProductId = Product.Id, Amount = 1000 });
            // The first work order: 100 planned and 80 actual pieces on Day for this shift and
            // machine.
            Item = AddOrder(Day, Shift.Id, 100, 80);
            // AddOrder returns only the product row, so its header is read back by WorkOrderId.
            Order = new EfWorkOrderDal().Get(x => x.Id == Item.WorkOrderId);
        }

        // A mixture of one component, in the semi-product.
        public Plant Mix()
        {
            var u = Web.U();
            Component = new EfComponentDal().Add(new Component { Code = "B" + u, Name = "Bileşen " + u });
            Mixture = new EfMixtureDal().Add(new Mixture { Code = "KR" + u, Name = "Karışım " + u });
            // The component makes up 60 of the mixture and the mixture 100 of the semi-product;
            // tests read 60 back as ComponentRate.
            new EfMixtureFormationDal().Add(new MixtureFormation { MixId = Mixture.Id, ComponentId = Component.Id, Rate = 60 });
            new EfSemiProductFormationDal().Add(new SemiProductFormation { SemiProductId = Product.Id, MixtureId = Mixture.Id, Rate = 100 });
            return this;
        }

        /// <summary>
        /// Each call adds its own WorkOrder header with one WorkOrderProduct; the machine defaults
        /// to this Plant's machine, and the creating user is 1.
        /// </summary>
        public WorkOrderProduct AddOrder(DateTime date, int shiftId, int planned, int actual, int? machineId = null)
        {
            var order = new EfWorkOrderDal().Add(new WorkOrder { Date = date, MachineId = machineId ?? Machine.Id, ShiftId = shiftId, ProductionPlanId = Plan.Id, CreatedOn = DateTime.Now, CreateUserId = 1 });
            return new EfWorkOrderProductDal().Add(new WorkOrderProduct { WorkOrderId = order.Id, SemiProductId = Product.Id, PlannedAmount = planned, ActualAmount = actual, CreateDate = DateTime.Now, CreateUserId = 1 });
        }
    }
}
