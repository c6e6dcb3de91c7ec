/*
 * Represents one event receiver as an assembly, class and receiver type, built from a
 * semicolon-separated line, separate strings or a SharePoint receiver definition. ToString writes
 * the three-field line that the line constructor reads back.
 */
using System;
using Microsoft.SharePoint;

namespace OSSEventManager {
	/// <summary>
	/// Store AssemblyHandler item content from cache file.
	/// </summary>
	public class AssemblyHandler {
        private string _assembly;
        private string _class;
        private string _method;
		private bool _installed;
		private SPEventReceiverType _type;
         
        public AssemblyHandler(string line) {
            string[] fields = line.Split(';');
            // Any other field count leaves every field null and the type at its default value.
            if (fields.Length == 3) {
                _assembly = fields[0];
                _class = fields[1];
                _method = fields[2];
				// Enum.Parse throws if the method text names no SPEventReceiverType member.
				_type = (SPEventReceiverType)Enum.Parse(typeof(SPEventReceiverType), _method);
            }
        }

        public AssemblyHandler(string asm, string cls, string method) {
            _assembly = asm;
            _class = cls;
            _method = method;
			_type = (SPEventReceiverType)Enum.Parse(typeof(SPEventReceiverType), method);
		}

		public AssemblyHandler(SPEventReceiverDefinition def) {
			_assembly = def.Assembly;
			_class = def.Class;
			_type = def.Type;
			// The method text comes from the type name, so it matches what the other constructors
			// parse.
			_method = _type.ToString();
		}

        public string Assembly {
            get { return _assembly; }
        }

        public string Class {
            get { return _class; }
        }

        public string Method {
            get { return _method; }
        }

		public SPEventReceiverType Type{
			get { return _type; }
		}

		public bool Installed {
			get { return _installed; }
			set { _installed = value; }
		}

        public override string ToString() {
            return _assembly + ";" + _class + ";" + _method;
        }
    }
}
