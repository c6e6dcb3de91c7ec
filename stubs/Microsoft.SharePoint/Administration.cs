// Stand-in for the SharePoint server object model, which can't run here: the farm is read from
// the XML file named by the environment variable SPFARM (see stubs/farm.xml).
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Administration {
    public enum SPUrlZone {
        Default
    }

    /// <summary>
    /// Reads the farm file again each time the content service is asked for.
    /// </summary>
    public class SPWebService {
        private XElement _farm;

        public static SPWebService ContentService {
            get {
                string path = Environment.GetEnvironmentVariable("SPFARM");
                XDocument doc = XDocument.Load(path);
                doc.AddAnnotation(path);
                return new SPWebService { _farm = doc.Root };
            }
        }

        public List<SPWebApplication> WebApplications {
            get { return SPFarm.Wrap(_farm.Elements("WebApplication"), e => new SPWebApplication(e)); }
        }
    }

    public class SPWebApplication {
        private XElement _element;

        internal SPWebApplication(XElement element) {
            _element = element;
        }

        public string Name {
            get { return (string)_element.Attribute("Name"); }
        }

        public List<SPSite> Sites {
            get { return SPFarm.Wrap(SPFarm.Children(_element, "Site"), e => new SPSite(e)); }
        }

        public Uri GetResponseUri(SPUrlZone zone) {
            return new Uri((string)_element.Attribute("Url"));
        }
    }
}
