// Stand-in for the SharePoint server object model, which can't run here: webs, lists and their
// event receivers are elements of the farm file, which is saved when a receiver is added or deleted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint {
    public enum SPBasePermissions {
        ManageLists
    }

    /// <summary>
    /// This stub declares only six item receiver types, whereas SharePoint's SPEventReceiverType
    /// also has list, web, field and other event kinds.
    /// </summary>
    public enum SPEventReceiverType {
        ItemAdding, ItemAdded, ItemUpdating, ItemUpdated, ItemDeleting, ItemDeleted
    }

    /// <summary>
    /// Reading and saving the farm file. A web application or web marked Denied refuses its children.
    /// </summary>
    internal static class SPFarm {
        internal static IEnumerable<XElement> Children(XElement parent, string name) {
            if ((bool?)parent.Attribute("Denied") == true) {
                throw new UnauthorizedAccessException("Access denied.");
            }
            return parent.Elements(name);
        }

        internal static List<T> Wrap<T>(IEnumerable<XElement> elements, Func<XElement, T> wrap) {
            return elements.Select(wrap).ToList();
        }

        internal static void Save(XDocument doc) {
            doc.Save(doc.Annotation<string>());
        }
    }

    public class SPSite {
        private XElement _element;

        /// <summary>
        /// The constructor here is internal and takes a farm file element, while SharePoint's
        /// SPSite is opened publicly from a URL.
        /// </summary>
        internal SPSite(XElement element) {
            _element = element;
        }

        public SPWeb RootWeb {
            get { return new SPWeb(_element.Element("Web")); }
        }
    }

    public class SPWeb {
        private XElement _element;

        internal SPWeb(XElement element) {
            _element = element;
        }

        public string Title {
            get { return (string)_element.Attribute("Title"); }
        }

        public string Description {
            get { return (string)_element.Attribute("Description"); }
        }

        /// <summary>
        /// Webs and Lists return plain List copies built on each read here, whereas SharePoint
        /// returns SPWebCollection and SPListCollection.
        /// </summary>
        public List<SPWeb> Webs {
            get { return SPFarm.Wrap(SPFarm.Children(_element, "Web"), e => new SPWeb(e)); }
        }

        public List<SPList> Lists {
            get { return SPFarm.Wrap(SPFarm.Children(_element, "List"), e => new SPList(e)); }
        }
    }

    public class SPList {
        private XElement _element;

        internal SPList(XElement element) {
            _element = element;
        }

        public string Title {
            get { return (string)_element.Attribute("Title"); }
        }

        public string Description {
            get { return (string)_element.Attribute("Description"); }
        }

        public bool Hidden {
            get { return (bool?)_element.Attribute("Hidden") == true; }
        }

        /// <summary>
        /// A list marked Manageable="false" refuses ManageLists.
        /// </summary>
        public bool DoesUserHavePermissions(SPBasePermissions permissions) {
            // Any permission other than ManageLists is always granted in this stub, whereas
            // SharePoint checks the current user's rights on the list.
            return permissions != SPBasePermissions.ManageLists || (bool?)_element.Attribute("Manageable") != false;
        }

        public SPEventReceiverDefinitionCollection EventReceivers {
            get { return new SPEventReceiverDefinitionCollection(_element); }
        }
    }

    public class SPEventReceiverDefinitionCollection : IEnumerable<SPEventReceiverDefinition> {
        private XElement _list;

        internal SPEventReceiverDefinitionCollection(XElement list) {
            _list = list;
        }

        public int Count {
            get { return _list.Elements("Receiver").Count(); }
        }

        public SPEventReceiverDefinition this[int index] {
            get { return new SPEventReceiverDefinition(_list.Elements("Receiver").ElementAt(index)); }
        }

        public void Add(SPEventReceiverType type, string assembly, string className) {
            _list.Add(new XElement("Receiver", new XAttribute("Assembly", assembly),
                new XAttribute("Class", className), new XAttribute("Type", type)));
            SPFarm.Save(_list.Document);
        }

        public IEnumerator<SPEventReceiverDefinition> GetEnumerator() {
            return _list.Elements("Receiver").Select(e => new SPEventReceiverDefinition(e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    public class SPEventReceiverDefinition {
        private XElement _element;

        internal SPEventReceiverDefinition(XElement element) {
            _element = element;
        }

        public string Assembly {
            get { return (string)_element.Attribute("Assembly"); }
        }

        public string Class {
            get { return (string)_element.Attribute("Class"); }
        }

        public SPEventReceiverType Type {
            get { return (SPEventReceiverType)Enum.Parse(typeof(SPEventReceiverType), (string)_element.Attribute("Type")); }
        }

        public void Delete() {
            XDocument doc = _element.Document;
            _element.Remove();
            SPFarm.Save(doc);
        }
    }

    public class SPItemEventProperties {
    }

    /// <summary>
    /// The base of every event receiver class.
    /// </summary>
    public abstract class SPEventReceiverBase {
    }

    public class SPItemEventReceiver : SPEventReceiverBase {
        public virtual void ItemAdding(SPItemEventProperties properties) {
        }

        public virtual void ItemAdded(SPItemEventProperties properties) {
        }

        public virtual void ItemUpdating(SPItemEventProperties properties) {
        }

        public virtual void ItemUpdated(SPItemEventProperties properties) {
        }

        public virtual void ItemDeleting(SPItemEventProperties properties) {
        }

        public virtual void ItemDeleted(SPItemEventProperties properties) {
        }
    }
}
