/*
 * Turns the queue entries of a configuration section into QueueConnection objects, then resolves
 * each entry's client class by name. The constructor fills Queues only, and ClientTypes stays
 * empty until Initialize runs. A class that cannot be resolved is written to the trace and left
 * out, and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DM.Library.Domain.Configuration;

namespace DM.Library.Scripting
{
    /// <summary>
    /// The message queues of the Scripting.QueueConnections section and, once initialized, the
    /// client class of each queue that could be loaded.
    /// </summary>
    public class ScriptQueueLibrary
    {
        public ScriptQueueLibrary(ScriptingQueueConnectionsSection section)
        {
            Queues = new List<QueueConnection>();
            ClientTypes = new Dictionary<string, Type>();
            foreach (ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement element in section.Queues)
            {
                var queue = new QueueConnection { Name = element.Name, ClientClass = element.ClientClass, ServerClass = element.ServerClass };
                foreach (ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement.ParametersElementCollection.ParameterElement parameter in element.Parameters)
                {
                    queue.Parameters.Add(new QueueConnectionParameter { Name = parameter.Name, Value = parameter.Value });
                }
                Queues.Add(queue);
            }
        }

        public List<QueueConnection> Queues { get; private set; }

        /// <summary>Client class by queue name.</summary>
        public Dictionary<string, Type> ClientTypes { get; private set; }

        /// <summary>Loads each queue's client class; one that can't be loaded is only reported.</summary>
        public void Initialize()
        {
            // Clearing first means a repeated call rebuilds the map from Queues alone, so no entry
            // survives from an earlier call.
            ClientTypes.Clear();
            foreach (QueueConnection queue in Queues)
            {
                Type clientType = null;
                try
                {
                    // A null class name is passed as an empty string. If the lookup throws rather
                    // than returning null, the catch leaves clientType null, and the queue is
                    // reported below.
                    clientType = Type.GetType(queue.ClientClass ?? "", false);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                // Entries are keyed by queue name, so when two queues share a name, the later
                // loadable one replaces the earlier.
                if (clientType == null)
                    Trace.WriteLine(String.Format("Queue {0}: client class '{1}' cannot be loaded", queue.Name, queue.ClientClass));
                else
                    ClientTypes[queue.Name] = clientType;
            }
        }
    }
}
