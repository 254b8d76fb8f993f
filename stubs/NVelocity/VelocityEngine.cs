// Stand-in for the NVelocity library, written for this project: the engine reads a template
// file from the folder set as "file.resource.loader.path" (resource.loader = file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NVelocity.App
{
    public class VelocityEngine
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetProperty(string key, object value) => properties[key] = value;

        public void Init() { }

        // Without an encoding the template is read as UTF-8 (a BOM is honoured; the real library
        // defaults to ISO-8859-1, the same for ASCII).
        public Template GetTemplate(string name) => GetTemplate(name, "UTF-8");

        public Template GetTemplate(string name, string encoding)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); // for "GB2312"
            string folder = properties.TryGetValue("file.resource.loader.path", out object p) ? Convert.ToString(p) : "";
            return new Template(name, File.ReadAllText(Path.Combine(folder, name), Encoding.GetEncoding(encoding)));
        }
    }
}
