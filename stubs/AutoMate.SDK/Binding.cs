// Stand-in for the AutoMate SDK (binders and a step's AML attributes), which can't be had: only what the Text plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using AutoMate.Common.ExceptionHandling.Exceptions;

namespace AutoMate.Plugins
{
    /// <summary>Holds one step's values between its AML and the activity.</summary>
    public abstract class GenericBinder : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public virtual void Load(AmlParam p, IContext context)
        {
        }

        public virtual void Save(AmlParam p, IContext context)
        {
        }

        /// <summary>The value of a required attribute: throws when it is empty.</summary>
        protected string GetString(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new MissingRequiredParameterException(name);
            }
            return value;
        }

        protected int GetInt(string name, string value)
        {
            return int.Parse(GetString(name, value), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>One step's AML: its tag and its attributes, in their order.</summary>
    public class AmlParam
    {
        private readonly List<KeyValuePair<string, string>> _Attributes = new List<KeyValuePair<string, string>>();

        public AmlParam(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; private set; }

        /// <summary>Reads a step's AML element, e.g. &lt;AMTEXT ACTIVITY="find" TEXT="abc" /&gt;; throws XmlException when it isn't one.</summary>
        public static AmlParam Parse(string aml)
        {
            XElement element = XElement.Parse(aml);
            AmlParam p = new AmlParam(element.Name.LocalName);
            foreach (XAttribute attribute in element.Attributes())
            {
                p.Set(attribute.Name.LocalName, attribute.Value);
            }
            return p;
        }

        public bool Has(string name)
        {
            return IndexOf(name) >= 0;
        }

        public string GetString(string name)
        {
            return GetString(name, string.Empty);
        }

        public string GetString(string name, string defaultValue)
        {
            int index = IndexOf(name);
            return index < 0 ? defaultValue : _Attributes[index].Value;
        }

        public string GetString(string name, bool keepEmpty)
        {
            return GetString(name);
        }

        public bool GetBoolean(string name)
        {
            return GetBoolean(name, false);
        }

        public bool GetBoolean(string name, bool defaultValue)
        {
            if (!Has(name))
            {
                return defaultValue;
            }
            string value = GetString(name);
            return value.Equals("YES", StringComparison.OrdinalIgnoreCase) || value.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The member whose EnumMarkup Parameter is the attribute's value; defaultValue when absent or unknown.</summary>
        public T GetEnum<T>(string name, T defaultValue) where T : struct, Enum
        {
            string value = GetString(name);
            foreach (T member in Enum.GetValues<T>())
            {
                if (string.Equals(Parameter(member), value, StringComparison.OrdinalIgnoreCase))
                {
                    return member;
                }
            }
            return defaultValue;
        }

        public void Set(string name, string value)
        {
            int index = IndexOf(name);
            KeyValuePair<string, string> attribute = new KeyValuePair<string, string>(name, value ?? string.Empty);
            if (index < 0)
            {
                _Attributes.Add(attribute);
            }
            else
            {
                _Attributes[index] = attribute;
            }
        }

        /// <summary>Writes an empty value only when writeEmpty is true.</summary>
        public void Set(string name, string value, bool writeEmpty)
        {
            if (writeEmpty || !string.IsNullOrEmpty(value))
            {
                Set(name, value);
            }
        }

        /// <summary>Writes YES or NO, only when the value isn't the default.</summary>
        public void Set(string name, bool value, bool defaultValue)
        {
            if (value != defaultValue)
            {
                Set(name, value ? "YES" : "NO");
            }
        }

        public void Set(string name, Enum value)
        {
            Set(name, Parameter(value));
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (XmlWriter writer = XmlWriter.Create(builder, settings))
            {
                writer.WriteStartElement(Tag);
                foreach (KeyValuePair<string, string> attribute in _Attributes)
                {
                    writer.WriteAttributeString(attribute.Key, attribute.Value);
                }
                writer.WriteEndElement();
            }
            return builder.ToString();
        }

        private int IndexOf(string name)
        {
            return _Attributes.FindIndex(a => a.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private static string Parameter(Enum value)
        {
            var markup = EnumExtensions.Markup(value);
            return markup == null ? value.ToString() : markup.Parameter;
        }
    }
}
