// Stand-in for Microsoft.AspNet.Web.Optimization (not served here): Styles.Render and Scripts.Render write one tag per included file that exists.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Hosting;

namespace System.Web.Optimization
{
    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleRenderer.Render("<link href=\"{0}\" rel=\"stylesheet\"/>", paths);
        }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleRenderer.Render("<script src=\"{0}\"></script>", paths);
        }
    }

    internal static class BundleRenderer
    {
        /// <summary>
        /// Always writes one tag per file, which the library does only with optimizations off, and
        /// never writes a combined bundle URL.
        /// </summary>
        public static IHtmlString Render(string tagFormat, string[] paths)
        {
            var html = new StringBuilder();
            foreach (var path in paths)
            {
                var bundle = BundleTable.Bundles.GetBundleFor(path);
                var files = bundle == null ? new List<string> { path } : bundle.Files;
                foreach (var file in files)
                {
                    if (!file.StartsWith("~/"))
                    {
                        html.AppendFormat(tagFormat, HttpUtility.HtmlAttributeEncode(file)).AppendLine();
                    }
                    else if (File.Exists(HostingEnvironment.MapPath(file)))
                    {
                        html.AppendFormat(tagFormat, HttpUtility.HtmlAttributeEncode(VirtualPathUtility.ToAbsolute(file))).AppendLine();
                    }
                }
            }
            return new HtmlString(html.ToString());
        }
    }
}
