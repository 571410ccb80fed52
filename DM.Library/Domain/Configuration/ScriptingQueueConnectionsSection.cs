/*
 * Reads and edits the Scripting.QueueConnections section of the application's configuration file.
 * The section holds a collection of queue elements, and each queue holds its own collection of
 * name, value parameter elements. Both collections are keyed by their name attribute and written
 * as bare child elements. ScriptingQueueConnections.Config opens the file again on each access and
 * returns the section from it.
 */
using System.Configuration;

namespace DM.Library.Domain.Configuration
{
    /// <summary>
    /// The Scripting.QueueConnections section: the queues scripts can use.
    /// <code>
    /// &lt;Scripting.QueueConnections&gt;
    ///   &lt;queues&gt;
    ///     &lt;queue name="..." clientClass="..." serverClass="..."&gt;
    ///       &lt;parameters&gt;&lt;parameter name="..." value="..." /&gt;&lt;/parameters&gt;
    ///     &lt;/queue&gt;
    ///   &lt;/queues&gt;
    /// &lt;/Scripting.QueueConnections&gt;
    /// </code>
    /// </summary>
    public class ScriptingQueueConnectionsSection : ConfigurationSection
    {
        [ConfigurationProperty("queues")]
        public QueuesElementCollection Queues
        {
            // The base indexer returns a default, empty collection when the file has no queues
            // element, so callers get a collection rather than null.
            get { return (QueuesElementCollection)this["queues"]; }
        }

        public class QueuesElementCollection : ConfigurationElementCollection
        {
            public void Add(QueueElement queue)
            {
                BaseAdd(queue);
            }

            /// <summary>
            /// Removes every queue, after which Add can rebuild the list.
            /// </summary>
            public void RemoveAll()
            {
                BaseClear();
            }

            /// <summary>
            /// In a BasicMap collection each item is written under this name, so the file holds
            /// queue elements directly inside queues.
            /// </summary>
            protected override string ElementName
            {
                get { return "queue"; }
            }

            public override ConfigurationElementCollectionType CollectionType
            {
                // BasicMap means no add, remove or clear tags are used; entries appear only under
                // ElementName, as in the example above.
                get { return ConfigurationElementCollectionType.BasicMap; }
            }

            protected override ConfigurationElement CreateNewElement()
            {
                return new QueueElement();
            }

            protected override object GetElementKey(ConfigurationElement element)
            {
                // The name attribute is the key, and it is required, so a queue without a name
                // fails when the section loads.
                return ((QueueElement)element).Name;
            }

            public class QueueElement : ConfigurationElement
            {
                [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
                public string Name
                {
                    get { return (string)this["name"]; }
                    set { this["name"] = value; }
                }

                [ConfigurationProperty("clientClass")]
                public string ClientClass
                {
                    get { return (string)this["clientClass"]; }
                    set { this["clientClass"] = value; }
                }

                [ConfigurationProperty("serverClass")]
                public string ServerClass
                {
                    get { return (string)this["serverClass"]; }
                    set { this["serverClass"] = value; }
                }

                [ConfigurationProperty("parameters")]
                public ParametersElementCollection Parameters
                {
                    // Like Queues, an absent parameters element yields an empty collection.
                    get { return (ParametersElementCollection)this["parameters"]; }
                }

                public class ParametersElementCollection : ConfigurationElementCollection
                {
                    public void Add(ParameterElement parameter)
                    {
                        BaseAdd(parameter);
                    }

                    public void RemoveAll()
                    {
                        BaseClear();
                    }

                    protected override string ElementName
                    {
                        get { return "parameter"; }
                    }

                    public override ConfigurationElementCollectionType CollectionType
                    {
                        get { return ConfigurationElementCollectionType.BasicMap; }
                    }

                    protected override ConfigurationElement CreateNewElement()
                    {
                        return new ParameterElement();
                    }

                    protected override object GetElementKey(ConfigurationElement element)
                    {
                        // Parameters are keyed by name within their own queue, so two queues may
                        // use the same parameter names.
                        return ((ParameterElement)element).Name;
                    }

                    public class ParameterElement : ConfigurationElement
                    {
                        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
                        public string Name
                        {
                            get { return (string)this["name"]; }
                            set { this["name"] = value; }
                        }

                        [ConfigurationProperty("value")]
                        public string Value
                        {
                            get { return (string)this["value"]; }
                            set { this["value"] = value; }
                        }
                    }
                }
            }
        }
    }

    public static class ScriptingQueueConnections
    {
        /// <summary>
        /// The section as the configuration file holds it now (Mono caches what
        /// ConfigurationManager.GetSection read first).
        /// </summary>
        public static ScriptingQueueConnectionsSection Config
        {
            get
            {
                // Each access opens the file again and builds a new Configuration, so two reads
                // return separate objects. A change to one is saved through that object's own
                // configuration, for instance its CurrentConfiguration. GetSection returns null
                // when the file declares no such section.
                return (ScriptingQueueConnectionsSection)ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSection("Scripting.QueueConnections");
            }
        }
    }
}
