// A plain stand-in for the CMS and its deployment tool, which no registry serves.
using System;
using System.Collections.Generic;
using System.Linq;
using Umbraco.Courier.Core;

namespace umbraco.BusinessLogic
{
    public class ApplicationBase
    {
    }
}

namespace umbraco.cms.businesslogic.web
{
    public class Document
    {
        public static readonly HashSet<Guid> All = new();
        readonly Guid id;

        public Document(Guid id)
        {
            if (!All.Contains(id))
            {
                throw new ArgumentException("No document " + id);
            }
            this.id = id;
        }

        public void delete()
        {
            All.Remove(id);
        }
    }
}

namespace Umbraco.Courier.Core
{
    public class ItemIdentifier
    {
        public string Id;
    }

    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }

    public class ItemEventArgs : EventArgs
    {
        public object Item;
    }

    public class ItemProvider
    {
        public ExecutionContext ExecutionContext { get; } = new();
    }

    public class ExecutionContext
    {
        readonly List<(string, ItemIdentifier, SerializableDictionary<string, string>)> queued = new();

        public void QueueEvent(string alias, ItemIdentifier itemId, SerializableDictionary<string, string> parameters, Enums.EventManagerSystemQueues queue)
        {
            queued.Add((alias, itemId, parameters));
        }

        public void RunQueuedEvents(params ProviderModel.ItemEventProvider[] providers)
        {
            foreach (var (alias, itemId, parameters) in queued)
            {
                foreach (var provider in providers.Where(p => p.Alias == alias))
                {
                    provider.Execute(itemId, parameters);
                }
            }
            queued.Clear();
        }
    }
}

namespace Umbraco.Courier.Core.Enums
{
    public enum EventManagerSystemQueues
    {
        SecondaryItemQueue
    }
}

namespace Umbraco.Courier.Core.ProviderModel
{
    public abstract class ItemEventProvider
    {
        public abstract string Alias { get; }

        public abstract void Execute(ItemIdentifier itemId, SerializableDictionary<string, string> Parameters);
    }
}

namespace Umbraco.Courier.Core.Diagnostics.Logging
{
    public enum LogItemEntryType
    {
        Error
    }

    public class RevisionLog
    {
        public static readonly RevisionLog Instance = new();

        public void AddItemEntry(ItemIdentifier itemId, Type provider, string alias, string message, LogItemEntryType type)
        {
            Console.WriteLine(type + " " + alias + " " + itemId.Id + ": " + message.ReplaceLineEndings(" "));
        }
    }
}

namespace Umbraco.Courier.ItemProviders
{
    public class Document
    {
        public ItemIdentifier ItemId;
        public bool Published;
    }

    public class DocumentItemProvider : ItemProvider
    {
        static readonly DocumentItemProvider instance = new();

        public event EventHandler<ItemEventArgs> Extracted;

        public static DocumentItemProvider Instance()
        {
            return instance;
        }

        public void Extract(Document item)
        {
            if (Guid.TryParse(item.ItemId.Id, out Guid id))
            {
                umbraco.cms.businesslogic.web.Document.All.Add(id);
            }
            Extracted?.Invoke(this, new ItemEventArgs { Item = item });
        }
    }
}

// Namespaces that src/ imports and calls nothing from.
namespace umbraco.cms.businesslogic.cache { }
namespace umbraco.cms.businesslogic.packager.repositories { }
namespace umbraco.presentation.webservices { }
namespace Umbraco.Courier.Core.Resolvers { }
namespace Umbraco.Courier.Core.Providers { }
