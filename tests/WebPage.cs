/*
 * A small HTTP client that imitates a browser on an ASP.NET Web Form. It reads input and select
 * tags with regular expressions from the latest HTML, rebuilds the fields a browser would post,
 * applies the changes for one step and posts back. The response becomes the new Html, so every
 * lookup after a step sees the server's updated page. All instances share one static HttpClient.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;

namespace WineFermentationPrediction.Tests
{
    /// <summary>
    /// A Web Form driven as a browser drives it: each step posts the form's enabled fields back
    /// as multipart/form-data, with __EVENTTARGET naming the AutoPostBack control.
    /// </summary>
    internal sealed class WebPage
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly string url;

        public string Html { get; private set; }

        public WebPage(string url)
        {
            this.url = url;
            Html = Client.GetStringAsync(url).Result;
        }

        public Dictionary<string, string> Element(string id) =>
            Tags("input|select").Single(tag => tag.TryGetValue("id", out string value) && value == id);

        /// <summary>
        /// An element with no value attribute reads as an empty string.
        /// </summary>
        public string Value(string id) => Element(id).TryGetValue("value", out string value) ? value : "";

        public bool IsEnabled(string id) => !Element(id).ContainsKey("disabled");

        /// <summary>Checks a radio button or check box, whose AutoPostBack posts the page.</summary>
        public void Check(string id) => Post(id, new Dictionary<string, string> { [Element(id)["name"]] = Element(id).TryGetValue("value", out string value) ? value : "on" });

        /// <summary>Types into a text box and leaves it, which posts the page.</summary>
        public void Type(string id, string text) => Post(id, new Dictionary<string, string> { [id] = text });

        public void Select(string id, string optionText) =>
            Post(id, new Dictionary<string, string> { [id] = Regex.Match(Html, "<option[^>]*value=\"([^\"]*)\"[^>]*>" + optionText + "</option>").Groups[1].Value });

        /// <summary>
        /// An empty event target plus the button's own field is how the server tells which button
        /// was pressed. The field is keyed by the id.
        /// </summary>
        public void Click(string button) => Post("", new Dictionary<string, string> { [button] = Value(button) });

        /// <summary>Chooses a workbook in a file input; the page's script then clicks the upload button.</summary>
        public void Upload(string fileInput, string button, string fileName, byte[] workbook) =>
            Post("", new Dictionary<string, string> { [button] = Value(button) }, fileInput, fileName, workbook);

        /// <summary>Each series table of a chart: its caption and its number of points.</summary>
        public List<(string Caption, int Points)> Chart(string id) =>
            Regex.Matches(Regex.Match(Html, "id=\"" + id + "\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value, "<table.*?</table>", RegexOptions.Singleline)
                .Cast<Match>()
                .Select(table => (Regex.Match(table.Value, @"<caption>\s*(.*?)\s*</caption>", RegexOptions.Singleline).Groups[1].Value,
                    Regex.Matches(table.Value, "<td>").Count / 2))
                .ToList();

        private void Post(string eventTarget, Dictionary<string, string> changes, string fileInput = null, string fileName = null, byte[] file = null)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            // Disabled and unnamed inputs are skipped, as a browser does not post them.
            foreach (Dictionary<string, string> input in Tags("input").Where(tag => tag.ContainsKey("name") && !tag.ContainsKey("disabled")))
            {
                string type = input.TryGetValue("type", out string value) ? value : "text";
                // A missing type counts as text. Unchecked radio buttons and check boxes are left
                // out, and so are submit and file inputs; the pressed button and the file come
                // only through changes.
                if (type == "hidden" || type == "text" || (type == "radio" || type == "checkbox") && input.ContainsKey("checked"))
                    fields[input["name"]] = input.TryGetValue("value", out value) ? value : "on";
            }
            foreach (Match select in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                Dictionary<string, string> attributes = Attributes(select.Groups[1].Value);
                // The first option marked selected is taken, or else the first option. Both
                // patterns expect attributes in exactly this order.
                Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\"");
                if (!attributes.ContainsKey("disabled") && option.Success) fields[attributes["name"]] = option.Groups[1].Value;
            }
            // Changes are applied last, so they override what the page held.
            foreach (KeyValuePair<string, string> change in changes) fields[change.Key] = change.Value;
            fields["__EVENTTARGET"] = eventTarget;
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in fields) content.Add(new StringContent(field.Value), field.Key);
            if (file != null)
            {
                ByteArrayContent part = new ByteArrayContent(file);
                part.Headers.ContentType = new MediaTypeHeaderValue("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                content.Add(part, fileInput, fileName);
            }
            HttpResponseMessage response = Client.PostAsync(url, content).Result;
            // The body is stored before the status check, so after a failure Html still holds the
            // error page.
            Html = response.Content.ReadAsStringAsync().Result;
            response.EnsureSuccessStatusCode();
        }

        private IEnumerable<Dictionary<string, string>> Tags(string names) =>
            Regex.Matches(Html, "<(?:" + names + @")\b([^>]*)>").Cast<Match>().Select(tag => Attributes(tag.Groups[1].Value));

        private static Dictionary<string, string> Attributes(string text) =>
            Regex.Matches(text, "([\\w-]+)=\"([^\"]*)\"").Cast<Match>().ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value));
    }
}
