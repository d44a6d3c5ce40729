using System;
using System.IO;
using System.Xml;

namespace AccTests
{
    // Mono's ConfigurationManager.RefreshSection does not read the file again, so a test that needs
    // other appSettings runs its body in a new AppDomain whose config file is a copy of the test
    // assembly's own with one value changed.
    public static class TestConfig
    {
        public static object Run(string key, string value, Func<object> body)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            XmlDocument document = new XmlDocument();
            document.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            XmlElement node = (XmlElement)document.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            node.SetAttribute("value", value);
            document.Save(file);
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = file;
            AppDomain domain = AppDomain.CreateDomain("config", null, setup);
            try
            {
                domain.SetData("body", body);
                domain.DoCallBack(Invoke);
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(file);
            }
        }

        private static void Invoke()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            domain.SetData("result", ((Func<object>)domain.GetData("body"))());
        }
    }
}
