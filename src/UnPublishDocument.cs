/*
 * Runs the queued "DeleteDocument" event by deleting the matching document. Execute parses the
 * item id as a Guid, loads the document by that Guid and deletes it. An id that is not a Guid is
 * skipped with no log entry. Any exception from loading or deleting goes to the revision log as an
 * error instead of propagating.
 */
using System;
using Umbraco.Courier.Core.ProviderModel;
using Umbraco.Courier.Core;
using Umbraco.Courier.Core.Diagnostics.Logging;

using umbraco.cms.businesslogic.web;
using umbraco.BusinessLogic;
using umbraco.cms.businesslogic;
using umbraco.cms.businesslogic.cache;
using System.Web;

namespace DeleteUnpublishedDocuments
{
    public class UnPublishDocument : ItemEventProvider
    {
        public override string Alias
        {
            // This value must equal the event name queued in DataResolver for the event to reach
            // this provider.
            get { return "DeleteDocument"; }
        }

        public override void Execute(ItemIdentifier itemId, SerializableDictionary<string, string> Parameters)
        {
            Guid id;

            if (Guid.TryParse(itemId.Id, out id))
            {
                try
                {
                    Document document = new Document(id);
                    if (document != null)
                    {
                        document.delete();
                    }               
                }
                catch (Exception ex)
                {
                    RevisionLog.Instance.AddItemEntry(itemId, this.GetType(), "DeleteDocument", ex.ToString(), LogItemEntryType.Error);
                }
            }
        }
    }
}
